/*
 * Builds one Node at the input point and marks its first three Variables from the X, Y and Z
 * flags. A true flag sets the matching variable inactive, so true means that direction is held.
 * Each flag defaults to true, so an unconnected flag holds that direction.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;
using System.Drawing;

namespace GeoOpt.Components
{
    public class SupportComponent : GH_Component
    {
        public SupportComponent() : base("Support", "Support", "", "Dragonfly3D", " Structure") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "Point", "", GH_ParamAccess.item);
            pManager.AddBooleanParameter("X", "X", "", GH_ParamAccess.item, true);
            pManager.AddBooleanParameter("Y", "Y", "", GH_ParamAccess.item, true);
            pManager.AddBooleanParameter("Z", "Z", "", GH_ParamAccess.item, true);

            // Making the flags optional lets the component solve with only a point connected,
            // using the true defaults above.
            pManager[1].Optional = true;
            pManager[2].Optional = true;
            pManager[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Support", "Support", "", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d p = new Point3d();
            // These starting values repeat the registered defaults, so a flag that supplies no
            // data still counts as held.
            bool x = true;
            bool y = true;
            bool z = true;

            DA.GetData(0, ref p);

            DA.GetData(1, ref x);
            DA.GetData(2, ref y);
            DA.GetData(3, ref z);

            Node support = new Node(p);

            // Indices 0, 1 and 2 pair with X, Y and Z. For example, X=true, Y=false, Z=true
            // deactivates Variables[0] and Variables[2] and leaves Variables[1] as the Node
            // constructor set it.
            if (x == true)
                support.Variables[0].IsActive = false;
            if (y == true)
                support.Variables[1].IsActive = false;
            if (z == true)
                support.Variables[2].IsActive = false;

            // The same Node instance goes out with its flags applied, so setting the flags must
            // happen before this call.
            DA.SetData(0, support);
        }

        protected override Bitmap Icon => GeoOpt.Properties.Resources.support;
        public override Guid ComponentGuid => new Guid("42C43FE9-C063-4E55-AA5C-9D1164445BBF"); // Unique
    }
}
