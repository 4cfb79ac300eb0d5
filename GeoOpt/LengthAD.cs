/*
 * Applies the same length constraint as the numerical version, but the gradient and Hessian come
 * exactly from HyperJet hyper-dual numbers over the six end-point coordinates. Constructors,
 * geometry, loads, supports and variable reassignment work as in the numerical class. Only Compute
 * differs: it reads the value and every first and second derivative off one differentiated
 * expression.
 */
using HyperJet;
using MathNet.Numerics.LinearAlgebra;
using Rhino.Geometry;
using System.Collections.Generic;
using static HyperJet.DD7Scalar;

namespace GeoOpt
{
    class LengthAD : Element
    {
        public Line Line { get; set; }

        public double Element_length { get; set; }

        public double TargetLength { get; set; } = -1.0;

        public LengthAD()
        {
        }

        public LengthAD(Line line, double target_length)
        {
            TargetLength = target_length;
            Variables = new List<Variable>(6);
            Nodes = new List<Node>();
            Bars = new List<Bar>();

            Line = line;
            Nodes.Add(new Node(line.From));
            Nodes.Add(new Node(line.To));
            // Element_length keeps the length at construction and is not updated by Compute.
            Element_length = line.Length;

            foreach (Node thisNode in Nodes)
            {
                foreach (Variable thisVariable in thisNode.Variables) Variables.Add(thisVariable);
            }
        }

        /// <summary>
        /// Uses the passed nodes themselves, so their variables are shared with any other element
        /// built on the same objects.
        /// </summary>
        public LengthAD(Node a, Node b, double target_length)
        {
            TargetLength = target_length;
            Variables = new List<Variable>(6);
            Nodes = new List<Node>();
            Bars = new List<Bar>();

            Line = new Line(a.ToPoint, b.ToPoint);
            Nodes.Add(a);
            Nodes.Add(b);
            Element_length = Line.Length;

            foreach (Node thisNode in Nodes)
            {
                foreach (Variable thisVariable in thisNode.Variables) Variables.Add(thisVariable);
            }
        }

        public override void Compute()
        {
            // create independent variables
            (var x1, var y1, var z1, var x2, var y2, var z2) = DD6Scalar.Variables(Variables[0].Value, Variables[1].Value, Variables[2].Value, Variables[3].Value, Variables[4].Value, Variables[5].Value);

            // Seeding the six values as independent variables makes D0 to D5 the derivatives by
            // x1, y1, z1, x2, y2 and z2 in that order, matching Variables.
            var length = LinearAlgebraD.Norm(new DD6Vector3(x2 - x1, y2 - y1, z2 - z1));
            var delta = length - TargetLength;
            // e.g. (0,0,0) to (3,4,0) with a target of 4: delta is 1, F is 0.5 and the gradient is
            // (-0.6, -0.8, 0, 0.6, 0.8, 0), since dF/dx2 = delta * dx / length.
            var F = delta * delta / 2.0;

            F_element = F.Constant;
            G_element = new double[] { F.D0, F.D1, F.D2, F.D3, F.D4, F.D5 };
            // The Hessian is symmetric, so the lower triangle repeats upper entries such as D0D1.
            H_element = new double[,]
            {
                { F.D0D0, F.D0D1, F.D0D2, F.D0D3, F.D0D4, F.D0D5 },
                { F.D0D1, F.D1D1, F.D1D2, F.D1D3, F.D1D4, F.D1D5 },
                { F.D0D2, F.D1D2, F.D2D2, F.D2D3, F.D2D4, F.D2D5 },
                { F.D0D3, F.D1D3, F.D2D3, F.D3D3, F.D3D4, F.D3D5 },
                { F.D0D4, F.D1D4, F.D2D4, F.D3D4, F.D4D4, F.D4D5 },
                { F.D0D5, F.D1D5, F.D2D5, F.D3D5, F.D4D5, F.D5D5 },
            };
        }

        public override List<Line> ToGeometry()
        {
            Line = new Line(Nodes[0].ToPoint, Nodes[1].ToPoint);
            return new List<Line>() { Line };
        }

        public override void ApplyLoads(List<Node> loads)
        {
            foreach (Node thisLoad in loads)
            {
                foreach (Node thisNode in Nodes)
                {
                    if (thisLoad.ToPoint == thisNode.ToPoint)
                    {
                        thisNode.Fx = thisLoad.Fx;
                        thisNode.Fy = thisLoad.Fy;
                        thisNode.Fz = thisLoad.Fz;
                    }
                }
            }
        }

        public override void ApplySupports(List<Node> supports)
        {
            foreach (Node thisSupport in supports)
            {
                foreach (Node thisNode in Nodes)
                {
                    if (thisSupport.ToPoint == thisNode.ToPoint)
                    {
                        thisNode.Variables[0].IsActive = thisSupport.Variables[0].IsActive;
                        thisNode.Variables[1].IsActive = thisSupport.Variables[1].IsActive;
                        thisNode.Variables[2].IsActive = thisSupport.Variables[2].IsActive;

                    }
                }
            }
        }

        // After changes in morphology, update the variables
        public override void ReassignVariables()
        {
            // Cleared and refilled from the current nodes in node order, so the six derivative
            // slots keep matching Variables.
            Variables.Clear();
            foreach (Node thisNode in Nodes)
            {
                foreach (Variable thisVariable in thisNode.Variables) Variables.Add(thisVariable);
            }
        }

        public override string ToString()
        {
            return $"Length<{Nodes[0].Name}> <{Nodes[1].Name}>, <{Element_length}>, <{TargetLength}>";
        }
    }
}
