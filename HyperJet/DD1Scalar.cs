/*
 * Carries one value with its first and second derivative in a single variable, and pushes both
 * through a one-argument function by the chain rule in Forward.
 */
namespace HyperJet
{
    public struct DD1Scalar
    {
        public double Constant;

        public double D0;

        public double D0D0;

        public DD1Scalar(double constant)
        {
            Constant = constant;
        }

        public static DD1Scalar Forward(double value, double derivative, double secondDerivative, DD1Scalar a)
        {
            return new DD1Scalar(value)
            {
                D0 = derivative * a.D0,
                D0D0 = derivative * a.D0D0 + secondDerivative * a.D0 * a.D0
            };
        }
    }
}
