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
            F_element = 1000.0;
            G_element = new double[Variables.Count];
            H_element = new double[Variables.Count, Variables.Count];

            for (int i = 0; i < ConnectedNodes.Count; i++)
            {
                // create independent variables
                (var x1, var y1, var z1, var x2, var y2, var z2, var R) = DD7Scalar.Variables(Variables[0].Value, Variables[1].Value, Variables[2].Value, Variables[3 + 4 * i].Value, Variables[4 + 4 * i].Value, Variables[5 + 4 * i].Value, Variables[6 + 4 * i].Value);
            }
        }

        public override List<Line> ToGeometry()
        {
            List<Line> equilibriumLines = new List<Line>();
            foreach (var item in ConnectedNodes) equilibriumLines.Add(new Line(Node.ToPoint, item.ToPoint));

            return equilibriumLines;
        }

        public override void ApplyLoads(List<Node> loads)
        {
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
