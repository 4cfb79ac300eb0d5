/*
 * Creates one LengthAD constraint for each input line, all sharing the same target value, and
 * outputs them as a list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace GeoOpt.Components
{
    public class LengthADComponent : GH_Component
    {
        public LengthADComponent()
          : base("Length", "Length",
            "",
            "Dragonfly3D", "  Constraints")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddLineParameter("Lines", "Lines", "", GH_ParamAccess.list);
            pManager.AddNumberParameter("Target", "Target", "", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Constraint", "Constraint", "", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<Line> lines = new List<Line>();
            // Starts at -1.0, and GetData leaves it there if no target is supplied, so every
            // LengthAD then receives -1.0.
            double target = -1.0;

            DA.GetDataList(0, lines);
            DA.GetData(1, ref target);

            List<LengthAD> lengthAD = new List<LengthAD>();
            // Output order follows input order, and an empty line list yields an empty output
            // list.
            foreach (Line line in lines)
                lengthAD.Add(new LengthAD(line, target));

            DA.SetDataList(0, lengthAD);
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.length;

        public override Guid ComponentGuid => new Guid("DB1B8EE9-C0B5-401A-9474-FBB635113419");
    }
}
