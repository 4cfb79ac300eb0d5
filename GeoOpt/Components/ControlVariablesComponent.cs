/*
 * Turns a list of points and a list of lines into a ControlVariables object that tells a Problem
 * which node coordinates and bar forces to hold fixed. Each point becomes a Node carrying the same
 * three fix flags, and each line becomes a Bar whose axial force variable is switched off. Problem
 * later matches these entries to its own nodes and bars by exact position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace GeoOpt.Components
{
    public class ControlVariablesComponent : GH_Component
    {

        public ControlVariablesComponent()
          : base("Control Variables", "Control Variables",
            "",
            "Dragonfly3D", " Structure")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Nodes", "Nodes", "", GH_ParamAccess.list);
            // The flags default to true, so a point given without toggles is fixed in X, Y and Z;
            // Problem turns a true flag into an inactive coordinate variable.
            pManager.AddBooleanParameter("X", "X", "", GH_ParamAccess.item, true);
            pManager.AddBooleanParameter("Y", "Y", "", GH_ParamAccess.item, true);
            pManager.AddBooleanParameter("Z", "Z", "", GH_ParamAccess.item, true);
            pManager.AddLineParameter("Bars", "Bars", "", GH_ParamAccess.list);

            // Both lists are optional, so the object can control nodes only, bars only, or
            // nothing.
            pManager[0].Optional = true;
            pManager[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Variables", "Variables", "", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<Point3d> nodes = new List<Point3d>();
            bool Tx = true;
            bool Ty = true;
            bool Tz = true;
            List<Line> bars = new List<Line>();
            DA.GetDataList(0, nodes);
            DA.GetData(1, ref Tx);
            DA.GetData(2, ref Ty);
            DA.GetData(3, ref Tz);
            DA.GetDataList(4, bars);

            List<Node> nodesControl = new List<Node>();
            List<Bar> barsControl = new List<Bar>();

            ControlVariables cv = new ControlVariables();

            foreach (Point3d pt in nodes)
            {
                Node nc = new Node(pt)
                {
                    FixTx = Tx,
                    FixTy = Ty,
                    FixTz = Tz
                };
                cv.AddNode(nc);
            }

            foreach (Line line in bars)
            {
                // Marking Nx inactive keeps that bar's axial force out of the solver's variables;
                // Problem matches the bar in either direction, so the line's orientation doesn't
                // matter.
                Bar b = new Bar(new Node(line.From), new Node(line.To));
                b.Nx.IsActive = false;
                cv.AddBar(b);
            }

            DA.SetData(0, cv);
        }

        protected override Bitmap Icon
        {
            get { return Properties.Resources.controlVars; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("51194BBC-A286-4F83-8A88-2D779AEBB21B"); }
        }
    }
}
