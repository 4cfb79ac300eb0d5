// Stand-in for RhinoCommon's Line: only the members GeoOpt calls.
using System;

namespace Rhino.Geometry
{
    public struct Line
    {
        public Point3d From { get; set; }
        public Point3d To { get; set; }

        public Line(Point3d from, Point3d to)
        {
            From = from;
            To = to;
        }

        public Line(double x0, double y0, double z0, double x1, double y1, double z1)
            : this(new Point3d(x0, y0, z0), new Point3d(x1, y1, z1))
        {
        }

        public double Length => Math.Sqrt((To.X - From.X) * (To.X - From.X) + (To.Y - From.Y) * (To.Y - From.Y) + (To.Z - From.Z) * (To.Z - From.Z));
    }
}
