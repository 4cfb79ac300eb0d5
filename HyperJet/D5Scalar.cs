/*
 * Holds a value in Constant and its derivatives for five inputs in D0 to D4, carried through
 * one-argument functions by Forward.
 */
namespace HyperJet
{
    public struct D5Scalar
    {
        public double Constant;

        public double D0;
        public double D1;
        public double D2;
        public double D3;
        public double D4;

        public D5Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// Chain rule: each Di is derivative times a.Di, so 3 times 0.5 gives 1.5.
        /// </summary>
        public static D5Scalar Forward(double value, double derivative, D5Scalar a)
        {
            return new D5Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D3 = derivative * a.D3,
                D4 = derivative * a.D4
            };
        }
    }
}
