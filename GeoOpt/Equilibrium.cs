/*
 * Measures force equilibrium at one node: each bar contributes a force pointing from the node
 * along the bar, scaled by the bar's force variable, and together with the node's external load
 * these give a residual whose half squared length is the error. The constructor lays out the
 * node's coordinates followed by, per bar, the far node's coordinates and the bar force. Compute
 * copies those values and lets MathNet differentiate HelpFunc numerically. Loads and supports
 * reach nodes at equal points, and ReassignVariables rebuilds the same layout after nodes or
 * forces change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino.Geometry;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.Differentiation;

namespace GeoOpt
{
    class Equilibrium : Element
    {
        public Node Node0 { get; set; }
       
        public Equilibrium() { }
         
        public Equilibrium(Node n0, List<Bar> bars)
        {
            Node0 = n0;
            Variables = new List<Variable>();
            Nodes = new List<Node>();
            Bars = new List<Bar>(bars);

            // Node0 goes in first because the layout, and HelpFunc through x[0..2], treat it as
            // the node where the forces meet.
            Nodes.Add(Node0);
            foreach (Bar thisBar in Bars)
            {
                if (!Nodes.Contains(thisBar.From))
                {
                    Nodes.Add(thisBar.From);
                }
                if(!Nodes.Contains(thisBar.To))
                {
                    Nodes.Add(thisBar.To);
                }
            }

            foreach(Variable thisVariable in Nodes[0].Variables) Variables.Add(thisVariable);
            // Each bar must add exactly one new node, e.g. three bars fanning out from Node0 give
            // four nodes; Nodes[i + 1] is then the far end of Bars[i], which holds when every bar
            // has Node0 as one end.
            if (Nodes.Count - 1 == Bars.Count)
            {
                for (int i = 0; i < Bars.Count; i++)
                {
                    foreach (Variable thisVariable in Nodes[i + 1].Variables) Variables.Add(thisVariable);
                    Variables.Add(Bars[i].Nx);
                }
            }
            else
            {
                throw new ArgumentException("The number of connected nodes and forces is not the same.");
            }
        }

        public override void Compute()
        {
            // The size 3 + 4 * Bars.Count assumes three coordinates per node, e.g. two bars give
            // 11 values: the node, then x, y, z and the force for each bar.
            double[] x = new double[3 + 4 * Bars.Count];
            for (int i = 0; i < x.Length; i++) x[i] = Variables[i].Value;

            Func<double[], double> errorFunc = HelpFunc;
            NumericalJacobian jacobianOperator = new NumericalJacobian();
            NumericalHessian hessianOperator = new NumericalHessian();

            double[] jacobianSolution = jacobianOperator.Evaluate(errorFunc, x);
            double[,] hessianSolution = hessianOperator.Evaluate(errorFunc, x);

            F_element = errorFunc(x);
            G_element = jacobianSolution;
            H_element = hessianSolution;
        }

        public override List<Line> ToGeometry()
        {
            List<Line> equilibriumLines = new List<Line>();
            foreach (Bar thisBar in Bars) equilibriumLines.Add(new Line(thisBar.From.ToPoint, thisBar.To.ToPoint));

            return equilibriumLines;
        }

        // After changes in morphology, update the variables
        public override void ReassignVariables()
        {
            // Rebuilt from Nodes and Bars rather than kept, so replaced node variables or a new Nx
            // set through SetNx are picked up.
            Variables.Clear();
            foreach (Variable thisVariable in Nodes[0].Variables) Variables.Add(thisVariable);
            if (Nodes.Count - 1 == Bars.Count)
            {
                for (int i = 0; i < Bars.Count; i++)
                {
                    foreach (Variable thisVariable in Nodes[i + 1].Variables) Variables.Add(thisVariable);
                    Variables.Add(Bars[i].Nx);
                }
            }
            else
            {
                throw new ArgumentException("The number of connected nodes and forces is not the same.");
            }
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


        public override string ToString()
        {
            return $"EQ<{Node0.Name}>";
        }

        // Internal error function
        internal double HelpFunc(double[] x)
        {
  
            Vector3d resultant = new Vector3d();

            for (int i = 0; i < Bars.Count; i++)
            {
                // Offsets 3 + 4i to 5 + 4i are the far node of bar i and 6 + 4i is its force; the
                // unit vector runs from Node0 toward that node, so a positive force adds a
                // component pointing away from Node0.
                Vector3d thisBarVector = new Vector3d(x[3 + 4 * i] - x[0], x[4 + 4 * i] - x[1], x[5 + 4 * i] - x[2]);
                thisBarVector.Unitize();
                thisBarVector = thisBarVector * x[6 + 4 * i];
                resultant += thisBarVector;
            }

            // The external load is read from Node0 itself, not from x, so it is a constant in the
            // derivatives.
            resultant += new Vector3d(Node0.Fx, Node0.Fy,Node0.Fz);

            // e.g. one bar from (0,0,0) to (2,0,0) with force 3 and a load of (-1,0,0): the bar
            // adds (3,0,0), the resultant is (2,0,0) and the error is 0.5 * 2 * 2 = 2.
            double Error = 0.5 * resultant.Length * resultant.Length;

            return Error;
        }
    }
}
