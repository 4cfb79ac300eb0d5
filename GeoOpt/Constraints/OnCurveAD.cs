/*
 * Pulls a single node toward a curve. Compute takes half the squared distance to the node's
 * closest curve point using HyperJet hyper-dual numbers, giving the value, gradient and Hessian
 * that Problem.Solve assembles through each variable's global id. ApplyLoads and ApplySupports
 * copy forces and active flags from marker nodes at the same position.
 */
using System.Collections.Generic;
using Rhino.Geometry;
using HyperJet;

namespace GeoOpt
{
    public class OnCurveAD : Element
    {
        public Curve Curve { get; set; }

        public OnCurveAD()
        { }

        /// <summary>
        /// The element's Variables start as the node's X, Y and Z variables in that order, which
        /// Compute relies on when it reads indices 0 to 2.
        /// </summary>
        public OnCurveAD(Curve crv, Point3d point)
        {
            Curve = crv;
            Variables = new List<Variable>();
            Nodes = new List<Node>();
            Bars = new List<Bar>();

            Nodes.Add(new Node(point));
            foreach (Variable v in Nodes[0].Variables)
                Variables.Add(v);
        }

        public override void Compute()
        {
            var (X, Y, Z) = DD3Scalar.Variables(Variables[0].Value, Variables[1].Value, Variables[2].Value);

            double t = 0;
            // The closest point is found once at the current position and then treated as a
            // constant, so the derivatives only see the node coordinates: the gradient is node
            // minus closest point and the Hessian is the identity. For a node at (0,0,1) above a
            // curve along the x-axis, F is 0.5, G is (0,0,1) and H is diag(1,1,1).
            Curve.ClosestPoint(Nodes[0].ToPoint, out t);
            Point3d CrvClosestPoint = Curve.PointAt(t);
            var vector = new DD3Vector3(CrvClosestPoint.X - X, CrvClosestPoint.Y - Y, CrvClosestPoint.Z - Z);
            var length = LinearAlgebraD.Norm(vector);
            var F = 0.5 * length * length;

            F_element = F.Constant;
            G_element = new double[3];
            H_element = new double[3, 3];

            G_element[0] = F.D0;
            G_element[1] = F.D1;
            G_element[2] = F.D2;

            H_element[0, 0] = F.D0D0;
            H_element[0, 1] = F.D0D1;
            H_element[0, 2] = F.D0D2;
            H_element[1, 0] = F.D0D1;
            H_element[1, 1] = F.D1D1;
            H_element[1, 2] = F.D1D2;
            H_element[2, 0] = F.D0D2;
            H_element[2, 1] = F.D1D2;
            H_element[2, 2] = F.D2D2;
        }

        public override List<Line> ToGeometry()
        {
            List<Line> lines = new List<Line> 
            {
                new Line(0, 0, 0, 1, 1, 1)
            };
            return lines;
        }

        public override void ApplyLoads(List<Node> loads)
        {
            foreach (Node load in loads)
            {
                foreach (Node node in Nodes)
                {
                    if (load.ToPoint == node.ToPoint)
                    {
                        node.Fx = load.Fx;
                        node.Fy = load.Fy;
                        node.Fz = load.Fz;
                    }
                }
            }
        }

        public override void ApplySupports(List<Node> supports)
        {
            foreach (Node support in supports)
            {
                foreach (Node node in Nodes)
                {
                    if (support.ToPoint == node.ToPoint)
                    {
                        node.Variables[0].IsActive = support.Variables[0].IsActive;
                        node.Variables[1].IsActive = support.Variables[1].IsActive;
                        node.Variables[2].IsActive = support.Variables[2].IsActive;
                    }
                }
            }
        }

        public override void ReassignVariables()
        {
            // Clearing first keeps the list from doubling; after Problem replaces Nodes with its
            // shared instances, this makes Variables point to the same objects whose Id_global
            // drives assembly.
            Variables.Clear();
            foreach (Node node in Nodes)
            {
                foreach (Variable variable in node.Variables)
                {
                    Variables.Add(variable);
                }
            }
        }

        public override string ToString()
        {
            return "OnCurve<" + Nodes[0].Name + ">";
        }
    }
}
