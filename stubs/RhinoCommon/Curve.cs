// Stand-in for RhinoCommon's curves: the abstract Curve that GeoOpt calls, and one concrete
// curve, a polyline, for a host to hand in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
    public abstract class Curve
    {
        // The parameter t of the curve point closest to testPoint.
        public abstract bool ClosestPoint(Point3d testPoint, out double t);

        public abstract Point3d PointAt(double t);
    }

    // A polyline: t runs from 0 at the first point to n-1 at the last, one unit a segment.
    public class PolylineCurve : Curve
    {
        readonly List<Point3d> points;

        public PolylineCurve(IEnumerable<Point3d> points)
        {
            this.points = points.ToList();
        }

        public override bool ClosestPoint(Point3d testPoint, out double t)
        {
            t = 0;
            double best = double.PositiveInfinity;
            for (int i = 0; i + 1 < points.Count; i++)
            {
                Point3d a = points[i], b = points[i + 1];
                double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z;
                double lengthSquared = dx * dx + dy * dy + dz * dz;
                double s = lengthSquared == 0 ? 0 : ((testPoint.X - a.X) * dx + (testPoint.Y - a.Y) * dy + (testPoint.Z - a.Z) * dz) / lengthSquared;
                s = Math.Max(0, Math.Min(1, s));
                Point3d p = PointAt(i + s);
                double distance = (p.X - testPoint.X) * (p.X - testPoint.X) + (p.Y - testPoint.Y) * (p.Y - testPoint.Y) + (p.Z - testPoint.Z) * (p.Z - testPoint.Z);
                if (distance < best)
                {
                    best = distance;
                    t = i + s;
                }
            }
            return points.Count > 0;
        }

        public override Point3d PointAt(double t)
        {
            int i = Math.Max(0, Math.Min(points.Count - 2, (int)Math.Floor(t)));
            double s = t - i;
            Point3d a = points[i], b = points[i + 1];
            return new Point3d(a.X + s * (b.X - a.X), a.Y + s * (b.Y - a.Y), a.Z + s * (b.Z - a.Z));
        }
    }
}
