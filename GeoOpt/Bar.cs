/*
 * Stores a bar between two nodes together with its axial force as a Variable, so the force can be
 * optimised like a coordinate; two bars are equal when they join the same two points in either
 * direction.
 */
using System;

namespace GeoOpt
{
    public class Bar
    {
        public Node From { get; set; }
        public Node To { get; set; }

        public Variable Nx { get; set; }

        public string Name { get; set; }

        public int Index { get; set; }
        
        public Bar() { }

        public Bar(Node a, Node b)
        {
            From = a;
            To = b;
            // Every constructor and SetNx give the force variable the same name and a true flag;
            // only the starting value differs, zero here.
            Nx = Variable.Create(0, "nx-1", true);
        }

        public Bar(Node a, Node b, double internalForce)
        {
            From = a;
            To = b;
            Nx = Variable.Create(internalForce, "nx-1", true);
        }

        public void SetNx(double nx)
        {
            // SetNx replaces the Variable object rather than its value, so lists that already
            // collected the old Nx, such as an element's Variables, keep the old one until they
            // are rebuilt.
            Nx = Variable.Create(nx, "nx-1", true);
        }
        public override string ToString()
        {
            return Name ?? "";
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }
            else if (((Bar)obj).From.ToPoint == this.From.ToPoint && ((Bar)obj).To.ToPoint == this.To.ToPoint)
            {
                return true;
            }
            else if (((Bar)obj).From.ToPoint == this.To.ToPoint && ((Bar)obj).To.ToPoint == this.From.ToPoint)
            {
                return true;
            }
            else
            {
                return false;
            }
           
        }

        /// <summary>
        /// A constant hash stays consistent with Equals matching A-B against B-A, since equal bars
        /// must share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            //linear search algorithm --> Hash virtually doesn't matter.

           return 0;
        }

    }

}
