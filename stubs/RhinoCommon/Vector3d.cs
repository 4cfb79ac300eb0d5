// Stand-in for RhinoCommon's Vector3d: only the members GeoOpt calls.
using System;

namespace Rhino.Geometry
{
    public struct Vector3d
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        // Scales the vector to length 1; a zero vector stays as it is.
        public bool Unitize()
        {
            double length = Length;
            if (length == 0) return false;
            X /= length;
            Y /= length;
            Z /= length;
            return true;
        }

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Vector3d operator *(Vector3d v, double t) => new Vector3d(v.X * t, v.Y * t, v.Z * t);

        // The angle between two vectors, in radians (0 to pi).
        public static double VectorAngle(Vector3d a, Vector3d b)
        {
            double cos = (a.X * b.X + a.Y * b.Y + a.Z * b.Z) / (a.Length * b.Length);
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
        }
    }
}
