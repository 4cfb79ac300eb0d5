/*
 * Holds a value in Constant and its derivatives for four inputs in D0 to D3; the constructor
 * leaves them at zero.
 */
namespace HyperJet
{
    public struct D4Scalar
    {
        public double Constant;

        public double D0;
        public double D1;
        public double D2;
        public double D3;

        public D4Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// Multiplies each derivative by derivative; Constant comes from value, not from a.
        /// </summary>
        public static D4Scalar Forward(double value, double derivative, D4Scalar a)
        {
            return new D4Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D3 = derivative * a.D3
            };
        }
    }
}
