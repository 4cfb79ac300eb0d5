/*
 * Represents a value with its three-variable gradient and six-entry upper-triangle Hessian.
 * Variables creates the independent inputs, the operators hand arithmetic to MathD, and Forward
 * passes a result through a one-argument function by the chain rule.
 */
namespace HyperJet
{
    public struct DD3Scalar
    {
        public double Constant;

        public double D0;
        public double D1;
        public double D2;

        public double D0D0;
        public double D0D1;
        public double D0D2;
        public double D1D1;
        public double D1D2;
        public double D2D2;

        public DD3Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// Second-order chain rule: each gradient entry becomes derivative times the old one, and
        /// each Hessian entry DiDj becomes derivative*DiDj plus secondDerivative*Di*Dj.
        /// </summary>
        public static DD3Scalar Forward(double value, double derivative, double secondDerivative, DD3Scalar a)
        {
            return new DD3Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D0D0 = derivative * a.D0D0 + secondDerivative * a.D0 * a.D0,
                D0D1 = derivative * a.D0D1 + secondDerivative * a.D0 * a.D1,
                D0D2 = derivative * a.D0D2 + secondDerivative * a.D0 * a.D2,
                D1D1 = derivative * a.D1D1 + secondDerivative * a.D1 * a.D1,
                D1D2 = derivative * a.D1D2 + secondDerivative * a.D1 * a.D2,
                D2D2 = derivative * a.D2D2 + secondDerivative * a.D2 * a.D2
            };
        }

        /// <summary>
        /// Seeds each input with a unit derivative in its own direction and a zero Hessian, so
        /// derivatives of later results separate the effects of x0, x1 and x2.
        /// </summary>
        public static (DD3Scalar, DD3Scalar, DD3Scalar) Variables(double x0, double x1, double x2)
        {
            return (new DD3Scalar(x0) { D0 = 1 }, new DD3Scalar(x1) { D1 = 1 }, new DD3Scalar(x2) { D2 = 1 });
        }

        public static DD3Scalar operator -(double a, DD3Scalar b) => MathD.Subtract(a, b);

        public static DD3Scalar operator *(double a, DD3Scalar b) => MathD.Multiply(a, b);

        public static DD3Scalar operator *(DD3Scalar a, DD3Scalar b) => MathD.Multiply(a, b);
    }
}
