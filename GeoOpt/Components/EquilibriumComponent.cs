/*
 * Builds one Equilibrium constraint for each distinct endpoint of the input lines. Every line
 * becomes a Bar with the same internal force, the endpoints are deduplicated by position, and each
 * resulting node is paired with all bars that touch it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace GeoOpt.Components
{
    public class EquilibriumComponent : GH_Component
    {
        public EquilibriumComponent()
          : base("Equilibrium", "Equilibrium",
            "",
            "Dragonfly3D", "  Constraints")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddLineParameter("Lines", "Lines", "", GH_ParamAccess.list);
            pManager.AddNumberParameter("internal force", "internal force", "", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Constraint", "Constraint", "", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<Equilibrium> eq = new List<Equilibrium>();
            List<Line> lines = new List<Line>();
            double force = 0.0;

            DA.GetDataList(0, lines);
            DA.GetData(1, ref force);

            List<Bar> bars = new List<Bar>();
            List<Node> nodes = new List<Node>();

            // Each bar gets fresh Node objects, so two bars meeting at a point still hold separate
            // nodes; Problem later swaps them for one shared node.
            for (int i = 0; i < lines.Count; i++)
                bars.Add(new Bar(new Node(lines[i].From), new Node(lines[i].To), force));


            foreach (Bar bar in bars)
            {
                // Contains relies on Node.Equals, which compares exact positions, so coincident
                // endpoints collapse to the first node found.
                if (!nodes.Contains(bar.From))
                    nodes.Add(bar.From);
                if (!nodes.Contains(bar.To))
                    nodes.Add(bar.To);
            }

            foreach (Node node in nodes)
            {
                List<Bar> tmp = new List<Bar>();
                // Bars are matched by exact point equality, so endpoints that differ by any
                // rounding count as separate nodes. For a V of two lines sharing an apex, the apex
                // gets both bars and each tip gets one.
                foreach (Bar bar in bars)
                    if (node.ToPoint == bar.From.ToPoint || node.ToPoint == bar.To.ToPoint)
                        tmp.Add(bar);
                eq.Add(new Equilibrium(node, tmp));
            }

            DA.SetDataList(0, eq);
        }

        protected override Bitmap Icon => Properties.Resources.equilibrium;

        public override Guid ComponentGuid => new Guid("7533C460-F310-44F5-AC64-A5EE687A03DC");
    }
}
