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
            Element_length = line.Length;

            foreach (Node thisNode in Nodes)
            {
                foreach (Variable thisVariable in thisNode.Variables) Variables.Add(thisVariable);
            }
        }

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
