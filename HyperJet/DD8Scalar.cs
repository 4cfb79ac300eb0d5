/*
 * Holds a value plus first and second partial derivatives over eight input variables: 8 gradient
 * entries and 36 distinct Hessian entries. Forward is its only operation, so values enter through
 * the constructor or by setting derivative fields directly, and each one-argument function is
 * applied through the chain rule with caller-supplied f, f' and f''.
 */
namespace HyperJet
{
    public struct DD8Scalar
    {
        /// <summary>
        /// Value at the current point; Forward replaces it with the supplied value rather than
        /// computing anything from it.
        /// </summary>
        public double Constant;

        /// <summary>
        /// Gradient, one entry per variable; a freshly constructed scalar has all eight at zero.
        /// </summary>
        public double D0;
        public double D1;
        public double D2;
        public double D3;
        public double D4;
        public double D5;
        public double D6;
        public double D7;

        /// <summary>
        /// Hessian entries for i &lt;= j only, 8*9/2 = 36 fields in row order D0D0 to D0D7, D1D1 to
        /// D1D7 and so on down to D7D7.
        /// </summary>
        public double D0D0;
        public double D0D1;
        public double D0D2;
        public double D0D3;
        public double D0D4;
        public double D0D5;
        public double D0D6;
        public double D0D7;
        public double D1D1;
        public double D1D2;
        public double D1D3;
        public double D1D4;
        public double D1D5;
        public double D1D6;
        public double D1D7;
        public double D2D2;
        public double D2D3;
        public double D2D4;
        public double D2D5;
        public double D2D6;
        public double D2D7;
        public double D3D3;
        public double D3D4;
        public double D3D5;
        public double D3D6;
        public double D3D7;
        public double D4D4;
        public double D4D5;
        public double D4D6;
        public double D4D7;
        public double D5D5;
        public double D5D6;
        public double D5D7;
        public double D6D6;
        public double D6D7;
        public double D7D7;

        /// <summary>
        /// Only the value is set; to make an input variable the caller sets the matching Dk to 1
        /// after construction.
        /// </summary>
        public DD8Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// Each of the 44 derivative fields is recomputed: first partials as derivative*Dk, second
        /// partials as derivative*DiDj + secondDerivative*Di*Dj. With zero derivative and zero
        /// secondDerivative every partial comes out 0, leaving only the value. Example: derivative
        /// 2, secondDerivative -1, a.D3 = 1, a.D5 = 2, a.D3D5 = 0 gives D3 = 2, D5 = 4 and D3D5 =
        /// -2.
        /// </summary>
        public static DD8Scalar Forward(double value, double derivative, double secondDerivative, DD8Scalar a)
        {
            return new DD8Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D3 = derivative * a.D3,
                D4 = derivative * a.D4,
                D5 = derivative * a.D5,
                D6 = derivative * a.D6,
                D7 = derivative * a.D7,
                D0D0 = derivative * a.D0D0 + secondDerivative * a.D0 * a.D0,
                D0D1 = derivative * a.D0D1 + secondDerivative * a.D0 * a.D1,
                D0D2 = derivative * a.D0D2 + secondDerivative * a.D0 * a.D2,
                D0D3 = derivative * a.D0D3 + secondDerivative * a.D0 * a.D3,
                D0D4 = derivative * a.D0D4 + secondDerivative * a.D0 * a.D4,
                D0D5 = derivative * a.D0D5 + secondDerivative * a.D0 * a.D5,
                D0D6 = derivative * a.D0D6 + secondDerivative * a.D0 * a.D6,
                D0D7 = derivative * a.D0D7 + secondDerivative * a.D0 * a.D7,
                D1D1 = derivative * a.D1D1 + secondDerivative * a.D1 * a.D1,
                D1D2 = derivative * a.D1D2 + secondDerivative * a.D1 * a.D2,
                D1D3 = derivative * a.D1D3 + secondDerivative * a.D1 * a.D3,
                D1D4 = derivative * a.D1D4 + secondDerivative * a.D1 * a.D4,
                D1D5 = derivative * a.D1D5 + secondDerivative * a.D1 * a.D5,
                D1D6 = derivative * a.D1D6 + secondDerivative * a.D1 * a.D6,
                D1D7 = derivative * a.D1D7 + secondDerivative * a.D1 * a.D7,
                D2D2 = derivative * a.D2D2 + secondDerivative * a.D2 * a.D2,
                D2D3 = derivative * a.D2D3 + secondDerivative * a.D2 * a.D3,
                D2D4 = derivative * a.D2D4 + secondDerivative * a.D2 * a.D4,
                D2D5 = derivative * a.D2D5 + secondDerivative * a.D2 * a.D5,
                D2D6 = derivative * a.D2D6 + secondDerivative * a.D2 * a.D6,
                D2D7 = derivative * a.D2D7 + secondDerivative * a.D2 * a.D7,
                D3D3 = derivative * a.D3D3 + secondDerivative * a.D3 * a.D3,
                D3D4 = derivative * a.D3D4 + secondDerivative * a.D3 * a.D4,
                D3D5 = derivative * a.D3D5 + secondDerivative * a.D3 * a.D5,
                D3D6 = derivative * a.D3D6 + secondDerivative * a.D3 * a.D6,
                D3D7 = derivative * a.D3D7 + secondDerivative * a.D3 * a.D7,
                D4D4 = derivative * a.D4D4 + secondDerivative * a.D4 * a.D4,
                D4D5 = derivative * a.D4D5 + secondDerivative * a.D4 * a.D5,
                D4D6 = derivative * a.D4D6 + secondDerivative * a.D4 * a.D6,
                D4D7 = derivative * a.D4D7 + secondDerivative * a.D4 * a.D7,
                D5D5 = derivative * a.D5D5 + secondDerivative * a.D5 * a.D5,
                D5D6 = derivative * a.D5D6 + secondDerivative * a.D5 * a.D6,
                D5D7 = derivative * a.D5D7 + secondDerivative * a.D5 * a.D7,
                D6D6 = derivative * a.D6D6 + secondDerivative * a.D6 * a.D6,
                D6D7 = derivative * a.D6D7 + secondDerivative * a.D6 * a.D7,
                D7D7 = derivative * a.D7D7 + secondDerivative * a.D7 * a.D7
            };
        }
    }
}
