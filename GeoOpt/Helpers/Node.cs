/*
 * Represents a structural node whose X, Y and Z are solver Variables, together with three fix
 * flags and three force components. ToPoint is rebuilt from the current variable values on each
 * access, so a node's position follows the solver, and equality is by that position.
 */
using Rhino.Geometry;
using System.Collections.Generic;

namespace GeoOpt
{
    public class Node
    {
        public List<Variable> Variables { get; set; }
        public string Name { get; set; }
        
        public int Index { get; set; }

        public bool[] Fix { get; set; }

        /// <summary>
        /// FixTx, FixTy and FixTz index the Fix array, which only the coordinate constructors
        /// allocate; on a node made with the parameterless constructor, these accessors, Fx to Fz
        /// and ToPoint have no array or list to read.
        /// </summary>
        public bool FixTx
        {
            get { return Fix[0]; }
            set { Fix[0] = value; }
        }

        public bool FixTy
        {
            get { return Fix[1]; }
            set { Fix[1] = value; }
        }

        public bool FixTz
        {
            get { return Fix[2]; }
            set { Fix[2] = value; }
        }

        public double[] F { get; set; }

        public double Fx
        {
            get { return F[0]; }
            set { F[0] = value; }
        }

        public double Fy
        {
            get { return F[1]; }
            set { F[1] = value; }
        }

        public double Fz
        {
            get { return F[2]; }
            set { F[2] = value; }
        }

        public Node()
        { }

        public Node(double x, double y, double z)
        {
            // Problem.AssignNames later overwrites these names with v_i_X, v_i_Y and v_i_Z.
            Variables = new List<Variable>
            {  Variable.Create(x, "X-1"),
               Variable.Create(y, "Y-1"),
               Variable.Create(z, "Z-1")
            };

            F = new double[3];
            Fix = new bool[3];
        }

        public Node(Point3d p)
        {
            this.Variables = new List<Variable>
            {  Variable.Create(p.X, "X-1"),
               Variable.Create(p.Y, "Y-1"),
               Variable.Create(p.Z, "Z-1")
            };

            F = new double[3];
            Fix = new bool[3];
        }

        public Point3d ToPoint => new Point3d(Variables[0].Value, Variables[1].Value, Variables[2].Value);

        public override string ToString() => string.Format("{0}_({1})", Name, this.ToPoint);

        public override bool Equals(object obj)
        {
            if (obj == null || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }
            else
            {
                Node node = (Node)obj;
                return ToPoint == node.ToPoint;
            }
        }

        /// <summary>
        /// A constant hash keeps the rule that equal nodes share a hash code, and it still holds
        /// while node positions change as their Variables are updated.
        /// </summary>
        public override int GetHashCode() => 0;
    }
}
