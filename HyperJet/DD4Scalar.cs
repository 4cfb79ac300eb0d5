/*
 * Holds a value with four first-order partials and ten second-order partials (the upper triangle,
 * i <= j), and maps them through a one-argument function by the second-order chain rule.
 */
namespace HyperJet
{
    public struct DD4Scalar
    {
        public double Constant;

        public double D0;
        public double D1;
        public double D2;
        public double D3;

        public double D0D0;
        public double D0D1;
        public double D0D2;
        public double D0D3;
        public double D1D1;
        public double D1D2;
        public double D1D3;
        public double D2D2;
        public double D2D3;
        public double D3D3;

        /// <summary>
        /// Sets only the value; all partials keep their default of zero, so the result acts as a
        /// constant.
        /// </summary>
        public DD4Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// Example for squaring at a point where Constant is 3, D0 is 1 and all else is 0: value 9,
        /// derivative 6, secondDerivative 2 give D0 = 6 and D0D0 = 6*0 + 2*1*1 = 2, while D1 to D3
        /// stay 0.
        /// </summary>
        public static DD4Scalar Forward(double value, double derivative, double secondDerivative, DD4Scalar a)
        {
            return new DD4Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D3 = derivative * a.D3,
                D0D0 = derivative * a.D0D0 + secondDerivative * a.D0 * a.D0,
                D0D1 = derivative * a.D0D1 + secondDerivative * a.D0 * a.D1,
                D0D2 = derivative * a.D0D2 + secondDerivative * a.D0 * a.D2,
                D0D3 = derivative * a.D0D3 + secondDerivative * a.D0 * a.D3,
                D1D1 = derivative * a.D1D1 + secondDerivative * a.D1 * a.D1,
                D1D2 = derivative * a.D1D2 + secondDerivative * a.D1 * a.D2,
                D1D3 = derivative * a.D1D3 + secondDerivative * a.D1 * a.D3,
                D2D2 = derivative * a.D2D2 + secondDerivative * a.D2 * a.D2,
                D2D3 = derivative * a.D2D3 + secondDerivative * a.D2 * a.D3,
                D3D3 = derivative * a.D3D3 + secondDerivative * a.D3 * a.D3
            };
        }
    }
}
