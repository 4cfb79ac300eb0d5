/*
 * Turns a list of force values into a list of colours, one per force and in the same order. Values
 * at or below -1e-9 take the C-colour, values at or above 1e-9 take the T-colour, and values
 * strictly between the two take the 0-bars colour. Each output colour can then be matched item by
 * item to the force at the same index.
 */
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GeoOpt.Components
{
    public class VisualizationComponent: GH_Component
    {
        public VisualizationComponent() : base("Display", "Display", "", "Dragonfly3D", "Model") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter("Forces", "Forces", "", GH_ParamAccess.list);
            pManager.AddColourParameter("C-colour", "C-color", "", GH_ParamAccess.item, Color.Blue);
            pManager.AddColourParameter("T-colour", "T-color", "", GH_ParamAccess.item, Color.Red);
            pManager.AddColourParameter("0-bars", "0-bars", "", GH_ParamAccess.item, Color.White);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddColourParameter("Colors", "Colors", "", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<double> forces = new List<double>();
            // These locals repeat the registered input defaults, so an input that gives no data
            // keeps the same colour.
            Color colorC = System.Drawing.Color.Blue;
            Color colorT = System.Drawing.Color.Red;
            Color color0 = System.Drawing.Color.White;

            DA.GetDataList(0, forces);
            DA.GetData(1, ref colorC);
            DA.GetData(2, ref colorT);
            DA.GetData(3, ref color0);

            List<Color> colors = new List<Color>();

            // For any finite value exactly one of the three tests passes, so each force adds one
            // colour. For example, -0.5 gives C-colour, 2e-10 gives 0-bars and 3 gives T-colour.
            foreach (double item in forces)
            {
                if (item <= -0.000000001)
                    colors.Add(colorC);
                if (item >= 0.000000001)
                    colors.Add(colorT);

                // This band holds the values that neither test above catches, so tiny nonzero
                // forces count as zero bars rather than as tension or compression.
                if (-0.000000001 < item && item < 0.000000001)
                    colors.Add(color0);
            }

            DA.SetDataList(0, colors);
        }
        protected override Bitmap Icon => GeoOpt.Properties.Resources.display; //Sets the icon.
        public override Guid ComponentGuid => new Guid("{77751067-AD89-49E4-9026-5CF7D9B4D2A0}"); //Every component requires a unique guid.
    }
}
