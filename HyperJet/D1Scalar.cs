/*
 * Pairs a value in Constant with a single derivative in D0; Forward stores its value argument and
 * multiplies D0 by derivative.
 */
namespace HyperJet
{
    public struct D1Scalar
    {
        public double Constant;

        public double D0;

        public D1Scalar(double constant)
        {
            Constant = constant;
        }

        public static D1Scalar Forward(double value, double derivative, D1Scalar a)
        {
            return new D1Scalar(value)
            {
                D0 = derivative * a.D0
            };
        }
    }
}
