/*
 * Carries a value with its gradient and Hessian over two variables; the Hessian keeps only D0D0,
 * D0D1 and D1D1 because the mixed term is symmetric.
 */
namespace HyperJet
{
    public struct DD2Scalar
    {
        public double Constant;

        public double D0;
        public double D1;

        public double D0D0;
        public double D0D1;
        public double D1D1;

        public DD2Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// Does not read a.Constant, so the caller must evaluate the function and both derivatives
        /// at that point.
        /// </summary>
        public static DD2Scalar Forward(double value, double derivative, double secondDerivative, DD2Scalar a)
        {
            return new DD2Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D0D0 = derivative * a.D0D0 + secondDerivative * a.D0 * a.D0,
                D0D1 = derivative * a.D0D1 + secondDerivative * a.D0 * a.D1,
                D1D1 = derivative * a.D1D1 + secondDerivative * a.D1 * a.D1
            };
        }
    }
}
