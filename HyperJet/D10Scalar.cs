/*
 * Carries a value in Constant together with its first derivatives with respect to ten inputs in D0
 * to D9, and pushes them through a one-argument function by the chain rule.
 */
namespace HyperJet
{
    public struct D10Scalar
    {
        public double Constant;

        public double D0;
        public double D1;
        public double D2;
        public double D3;
        public double D4;
        public double D5;
        public double D6;
        public double D7;
        public double D8;
        public double D9;

        public D10Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// Scales D0 to D9 by derivative and takes value as Constant without reading a.Constant.
        /// </summary>
        public static D10Scalar Forward(double value, double derivative, D10Scalar a)
        {
            return new D10Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D3 = derivative * a.D3,
                D4 = derivative * a.D4,
                D5 = derivative * a.D5,
                D6 = derivative * a.D6,
                D7 = derivative * a.D7,
                D8 = derivative * a.D8,
                D9 = derivative * a.D9
            };
        }
    }
}
