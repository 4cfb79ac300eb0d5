using Rhino.Geometry;
using Xunit;

namespace GeoOpt.Tests
{
    public class ConstraintTests
    {
        // LengthAD's automatic derivatives equal Length's numerical ones.
        [Fact]
        public void LengthADMatchesLength()
        {
            var line = new Line(0.2, -0.1, 0.4, 1.3, 0.5, 1.1);
            var ad = new LengthAD(line, 0.8);
            var numerical = new Length(line, 0.8);

            ad.Compute();
            numerical.Compute();

            Assert.Equal(numerical.F_element, ad.F_element, 12);
            Jets.AssertClose(numerical.G_element, ad.G_element, 1e-8);
            Jets.AssertClose(numerical.H_element, ad.H_element, 1e-5);
        }

        // OnCurveAD: F = |c - p|^2 / 2 to the closest point c, G = p - c, H = I.
        [Fact]
        public void OnCurveADAgainstClosedForm()
        {
            var curve = new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0), new Point3d(2, 2, 0) });
            var onCurve = new OnCurveAD(curve, new Point3d(1.6, 0.5, 0.3));

            onCurve.Compute();

            Assert.Equal(0.5 * (0.4 * 0.4 + 0.3 * 0.3), onCurve.F_element, 12);
            Jets.AssertClose(new[] { -0.4, 0.0, 0.3 }, onCurve.G_element, 1e-12);
            Jets.AssertClose(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, onCurve.H_element, 1e-12);
        }
    }
}
