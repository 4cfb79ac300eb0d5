/*
 * Pairs a value in Constant with derivatives for two inputs in D0 and D1; Forward stores value and
 * multiplies both by derivative, the chain rule.
 */
namespace HyperJet
{
    public struct D2Scalar
    {
        public double Constant;

        public double D0;
        public double D1;

        public D2Scalar(double constant)
        {
            Constant = constant;
        }

        public static D2Scalar Forward(double value, double derivative, D2Scalar a)
        {
            return new D2Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1
            };
        }
    }
}
