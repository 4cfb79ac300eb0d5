/*
 * Holds a value in Constant and its first derivatives for seven inputs in D0 to D6, updated by
 * Forward with the chain rule.
 */
namespace HyperJet
{
    public struct D7Scalar
    {
        public double Constant;

        public double D0;
        public double D1;
        public double D2;
        public double D3;
        public double D4;
        public double D5;
        public double D6;

        public D7Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// The caller passes the function's value and derivative at a.Constant; each Di becomes
        /// derivative times a.Di.
        /// </summary>
        public static D7Scalar Forward(double value, double derivative, D7Scalar a)
        {
            return new D7Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D3 = derivative * a.D3,
                D4 = derivative * a.D4,
                D5 = derivative * a.D5,
                D6 = derivative * a.D6
            };
        }
    }
}
