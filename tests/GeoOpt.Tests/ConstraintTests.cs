/*
 * Tests that check GeoOpt's constraint elements directly, with no document. LengthAD and
 * EquilibriumAD are each compared with Length and Equilibrium on one input: value to 12 decimals,
 * gradient and Hessian within the tolerances given to Jets.AssertClose. A Problem is built from
 * constraints and fixed nodes and stepped with Solve until its gradient is small. OnCurveAD is
 * checked against numbers worked out by hand.
 */
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
using Xunit;

namespace GeoOpt.Tests
{
    public class ConstraintTests
    {
        // LengthAD's automatic derivatives equal Length's numerical ones.
        [Fact]
        public void LengthADMatchesLength()
        {
            var line = new Line(0.2, -0.1, 0.4, 1.3, 0.5, 1.1);
            var ad = new LengthAD(line, 0.8);
            var numerical = new Length(line, 0.8);

            ad.Compute();
            numerical.Compute();

            Assert.Equal(numerical.F_element, ad.F_element, 12);
            Jets.AssertClose(numerical.G_element, ad.G_element, 1e-8);
            Jets.AssertClose(numerical.H_element, ad.H_element, 1e-5);
        }

        // J12: EquilibriumAD's exact derivatives equal Equilibrium's numerical ones.
        [Fact]
        public void EquilibriumADMatchesEquilibrium()
        {
            var node = new Node(0.2, 0.1, 1.0) { Fx = 0.3, Fy = -0.2, Fz = -1.0 };
            var others = new List<Node> { new Node(-1.0, 0.2, 0.1), new Node(1.1, -0.3, 0.0), new Node(0.1, 1.2, -0.4) };
            double[] forces = { -0.8, -1.1, 0.4 };
            var bars = others.Select((other, i) => new Bar(node, other, forces[i])).ToList();

            var numerical = new Equilibrium(node, bars);
            // EquilibriumAD takes the other end nodes, each bar's Nx and the node's load as a
            // vector, where Equilibrium takes the Bar objects.
            var ad = new EquilibriumAD(node, others, bars.Select(bar => bar.Nx).ToList(), new Vector3d(node.Fx, node.Fy, node.Fz));
            numerical.Compute();
            ad.Compute();

            Assert.Equal(numerical.F_element, ad.F_element, 12);
            Jets.AssertClose(numerical.G_element, ad.G_element, 1e-7);
            Jets.AssertClose(numerical.H_element, ad.H_element, 1e-5);
        }

        // J11: the use the ModelComponent doc comment shows, a node held by two bars to fixed nodes.
        [Fact]
        public void ProblemSolvesEquilibriumAndLengthInCode()
        {
            // P at (1,0,1) carries a load of -1 in z and hangs from A and D by two bars of force
            // -1; its distance to A must become 1.2.
            Node a = new Node(0, 0, 0), p = new Node(1, 0, 1) { Fz = -1 }, d = new Node(2, 0, 0);
            var bars = new List<Bar> { new Bar(p, a, -1), new Bar(p, d, -1) };
            var constraints = new List<Element> { new Equilibrium(p, bars), new Length(p, a, 1.2) };
            var fixedNodes = new ControlVariables();
            fixedNodes.AddNode(new Node(0, 0, 0) { FixTx = true, FixTy = true, FixTz = true });
            fixedNodes.AddNode(new Node(2, 0, 0) { FixTx = true, FixTy = true, FixTz = true });

            var problem = new Problem(constraints, new List<ControlVariables> { fixedNodes });
            // Each Solve is one step; at most 1000 steps, stopping once the gradient's L2 norm is
            // under 1e-5.
            for (int i = 0; i < 1000; i++)
            {
                problem.Solve();
                if (problem.G_global.L2Norm() < 1e-5) break;
            }

            Assert.True(problem.G_global.L2Norm() < 1e-5);
            // Nodes[0] is read as P and Nodes[1], Nodes[2] as A and D; the fixed ones must end
            // where they started.
            Point3d P = problem.Nodes[0].ToPoint, A = problem.Nodes[1].ToPoint, D = problem.Nodes[2].ToPoint;
            Assert.Equal(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0) }, new[] { A, D });
            Assert.Equal(1.2, new Line(P, A).Length, 4);
            // Starting from the load (0,0,-1) and adding each bar force times the unit direction
            // from P to the bar's end must leave under 1e-4: P is in equilibrium.
            var residual = new Vector3d(0, 0, -1);
            foreach (Bar bar in problem.Bars)
            {
                var direction = new Vector3d(bar.To.ToPoint.X - P.X, bar.To.ToPoint.Y - P.Y, bar.To.ToPoint.Z - P.Z);
                direction.Unitize();
                residual += direction * bar.Nx.Value;
            }
            Assert.True(residual.Length < 1e-4);

            // A cleared problem holds no load or support points from before.
            problem.AssignLoadNodes(new List<Node> { problem.Nodes[0] });
            problem.AssignSupportNodes(new List<Node> { problem.Nodes[1] });
            Assert.Equal(new[] { P }, problem.GetLoadPts());
            problem.ClearProblem();
            // After ClearProblem, a new node at P's coordinates no longer counts as a load point,
            // and no supports remain.
            problem.AssignLoadNodes(new List<Node> { new Node(P.X, P.Y, P.Z) });
            Assert.Empty(problem.GetLoadPts());
            Assert.Empty(problem.GetSupportPts());
        }

        // OnCurveAD: F = |c - p|^2 / 2 to the closest point c, G = p - c, H = I.
        [Fact]
        public void OnCurveADAgainstClosedForm()
        {
            var curve = new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0), new Point3d(2, 2, 0) });
            var onCurve = new OnCurveAD(curve, new Point3d(1.6, 0.5, 0.3));

            onCurve.Compute();

            // The closest point is c = (2,0.5,0), so F = 0.5·(0.16+0.09) = 0.125 and G = p - c =
            // (-0.4,0,0.3).
            Assert.Equal(0.5 * (0.4 * 0.4 + 0.3 * 0.3), onCurve.F_element, 12);
            Jets.AssertClose(new[] { -0.4, 0.0, 0.3 }, onCurve.G_element, 1e-12);
            Jets.AssertClose(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, onCurve.H_element, 1e-12);
        }
    }
}
