/*
 * xUnit tests that build GeoOpt definitions in code and check the outputs of its components after
 * the document solves. Emit loads the GeoOpt assembly into the static component server and creates
 * a component by name; it is the factory each test hands to Definition or Arch. Tests drop
 * components, set inputs and wire outputs into a Model, call NewSolution(true) to solve everything
 * once, and, where the Model must iterate, call Run. Output reads an output's volatile data cast
 * to the type asked for, and Recorder logs a Model output at each solution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeoOpt.Example;
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Xunit;

namespace GeoOpt.Tests
{
    // The components on a stand-in document, wired as the example wires them.
    public class ComponentTests
    {
        public static GH_Component Emit(string name)
        {
            // Called on every Emit, but the server hands back the library already loaded from that
            // assembly, so components are registered once. Without this load, Emit below finds no
            // component of that name and First throws.
            Instances.ComponentServer.LoadAssembly(typeof(GeoOptInfo).Assembly.Location);
            return Instances.ComponentServer.Emit(name);
        }

        /// <summary>
        /// Each item's Value is cast to T, so T must match what the component put in that output;
        /// an empty output gives an empty list.
        /// </summary>
        public static List<T> Output<T>(GH_Component component, int index) => component.Params.Output[index].VolatileData.Select(item => (T)item.Value).ToList();

        // J2, and the error of a line given twice.
        [Fact]
        public void EquilibriumGivesOneConstraintANode()
        {
            var arch = new Arch(Emit);
            // This second Equilibrium gets the line AB twice but only one force, so its counts
            // differ; it is not wired and is checked only for the error below.
            GH_Component twice = arch.Add("Equilibrium", new object[] { Arch.AB, Arch.AB }, new object[] { -1.0 });
            // Expiring every object makes each component solve once, the extra Equilibrium
            // included, which is what sets its Errors.
            arch.Document.NewSolution(true);

            // One constraint per node, in the order A, B, C, D, read from each constraint's Node0;
            // the one at B, index 1, has two bars.
            Assert.Equal(new[] { Arch.A, Arch.B, Arch.C, Arch.D }, Output<Equilibrium>(arch.Equilibrium, 0).Select(eq => eq.Node0.ToPoint));
            Assert.Equal(2, Output<Equilibrium>(arch.Equilibrium, 0)[1].Bars.Count);
            Assert.Equal(new[] { "The number of connected nodes and forces is not the same." }, twice.Errors);
        }

        // J6, J7, J9: one iteration a solution; the Model reschedules itself until converged.
        [Fact]
        public void ModelSolvesTheArchStepByStep()
        {
            // With one iteration per solution the Model has to reschedule many times, so the
            // Recorder gets several values and output 4 ends above 1.
            var arch = new Arch(Emit, iterationsPerSolution: 1);
            var convergence = new Recorder();
            arch.Document.AddObject(convergence);
            // Output 5 is logged by the Recorder each time it solves; the last logged value is the
            // one under the threshold.
            Definition.Wire(arch.Model, 5, convergence, 0);
            arch.Document.NewSolution(true);
            // isRunning is not yet set, so the first solution leaves the Model paused.
            Assert.Equal("Pause", arch.Model.Message);

            // The assertions below expect the Model to have reached Converged by the time Run
            // returns.
            arch.Run();

            Assert.Equal("Converged", arch.Model.Message);
            Assert.True(Output<int>(arch.Model, 4).Single() > 1);
            Assert.True(Output<double>(arch.Model, 5).Single() < 1e-5);
            // The Convergence output is what the Model tests: it stays at or above the threshold while the Model reschedules.
            Assert.All(convergence.Values.Take(convergence.Values.Count - 1), value => Assert.True(value >= 1e-5));
            // Output 2 holds the supports A and D unmoved, while the lines still run from A to D
            // through a moved B.
            Assert.Equal(new[] { Arch.A, Arch.D }, Output<Point3d>(arch.Model, 2));
            List<Line> lines = Output<Line>(arch.Model, 0);
            Assert.Equal(new[] { Arch.A, Arch.D }, new[] { lines[0].From, lines[2].To });
            Assert.NotEqual(Arch.B, lines[0].To);
            // Output 1 lists the inner nodes, the moving ends of the first two lines; the middle
            // bar keeps length 1.5 to four decimals.
            Assert.Equal(new[] { lines[0].To, lines[1].To }, Output<Point3d>(arch.Model, 1));
            Assert.Equal(1.5, lines[1].Length, 4);
            // Without the equilibrium at the supports, the end bars carry the reactions.
            Assert.All(Output<double>(arch.Model, 3), force => Assert.True(force < -0.5));
        }

        // J3
        [Fact]
        public void LengthConstraintReachesItsTarget()
        {
            var definition = new Definition(Emit);
            // Only a Length constraint on AB with target 2.0; nothing is fixed, and the Model
            // moves both nodes until the bar is 2 long.
            GH_Component length = definition.Add("Length", new object[] { Arch.AB }, new object[] { 2.0 });
            GH_Component model = definition.Add("Model");
            Definition.Wire(length, 0, model, 0);
            definition.Document.NewSolution(true);

            Definition.Run(model);

            Assert.Equal("Converged", model.Message);
            LengthAD bar = Output<LengthAD>(length, 0).Single();
            Assert.Equal(2.0, new Line(bar.Nodes[0].ToPoint, bar.Nodes[1].ToPoint).Length, 4);
        }

        // J5
        [Fact]
        public void OnCurveConstraintBringsTheNodeOntoTheCurve()
        {
            // An L-shaped polyline; from (1.6,0.5,0.3) the nearest curve point is (2,0.5,0) on the
            // second segment, squared distance 0.25 against 0.34 to (1.6,0,0) on the first.
            var curve = new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0), new Point3d(2, 2, 0) });
            var definition = new Definition(Emit);
            GH_Component onCurve = definition.Add("On Curve", new object[] { new Point3d(1.6, 0.5, 0.3) }, new object[] { curve });
            GH_Component model = definition.Add("Model");
            Definition.Wire(onCurve, 0, model, 0);
            definition.Document.NewSolution(true);

            Definition.Run(model);

            Assert.Equal("Converged", model.Message);
            Point3d node = Output<OnCurveAD>(onCurve, 0).Single().Nodes[0].ToPoint;
            // Converged must mean on the curve: the node's distance to its own closest curve point
            // is under 1e-4.
            curve.ClosestPoint(node, out double t);
            Assert.True(new Line(node, curve.PointAt(t)).Length < 1e-4);
        }

        // J8
        [Fact]
        public void ControlVariablesFixANodeAndABarForce()
        {
            var arch = new Arch(Emit);
            // Null inputs are skipped by Add and keep their defaults; B goes into input 0 and the
            // line BC into input 4, and the result feeds the Model's input 3.
            GH_Component controls = arch.Add("Control Variables", new object[] { Arch.B }, null, null, null, new object[] { Arch.BC });
            Definition.Wire(controls, 0, arch.Model, 3);
            arch.Document.NewSolution(true);

            arch.Run();

            Assert.Equal("Converged", arch.Model.Message);
            List<Line> lines = Output<Line>(arch.Model, 0);
            // B is held where it was while C still moves, and the force in bar 1, BC, is exactly
            // -1.0.
            Assert.Equal(Arch.B, lines[1].From);
            Assert.NotEqual(Arch.C, lines[1].To);
            Assert.Equal(-1.0, Output<double>(arch.Model, 3)[1]);
        }

        // J4
        [Fact]
        public void AngleConstraintReachesItsTarget()
        {
            var definition = new Definition(Emit);
            // Angle between AB and BC with target 2.0 radians; A and D are supports, so only the
            // other nodes can move.
            GH_Component angle = definition.Add("Angle", new object[] { Arch.AB }, new object[] { Arch.BC }, new object[] { 2.0 });
            GH_Component support = definition.Add("Support", new object[] { Arch.A, Arch.D });
            GH_Component model = definition.Add("Model");
            Definition.Wire(angle, 0, model, 0);
            Definition.Wire(support, 0, model, 1);
            definition.Document.NewSolution(true);

            Definition.Run(model);

            Assert.Equal("Converged", model.Message);
            List<Point3d> nodes = Output<Angle>(angle, 0).Single().Nodes.Select(node => node.ToPoint).ToList();
            // The constraint's second node is the support A; the angle at nodes[0] between the
            // bars to the other two nodes reaches 2.0 to three decimals.
            Assert.Equal(Arch.A, nodes[1]);
            Vector3d Bar(Point3d to) => new Vector3d(to.X - nodes[0].X, to.Y - nodes[0].Y, to.Z - nodes[0].Z);
            Assert.Equal(2.0, Vector3d.VectorAngle(Bar(nodes[1]), Bar(nodes[2])), 3);
        }

        // J10
        [Fact]
        public void DisplayColoursCompressionTensionAndZero()
        {
            var definition = new Definition(Emit);
            // Forces -2, 3 and 0 are expected as blue, red and white: negative, positive, zero.
            GH_Component display = definition.Add("Display", new object[] { -2.0, 3.0, 0.0 });
            definition.Document.NewSolution(true);

            Assert.Equal(new[] { Color.Blue, Color.Red, Color.White }, Output<Color>(display, 0));
        }

        // All constraints sit at supports and are dropped: the Model solves with an empty message.
        [Fact]
        public void ModelWithNoConstraintsHasNoMessage()
        {
            var definition = new Definition(Emit);
            GH_Component equilibrium = definition.Add("Equilibrium", new object[] { Arch.AB }, new object[] { -1.0 });
            GH_Component support = definition.Add("Support", new object[] { Arch.A, Arch.B });
            GH_Component model = definition.Add("Model");
            Definition.Wire(equilibrium, 0, model, 0);
            Definition.Wire(support, 0, model, 1);
            definition.Document.NewSolution(true);

            // No Run: with nothing to solve the Model leaves Message null and output 4 at 0.
            Assert.Null(model.Message);
            Assert.Equal(new[] { 0 }, Output<int>(model, 4));
        }

        // Records the number wired into it at each solution.
        class Recorder : GH_Component
        {
            public Recorder() : base("Recorder", "Recorder", "", "Tests", "Tests") { }
            public List<double> Values { get; } = new List<double>();
            public override Guid ComponentGuid => Guid.Empty;
            protected override void RegisterInputParams(GH_InputParamManager pManager) => pManager.AddNumberParameter("Value", "Value", "", GH_ParamAccess.item);
            protected override void RegisterOutputParams(GH_OutputParamManager pManager) { }
            protected override void SolveInstance(IGH_DataAccess DA)
            {
                double value = 0;
                DA.GetData(0, ref value);
                // One entry per solve, in solve order, which the Take(Count - 1) check above
                // relies on.
                Values.Add(value);
            }
        }
    }
}
