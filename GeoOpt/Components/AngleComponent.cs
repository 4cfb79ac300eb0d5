/*
 * Wraps two lines and a target angle into one Angle constraint object for a Grasshopper
 * definition, listed under the Constraints subcategory. SolveInstance reads the three inputs by
 * position and emits a single Angle on each solve.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace GeoOpt.Components
{
    public class AngleComponent : GH_Component
    {
        public AngleComponent()
          : base("Angle", "Angle",
            "",
            "Dragonfly3D", "  Constraints")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddLineParameter("LineA", "LineA", "", GH_ParamAccess.item);
            pManager.AddLineParameter("LineB", "LineB", "", GH_ParamAccess.item);
            pManager.AddNumberParameter("TargetAngle", "TargetAngle", "", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Constraint", "Constraint", "", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Line lineA = new Line();
            Line lineB = new Line();
            double targetAngle = 0.0;

            // GetData leaves the variable unchanged when an input has no data, so a missing line
            // stays the default zero-length Line and a missing angle stays 0.0.
            DA.GetData(0, ref lineA);
            DA.GetData(1, ref lineB);
            DA.GetData(2, ref targetAngle);

            DA.SetData(0, new Angle(lineA, lineB, targetAngle));

        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.angle;

        public override Guid ComponentGuid => new Guid("C0FC2C4C-6045-49C8-B8D9-F994DDD0EAB4");
    }
}
