/*
 * Pairs one input curve with each input point, building an OnCurveAD from the curve and that
 * point, and outputs the resulting list.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GeoOpt.Components
{
    public class OnCurveComponent : GH_Component
    {
        public OnCurveComponent() : base("On Curve", "On Curve", "", "Dragonfly3D", "  Constraints") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "Point", "", GH_ParamAccess.list);
            // Item access gives one curve per solve, and every point in the list is paired with
            // that same curve.
            pManager.AddCurveParameter("Curve", "Curve", "", GH_ParamAccess.item);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Cosntraint", "Constraint", "", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<Point3d> p = new List<Point3d>();
            Curve c = null;
            DA.GetDataList(0, p);
            DA.GetData(1, ref c);

            // Output order follows input point order, so the i-th output belongs to the i-th
            // point; an empty point list yields an empty output list.
            List<OnCurveAD> ADpoints = new List<OnCurveAD>();
            foreach (Point3d point in p)
                ADpoints.Add(new OnCurveAD(c, point));

            DA.SetDataList(0, ADpoints);
        }

        protected override Bitmap Icon => GeoOpt.Properties.Resources.onCurve;
        public override Guid ComponentGuid => new Guid("39359D18-FDFB-4761-99EA-E46E27C4A634");
    }
}
