/*
 * Computes the same equilibrium residual as the numerical version, but with exact first and second
 * derivatives from HyperJet hyper-dual numbers. The caller passes the node, its connected nodes,
 * one force variable per connection and a fixed external force vector. Variables holds the node's
 * coordinates followed by each connected node's coordinates and its force. Compute differentiates
 * each bar's force vector over its seven variables, scatters those derivatives into the global
 * layout, and applies the chain rule for half the squared residual. Nodes and Bars stay empty, and
 * loads, supports and variable reassignment throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino.Geometry;
using MathNet.Numerics.LinearAlgebra;
using HyperJet;
using static HyperJet.DD7Scalar;

namespace GeoOpt
{
    public class EquilibriumAD : Element
    {
        public Node Node { get; set; }
        public List<Node> ConnectedNodes { get; set; }
        public List<Variable> ForceList { get; set; }

        public Vector3d ExternalForce { get; set; }

        public EquilibriumAD() { }

        public EquilibriumAD(Node n0, List<Node> connectedNodes, List<Variable> forceList, Vector3d externalForce)
        {
            this.Node = n0;
            ConnectedNodes = connectedNodes;
            ForceList = forceList;
            ExternalForce = externalForce;


            Nodes = new List<Node>();
            Bars = new List<Bar>();
            Variables = new List<Variable>();

            foreach (var item in this.Node.Variables) Variables.Add(item);
            // The counts must match one to one, so ConnectedNodes[i] pairs with ForceList[i] and
            // each bar adds four entries after the node's three.
            if (ConnectedNodes.Count == ForceList.Count)
            {
                for (int i = 0; i < ConnectedNodes.Count; i++)
                {
                    foreach (var item in ConnectedNodes[i].Variables) Variables.Add(item);
                    Variables.Add(ForceList[i]);
                }
            }
            else
            {
                throw new ArgumentException("The number of connected nodes and forces is not the same.");
            }
        }

        public override void Compute()
        {
            G_element = new double[Variables.Count];
            H_element = new double[Variables.Count, Variables.Count];

            // residual force r = sum of the bar forces + external force, with its derivatives over Variables
            double[] r = { ExternalForce.X, ExternalForce.Y, ExternalForce.Z };
            double[,] dr = new double[3, Variables.Count];
            double[,,] ddr = new double[3, Variables.Count, Variables.Count];

            for (int i = 0; i < ConnectedNodes.Count; i++)
            {
                // create independent variables
                (var x1, var y1, var z1, var x2, var y2, var z2, var R) = DD7Scalar.Variables(Variables[0].Value, Variables[1].Value, Variables[2].Value, Variables[3 + 4 * i].Value, Variables[4 + 4 * i].Value, Variables[5 + 4 * i].Value, Variables[6 + 4 * i].Value);

                var dx = x2 - x1;
                var dy = y2 - y1;
                var dz = z2 - z1;
                var length = LinearAlgebraD.Norm(new DD7Vector3(dx, dy, dz));
                // Each component is R times the unit direction from the node to the connected
                // node, e.g. d = (2,0,0) and R = 3 give (3,0,0), with a derivative of 1 by R for
                // the x part.
                var force = new[] { R * dx / length, R * dy / length, R * dz / length };

                // position of the bar's seven variables in Variables
                int[] index = { 0, 1, 2, 3 + 4 * i, 4 + 4 * i, 5 + 4 * i, 6 + 4 * i };
                for (int c = 0; c < 3; c++)
                {
                    double[] g = Gradient(force[c]);
                    double[,] h = Hessian(force[c]);
                    // Constant is the plain value of the component, added on top of the external
                    // force that r started with.
                    r[c] += force[c].Constant;
                    for (int k = 0; k < 7; k++)
                    {
                        // index[k] maps local slot k to its position in Variables; slots 0 to 2
                        // map to the node's entries for every bar, so those derivatives add up
                        // across bars.
                        dr[c, index[k]] += g[k];
                        for (int l = 0; l < 7; l++) ddr[c, index[k], index[l]] += h[k, l];
                    }
                }
            }

            // F = 1/2 r.r
            F_element = 0.5 * (r[0] * r[0] + r[1] * r[1] + r[2] * r[2]);
            // For F = 1/2 r.r the gradient is the sum over c of r_c times dr_c, and the Hessian
            // adds dr_c dr_c^T to r_c times the second derivatives of r_c.
            for (int c = 0; c < 3; c++)
            {
                for (int a = 0; a < Variables.Count; a++)
                {
                    G_element[a] += r[c] * dr[c, a];
                    for (int b = 0; b < Variables.Count; b++) H_element[a, b] += dr[c, a] * dr[c, b] + r[c] * ddr[c, a, b];
                }
            }
        }

        /// <summary>
        /// D0 to D6 follow the order given to DD7Scalar.Variables: node x, y, z, connected node x,
        /// y, z, then the force.
        /// </summary>
        private static double[] Gradient(DD7Scalar s)
        {
            return new[] { s.D0, s.D1, s.D2, s.D3, s.D4, s.D5, s.D6 };
        }

        /// <summary>
        /// Only the upper triangle is read from s and the lower half mirrors it, e.g. row 1, column
        /// 0 uses D0D1, since second derivatives are symmetric.
        /// </summary>
        private static double[,] Hessian(DD7Scalar s)
        {
            return new double[,]
            {
                { s.D0D0, s.D0D1, s.D0D2, s.D0D3, s.D0D4, s.D0D5, s.D0D6 },
                { s.D0D1, s.D1D1, s.D1D2, s.D1D3, s.D1D4, s.D1D5, s.D1D6 },
                { s.D0D2, s.D1D2, s.D2D2, s.D2D3, s.D2D4, s.D2D5, s.D2D6 },
                { s.D0D3, s.D1D3, s.D2D3, s.D3D3, s.D3D4, s.D3D5, s.D3D6 },
                { s.D0D4, s.D1D4, s.D2D4, s.D3D4, s.D4D4, s.D4D5, s.D4D6 },
                { s.D0D5, s.D1D5, s.D2D5, s.D3D5, s.D4D5, s.D5D5, s.D5D6 },
                { s.D0D6, s.D1D6, s.D2D6, s.D3D6, s.D4D6, s.D5D6, s.D6D6 },
            };
        }

        public override List<Line> ToGeometry()
        {
            List<Line> equilibriumLines = new List<Line>();
            // Each line runs from the node to one connected node, so the output follows
            // ConnectedNodes rather than Bars, which stays empty.
            foreach (var item in ConnectedNodes) equilibriumLines.Add(new Line(Node.ToPoint, item.ToPoint));

            return equilibriumLines;
        }

        public override void ApplyLoads(List<Node> loads)
        {
            // The external force comes from the constructor and Nodes stays empty, so there is no
            // node to apply loads to.
            throw new NotSupportedException();
        }

        public override void ApplySupports(List<Node> supports)
        {
            throw new NotSupportedException();
        }

        public override void ReassignVariables()
        {
            throw new NotSupportedException();
        }

        public override string ToString()
        {
            return $"Residual<{Node.Name}>";
        }
    }
}
