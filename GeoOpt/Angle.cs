/*
 * Penalises the deviation of the angle between two lines that meet at a shared point from a target
 * angle. The constructor turns the lines into nodes with the shared point first and gathers their
 * coordinate variables. Compute evaluates a squared angle error on nine coordinates and lets
 * MathNet differentiate it numerically. ToGeometry redraws both legs from the current node
 * positions. Loads and supports are copied onto nodes whose points equal the given ones, and
 * ReassignVariables rebuilds the variable list after the nodes change. HelpFunc is the only error
 * function Compute differentiates, so its layout of x must match the order of Variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.Differentiation;
using Rhino.Geometry;


// Notes
// angle cannot be negative


namespace GeoOpt
{
    class Angle : Element
    {

        public Line LineA { get; set; }
        public Line LineB { get; set; }

        public double Element_angle { get; set; }

        public double Target_angle { get; set; } = -1.0;

        public Angle()
        {
        }

        public Angle(Rhino.Geometry.Line a, Rhino.Geometry.Line b, double target_angle)
        {
            // Capacity nine matches the three points of the angle with three coordinates each;
            // Compute reads exactly the first nine entries.
            Variables = new List<Variable>(9);
            Nodes = new List<Node>();
            Bars = new List<Bar>();

            // identify common node
            if (a.From == b.From) Nodes.Add(new Node(a.From));
            // The shared point is added first so that Nodes[0], and x[0..2] in HelpFunc, is the
            // vertex of the angle; the remaining end points follow only when Contains does not
            // find them.
            if (a.From == b.To) Nodes.Add(new Node(a.From));
            if (a.To == b.From) Nodes.Add(new Node(a.To));
            if (a.To == b.To) Nodes.Add(new Node(a.To));

            // add nodes to nodelist
            if (!Nodes.Contains(new Node(a.From))) Nodes.Add(new Node(a.From));
            if (!Nodes.Contains(new Node(a.To))) Nodes.Add(new Node(a.To));
            if (!Nodes.Contains(new Node(b.From))) Nodes.Add(new Node(b.From));
            if (!Nodes.Contains(new Node(b.To))) Nodes.Add(new Node(b.To));

            // add variables to variablelist
            foreach (Node thisNode in Nodes)
            {
                // Only the first three variables of each node are taken, in node order, so the
                // nine values Compute reads are the vertex and the two far ends when Nodes holds
                // three entries.
                for (int i = 0; i < 3; i++) Variables.Add(thisNode.Variables[i]);
            }

            Target_angle = target_angle;

            LineA = a;
            LineB = b;
        }

        public override void Compute()
        {
            double[] x = new double[9];
            for (int i = 0; i < x.Length; i++) x[i] = Variables[i].Value;

            Func<double[], double> errorFunc = HelpFunc;
            NumericalJacobian jacobianOperator = new NumericalJacobian();
            NumericalHessian hessianOperator = new NumericalHessian();

            // For a scalar function the Jacobian is its gradient, one entry per coordinate, and
            // the Hessian is a 9 by 9 matrix in the same order.
            double[] jacobianSolution = jacobianOperator.Evaluate(errorFunc, x);
            double[,] hessianSolution = hessianOperator.Evaluate(errorFunc, x);

            F_element = errorFunc(x);
            G_element = jacobianSolution;
            H_element = hessianSolution;
        }

        public override List<Line> ToGeometry()
        {
            // Both legs start at Nodes[0], the vertex, and run to the two other nodes, so the
            // returned lines follow the optimised positions rather than the input lines.
            LineA = new Line(Nodes[0].ToPoint, Nodes[1].ToPoint);
            LineB = new Line(Nodes[0].ToPoint, Nodes[2].ToPoint);

            return new List<Line>() { LineA, LineB };
        }


        public override void ReassignVariables()
        {
            // Cleared and refilled with every variable of each current node, in node order, so
            // replaced node variables are picked up.
            Variables.Clear();
            foreach (Node thisNode in Nodes)
            {
                foreach (Variable thisVariable in thisNode.Variables) Variables.Add(thisVariable);
            }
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

        public override string ToString()
        {
            return $"Angle<{Nodes[0].Name}> <{Nodes[1].Name}> <{Nodes[2].Name}>, <{Target_angle}>";
        }

        // Internal error function
        internal double HelpFunc(double[] x)
        {
            // Both legs are measured from the vertex x[0..2]: Va runs to x[3..5] and Vb to
            // x[6..8].
            Vector3d Va = new Vector3d(x[3] - x[0], x[4] - x[1], x[5] - x[2]);
            Vector3d Vb = new Vector3d(x[6] - x[0], x[7] - x[1], x[8] - x[2]);

            // VectorAngle gives radians, so Target_angle is compared in radians too.
            double measured_alpha = Vector3d.VectorAngle(Va, Vb);
            double measured_beta = Vector3d.VectorAngle(Vb, Va);

            // The smaller of the two measurements is used; e.g. Va = (1,0,0), Vb = (0,1,0) and a
            // target of pi/4 give a measured pi/2 and an error of (pi/4) squared, about 0.617.
            if (measured_alpha <= measured_beta)
            {
                return (Math.Abs(measured_alpha - Target_angle)) * (Math.Abs(measured_alpha - Target_angle));
            }
            else
            {
                return (Math.Abs(measured_beta - Target_angle)) * (Math.Abs(measured_beta - Target_angle));
            }
        }

    }
}
