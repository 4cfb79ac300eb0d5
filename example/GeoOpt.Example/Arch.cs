/*
 * Builds a small arch definition on a Grasshopper document from components created by name, gives
 * them fixed input data, and wires them into a Model whose output feeds Display. Run then starts
 * the Model.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace GeoOpt.Example
{
    // A three-bar arch: lines AB, BC, CD into Equilibrium, Support at A and D, Load at B and C,
    // Length on BC, then Model and Display.
    public class Arch : Definition
    {
        public static readonly Point3d A = new Point3d(0, 0, 0), B = new Point3d(1, 0, 1), C = new Point3d(2, 0, 1), D = new Point3d(3, 0, 0);
        public static readonly Line AB = new Line(A, B), BC = new Line(B, C), CD = new Line(C, D);

        public GH_Component Equilibrium { get; }
        public GH_Component Model { get; }
        public GH_Component Display { get; }

        public Arch(Func<string, GH_Component> emit, int iterationsPerSolution = 10) : base(emit)
        {
            Equilibrium = Add("Equilibrium", new object[] { AB, BC, CD }, new object[] { -1.0 });
            GH_Component support = Add("Support", new object[] { A, D });
            GH_Component load = Add("Load", new object[] { B, C }, new object[] { new Vector3d(0, 0, -1) });
            GH_Component length = Add("Length", new object[] { BC }, new object[] { 1.5 });
            // Definition.Add skips null arrays, so Model inputs 0 to 4 keep their registered
            // defaults. The iteration count lands on input 5.
            Model = Add("Model", null, null, null, null, null, new object[] { iterationsPerSolution });
            Display = Add("Display");

            // Equilibrium and length share Model input 0. CollectData appends each source's data
            // in wiring order, so the three bar lines come before the BC line.
            Wire(Equilibrium, 0, Model, 0);
            Wire(length, 0, Model, 0);
            Wire(support, 0, Model, 1);
            Wire(load, 0, Model, 2);
            // Model output 3 is the only data Display receives.
            Wire(Model, 3, Display, 0);
        }

        public void Run() => Run(Model);
    }
}
