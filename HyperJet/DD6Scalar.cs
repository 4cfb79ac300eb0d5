/*
 * Tracks a value over six input variables along with its gradient and 21 upper-triangle Hessian
 * entries. Variables builds the seeded inputs, the operators pass subtraction, multiplication and
 * division by a double to MathD, and Forward lifts a scalar function whose value and first two
 * derivatives the caller supplies.
 */
namespace HyperJet
{
    public struct DD6Scalar
    {
        /// <summary>
        /// The function value itself, carried without any derivative scaling.
        /// </summary>
        public double Constant;

        public double D0;
        public double D1;
        public double D2;
        public double D3;
        public double D4;
        public double D5;

        /// <summary>
        /// Second-order partials, kept only for i &lt;= j; 6 variables give 6*7/2 = 21 entries.
        /// </summary>
        public double D0D0;
        public double D0D1;
        public double D0D2;
        public double D0D3;
        public double D0D4;
        public double D0D5;
        public double D1D1;
        public double D1D2;
        public double D1D3;
        public double D1D4;
        public double D1D5;
        public double D2D2;
        public double D2D3;
        public double D2D4;
        public double D2D5;
        public double D3D3;
        public double D3D4;
        public double D3D5;
        public double D4D4;
        public double D4D5;
        public double D5D5;

        /// <summary>
        /// Fills only Constant, leaving every partial zero, which is how a fixed parameter enters
        /// an expression.
        /// </summary>
        public DD6Scalar(double constant)
        {
            Constant = constant;
        }

        /// <summary>
        /// The evaluation point is not read from a; the caller passes f, f' and f'' at a.Constant.
        /// Example with f = exp at Constant 0 (value 1, derivative 1, secondDerivative 1) and a
        /// having only D2 = 1: D2 becomes 1 and D2D2 becomes 1*0 + 1*1*1 = 1.
        /// </summary>
        public static DD6Scalar Forward(double value, double derivative, double secondDerivative, DD6Scalar a)
        {
            return new DD6Scalar(value)
            {
                D0 = derivative * a.D0,
                D1 = derivative * a.D1,
                D2 = derivative * a.D2,
                D3 = derivative * a.D3,
                D4 = derivative * a.D4,
                D5 = derivative * a.D5,
                D0D0 = derivative * a.D0D0 + secondDerivative * a.D0 * a.D0,
                D0D1 = derivative * a.D0D1 + secondDerivative * a.D0 * a.D1,
                D0D2 = derivative * a.D0D2 + secondDerivative * a.D0 * a.D2,
                D0D3 = derivative * a.D0D3 + secondDerivative * a.D0 * a.D3,
                D0D4 = derivative * a.D0D4 + secondDerivative * a.D0 * a.D4,
                D0D5 = derivative * a.D0D5 + secondDerivative * a.D0 * a.D5,
                D1D1 = derivative * a.D1D1 + secondDerivative * a.D1 * a.D1,
                D1D2 = derivative * a.D1D2 + secondDerivative * a.D1 * a.D2,
                D1D3 = derivative * a.D1D3 + secondDerivative * a.D1 * a.D3,
                D1D4 = derivative * a.D1D4 + secondDerivative * a.D1 * a.D4,
                D1D5 = derivative * a.D1D5 + secondDerivative * a.D1 * a.D5,
                D2D2 = derivative * a.D2D2 + secondDerivative * a.D2 * a.D2,
                D2D3 = derivative * a.D2D3 + secondDerivative * a.D2 * a.D3,
                D2D4 = derivative * a.D2D4 + secondDerivative * a.D2 * a.D4,
                D2D5 = derivative * a.D2D5 + secondDerivative * a.D2 * a.D5,
                D3D3 = derivative * a.D3D3 + secondDerivative * a.D3 * a.D3,
                D3D4 = derivative * a.D3D4 + secondDerivative * a.D3 * a.D4,
                D3D5 = derivative * a.D3D5 + secondDerivative * a.D3 * a.D5,
                D4D4 = derivative * a.D4D4 + secondDerivative * a.D4 * a.D4,
                D4D5 = derivative * a.D4D5 + secondDerivative * a.D4 * a.D5,
                D5D5 = derivative * a.D5D5 + secondDerivative * a.D5 * a.D5
            };
        }

        /// <summary>
        /// Returns six inputs, the k-th with Dk = 1 and every other derivative zero, so gradients
        /// of later results read off directly as partials with respect to x0 through x5.
        /// </summary>
        public static (DD6Scalar, DD6Scalar, DD6Scalar, DD6Scalar, DD6Scalar, DD6Scalar) Variables(double x0, double x1, double x2, double x3, double x4, double x5)
        {
            return (new DD6Scalar(x0) { D0 = 1 }, new DD6Scalar(x1) { D1 = 1 }, new DD6Scalar(x2) { D2 = 1 }, new DD6Scalar(x3) { D3 = 1 }, new DD6Scalar(x4) { D4 = 1 }, new DD6Scalar(x5) { D5 = 1 });
        }

        /// <summary>
        /// These operators carry no logic of their own and hand both operands to the matching MathD
        /// overload.
        /// </summary>
        public static DD6Scalar operator -(DD6Scalar a, DD6Scalar b) => MathD.Subtract(a, b);

        public static DD6Scalar operator -(DD6Scalar a, double b) => MathD.Subtract(a, b);

        public static DD6Scalar operator *(DD6Scalar a, DD6Scalar b) => MathD.Multiply(a, b);

        public static DD6Scalar operator /(DD6Scalar a, double b) => MathD.Divide(a, b);
    }
}
