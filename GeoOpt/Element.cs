/*
 * Abstract base of every constraint: each subclass fills Variables, Nodes and Bars, and Compute
 * stores the error F with its gradient G and Hessian H, both indexed in the order of Variables.
 */
using System.Collections.Generic;

using Rhino.Geometry;

namespace GeoOpt
{
    public abstract class Element
    {
        public abstract void Compute();
        public abstract List<Line> ToGeometry();

        public abstract void ReassignVariables();

        public abstract void ApplyLoads(List<Node> loads);
        public abstract void ApplySupports(List<Node> supports);

        public List<Variable> Variables { get; set; }
        public List<Node> Nodes { get; set; }

        public List<Bar> Bars { get; set; }

        public double F_element { get; set; }
        public double[] G_element { get; set; }
        public double[,] H_element { get; set; }

    }
}
