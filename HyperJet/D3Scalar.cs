/*
 * Holds a value and its derivatives for three inputs in D0 to D2. Forward applies the chain rule:
 * with derivative 2 and a.D1 equal to 5, D1 becomes 10.
 */
namespace HyperJet
{
    public struct D3Scalar
    {
        public double Constant;

        public double D0;
        public double D1;
        public double D2;

        public D3Scalar(double constant)
        {
            Constant = constant;
        }

        public static D3Scalar Forward(double value, double derivative, D3Scalar a)
        {
            return new D3Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2
            };
        }
    }
}
