/*
 * Packs a point and a load vector into a Node whose force components hold the vector, to be used
 * as a load marker. Elements and Problem find the structural node to load by exact position
 * comparison, so the point must coincide with a node.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace GeoOpt.Components
{
    public class LoadComponent : GH_Component
    {
        public LoadComponent()
          : base("Load", "Load",
            "",
            "Dragonfly3D", " Structure")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "Point", "", GH_ParamAccess.item);
            pManager.AddVectorParameter("Load", "Load", "", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Loads", "Loads", "", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d point = new Point3d();
            Vector3d load = new Vector3d();
            DA.GetData(0, ref point);
            DA.GetData(1, ref load);

            // The Node constructor creates F as a zero array, so a missing vector input leaves all
            // three force components at zero.
            Node node = new Node(point);
            node.Fx = load.X;
            node.Fy = load.Y;
            node.Fz = load.Z;

            DA.SetData(0, node);
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.load;

        public override Guid ComponentGuid => new Guid("24E84F95-5866-45DF-B554-99208430D5B7");
    }
}
