/*
 * Penalises the difference between the distance of two nodes and a target length with half the
 * squared difference. The line constructor creates two new nodes at its end points, while the node
 * constructor uses the given nodes, so their variables are shared with other constraints holding
 * the same objects. Compute copies the six coordinates and lets MathNet differentiate HelpFunc
 * numerically, and ToGeometry redraws the line from the current node positions.
 */
using System;
using System.Collections.Generic;
using MathNet.Numerics.Differentiation;
using Rhino.Geometry;

namespace GeoOpt
{
    public class Length : Element
    {

        public Line Line { get; set; }

        public double Element_length { get; set; }

        public double TargetLength { get; set; } = -1.0;

        public Length()
        {
        }

        public Length(Line line, double targetLength)
        {
            TargetLength = targetLength;
            Variables = new List<Variable>(6);
            Nodes = new List<Node>();
            Bars = new List<Bar>();

            Line = line;
            Nodes.Add(new Node(line.From));
            Nodes.Add(new Node(line.To));
            // Element_length is set only at construction, so ToString reports the starting length,
            // not the optimised one.
            Element_length = line.Length;

            foreach (Node thisNode in Nodes)
            {
                foreach (Variable thisVariable in thisNode.Variables) Variables.Add(thisVariable);
            }
        }

        public Length(Node a, Node b, double targetLength)
        {
            TargetLength = targetLength;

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
            // Six values: x[0..2] is the first node and x[3..5] the second, which holds when each
            // node has exactly three variables.
            double[] x = new double[6];
            for (int i = 0; i < x.Length; i++) x[i] = Variables[i].Value;
            
            Func<double[], double> errorFunc = HelpFunc;
            NumericalJacobian jacobianOperator = new NumericalJacobian();
            NumericalHessian hessianOperator = new NumericalHessian();
            
            // For a scalar function the Jacobian is its gradient, one entry per coordinate, and
            // the Hessian is a 6 by 6 matrix in the same order.
            double[] jacobianSolution = jacobianOperator.Evaluate(errorFunc, x);
            double[,] hessianSolution = hessianOperator.Evaluate(errorFunc, x);

            F_element = errorFunc(x);
            G_element = jacobianSolution;
            H_element = hessianSolution;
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
                    // Every node of this element at the load's point gets its forces; a later load
                    // at the same point overwrites an earlier one.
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
                        // Only the three IsActive flags are copied from the support node; nothing
                        // else about it is taken over.
                        thisNode.Variables[0].IsActive = thisSupport.Variables[0].IsActive;
                        thisNode.Variables[1].IsActive = thisSupport.Variables[1].IsActive;
                        thisNode.Variables[2].IsActive = thisSupport.Variables[2].IsActive;

                    }
                }
            }
        }

        public override void ReassignVariables()
        {
            // Cleared and refilled from the current nodes, keeping the first-node-then-second
            // order that HelpFunc expects.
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

        // Internal error function
        internal double HelpFunc(double[] x)
        {
            Vector3d diff = new Vector3d(x[3] - x[0], x[4] - x[1], x[5] - x[2]);
            // e.g. nodes at (0,0,0) and (3,4,0) with a target of 4: the distance is 5, the
            // difference 1 and the error 0.5.
            double error = 0.5 * Math.Abs(diff.Length - TargetLength) * Math.Abs(diff.Length - TargetLength);
            return error;
        }
    }
}
