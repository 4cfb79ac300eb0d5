/*
 * Provides cube root, cosine and division for scalar types that carry first-order entries in
 * fields D0, D1, … (the D-types) and, for the DD-types, second-order entries in fields D0D0, D0D1,
 * … as well. Cbrt and Cos compute the one-variable function and its derivatives at a.Constant,
 * then pass these with the input to that type's Forward method, which builds the result. Divide
 * fills each derivative field itself with the quotient rule. Cbrt covers D4–D12 and DD1–DD12, Cos
 * covers D1–D12 and DD1–DD12, and Divide covers D1–D12 and DD1–DD3, each with scalar/scalar,
 * double/scalar and scalar/double forms. No state is shared, so each method depends only on its
 * arguments.
 */
using System;

namespace HyperJet
{
    public static partial class MathD
    {
        /// <summary>
        /// Cube root for D4Scalar. The value and slope of x^(1/3) at a.Constant go to Forward
        /// together with a.
        /// </summary>
        public static D4Scalar Cbrt(D4Scalar a)
        {
            // Math.Pow returns NaN for a negative base with exponent 1/3, so the root is taken of
            // the magnitude and the sign is put back afterwards; for -8 this gives -1 * 2 = -2.
            // Math.Sign throws ArithmeticException when a.Constant is NaN.
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            // d/dx x^(1/3) = 1/(3 x^(2/3)) = 1/(3 value²), which reuses value and avoids a second
            // Pow call; at 8 this is 1/(3*4) = 1/12. When a.Constant is 0, value is 0 and this
            // division gives positive infinity.
            double derivative = 1d / (3d * value * value);
            // Forward takes the value first, then the outer derivative, then the input. The DD
            // overloads below insert the second derivative before the input.
            return D4Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// D5Scalar cube root. A negative input such as -27 gives value -3 and slope 1/27, the same
        /// slope as at +27, because the slope depends only on value².
        /// </summary>
        public static D5Scalar Cbrt(D5Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D5Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// D6Scalar cube root, computed step for step as in the D4Scalar overload.
        /// </summary>
        public static D6Scalar Cbrt(D6Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D6Scalar.Forward(value, derivative, a);
        }
        /// <summary>
        /// D7Scalar cube root. At a.Constant = 1 the value is 1 and the slope is 1/3.
        /// </summary>
        public static D7Scalar Cbrt(D7Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D7Scalar.Forward(value, derivative, a);
        }
        /// <summary>
        /// D8Scalar cube root. A NaN constant makes Math.Sign throw rather than return NaN.
        /// </summary>
        public static D8Scalar Cbrt(D8Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D8Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// D9Scalar cube root. An infinite input gives an infinite value, and 1/(3·∞·∞) gives a
        /// slope of zero.
        /// </summary>
        public static D9Scalar Cbrt(D9Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D9Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// D10Scalar cube root, following the D4Scalar overload exactly.
        /// </summary>
        public static D10Scalar Cbrt(D10Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D10Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// D11Scalar cube root. Because value² is never negative, the slope is positive or infinite
        /// and never negative.
        /// </summary>
        public static D11Scalar Cbrt(D11Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D11Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// D12Scalar cube root, the widest D-type handled here.
        /// </summary>
        public static D12Scalar Cbrt(D12Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double derivative = 1d / (3d * value * value);
            return D12Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// Cube root for DD1Scalar. It also passes the second derivative of x^(1/3) to Forward.
        /// </summary>
        public static DD1Scalar Cbrt(DD1Scalar a)
        {
            // Sign and magnitude are split as in the first-order overloads, so negative inputs
            // keep a real root.
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            // First derivative 1/(3 value²). It is reused on the next line to build the second
            // derivative.
            double deriv = 1d / (3d * value * value);
            // f''(x) = -2/(9 x^(5/3)) equals f'(x) * (-2/(3x)), so the slope is scaled instead of
            // recomputed with Pow. At x = 8: deriv = 1/12 and derivderiv = -(1/12)*2/24 = -1/144.
            // At x = 0 both derivatives come out infinite.
            double derivderiv = (-deriv)*2 / (3 * a.Constant);
            // The arguments go in the order value, first derivative, second derivative, input.
            return DD1Scalar.Forward(value, deriv, derivderiv, a);
        }

        /// <summary>
        /// DD2Scalar cube root, with the same three steps as the DD1Scalar overload.
        /// </summary>
        public static DD2Scalar Cbrt(DD2Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD2Scalar.Forward(value, deriv, derivderiv, a);
        }

        /// <summary>
        /// DD3Scalar cube root. At x = -1 the value is -1, deriv is 1/3 and derivderiv is
        /// -(1/3)*2/(-3) = 2/9, so the second derivative changes sign with x.
        /// </summary>
        public static DD3Scalar Cbrt(DD3Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD3Scalar.Forward(value, deriv, derivderiv, a);
        }
        /// <summary>
        /// DD4Scalar cube root. Both derivatives come only from value and a.Constant, and no
        /// derivative field of a is read here.
        /// </summary>
        public static DD4Scalar Cbrt(DD4Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD4Scalar.Forward(value, deriv, derivderiv, a);
        }
        /// <summary>
        /// DD5Scalar cube root, using the same value, slope and curvature formulas.
        /// </summary>
        public static DD5Scalar Cbrt(DD5Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD5Scalar.Forward(value, deriv, derivderiv, a);
        }
        /// <summary>
        /// DD6Scalar cube root. At x = 1 the three numbers passed to Forward are 1, 1/3 and -2/9.
        /// </summary>
        public static DD6Scalar Cbrt(DD6Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD6Scalar.Forward(value, deriv, derivderiv, a);
        }
        /// <summary>
        /// DD7Scalar cube root, computed as in the DD1Scalar overload.
        /// </summary>
        public static DD7Scalar Cbrt(DD7Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD7Scalar.Forward(value, deriv, derivderiv, a);
        }
        /// <summary>
        /// DD8Scalar cube root. A NaN input throws from Math.Sign before any derivative is formed.
        /// </summary>
        public static DD8Scalar Cbrt(DD8Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD8Scalar.Forward(value, deriv, derivderiv, a);
        }

        /// <summary>
        /// DD9Scalar cube root, following the DD1Scalar steps.
        /// </summary>
        public static DD9Scalar Cbrt(DD9Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD9Scalar.Forward(value, deriv, derivderiv, a);
        }

        /// <summary>
        /// DD10Scalar cube root. At x = 27, deriv is 1/27 and derivderiv is -(1/27)*2/81 = -2/2187.
        /// </summary>
        public static DD10Scalar Cbrt(DD10Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD10Scalar.Forward(value, deriv, derivderiv, a);
        }

        /// <summary>
        /// DD11Scalar cube root, mirroring the other DD overloads.
        /// </summary>
        public static DD11Scalar Cbrt(DD11Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD11Scalar.Forward(value, deriv, derivderiv, a);
        }

        /// <summary>
        /// DD12Scalar cube root, the widest second-order type covered by Cbrt.
        /// </summary>
        public static DD12Scalar Cbrt(DD12Scalar a)
        {
            double value = Math.Sign(a.Constant) * Math.Pow(Math.Abs(a.Constant), 1d / 3d);
            double deriv = 1d / (3d * value * value);
            double derivderiv = (-deriv) * 2 / (3 * a.Constant);
            return DD12Scalar.Forward(value, deriv, derivderiv, a);
        }

        /// <summary>
        /// Cosine for D1Scalar. The value cos(x) and the slope -sin(x) at a.Constant go to Forward
        /// with a; at x = 0 these are 1 and -0.
        /// </summary>
        public static D1Scalar Cos(D1Scalar a)
        {
            return D1Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }

        /// <summary>
        /// D2Scalar cosine, with the same value and slope pair.
        /// </summary>
        public static D2Scalar Cos(D2Scalar a)
        {
            return D2Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }

        /// <summary>
        /// D3Scalar cosine. At x = π/2 the slope -sin(x) is -1 and the value is close to 0.
        /// </summary>
        public static D3Scalar Cos(D3Scalar a)
        {
            return D3Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }

        /// <summary>
        /// D4Scalar cosine. The outer slope -sin(x) stays within [-1, 1] for finite x.
        /// </summary>
        public static D4Scalar Cos(D4Scalar a)
        {
            return D4Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }

        /// <summary>
        /// D5Scalar cosine, built the same way as the D1Scalar overload.
        /// </summary>
        public static D5Scalar Cos(D5Scalar a)
        {
            return D5Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }

        /// <summary>
        /// D6Scalar cosine. At x = π the value is -1 and the slope is close to 0.
        /// </summary>
        public static D6Scalar Cos(D6Scalar a)
        {
            return D6Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }
        /// <summary>
        /// D7Scalar cosine. An infinite a.Constant makes Math.Cos and Math.Sin return NaN.
        /// </summary>
        public static D7Scalar Cos(D7Scalar a)
        {
            return D7Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }
        /// <summary>
        /// D8Scalar cosine, one Forward call with value and slope.
        /// </summary>
        public static D8Scalar Cos(D8Scalar a)
        {
            return D8Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }
        /// <summary>
        /// D9Scalar cosine, identical in form to the lower-order overloads.
        /// </summary>
        public static D9Scalar Cos(D9Scalar a)
        {
            return D9Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }
        /// <summary>
        /// D10Scalar cosine, passing cos(x) and -sin(x) to Forward.
        /// </summary>
        public static D10Scalar Cos(D10Scalar a)
        {
            return D10Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }
        /// <summary>
        /// D11Scalar cosine, same two-number contract with Forward.
        /// </summary>
        public static D11Scalar Cos(D11Scalar a)
        {
            return D11Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }
        /// <summary>
        /// D12Scalar cosine, the widest D-type covered by Cos.
        /// </summary>
        public static D12Scalar Cos(D12Scalar a)
        {
            return D12Scalar.Forward(Math.Cos(a.Constant), -Math.Sin(a.Constant), a);
        }

        /// <summary>
        /// Cosine for DD1Scalar. It also needs the second derivative of cos, which is -cos(x).
        /// </summary>
        public static DD1Scalar Cos(DD1Scalar a)
        {
            // The local named sin already holds -sin(x), the first derivative, so it is passed to
            // Forward without another negation.
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            // At x = 0 the three numbers passed are 1, -0 and -1.
            return DD1Scalar.Forward(cos,sin,-cos,a);
        }
        /// <summary>
        /// DD2Scalar cosine. The second derivative is the negated value, so no extra trigonometric
        /// call is needed.
        /// </summary>
        public static DD2Scalar Cos(DD2Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD2Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD3Scalar cosine, as in the DD1Scalar overload.
        /// </summary>
        public static DD3Scalar Cos(DD3Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD3Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD4Scalar cosine. At x = π/2 the arguments are about 0, -1 and about 0.
        /// </summary>
        public static DD4Scalar Cos(DD4Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD4Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD5Scalar cosine, with value, slope and curvature from two library calls.
        /// </summary>
        public static DD5Scalar Cos(DD5Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD5Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD6Scalar cosine, following the DD1Scalar overload.
        /// </summary>
        public static DD6Scalar Cos(DD6Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD6Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD7Scalar cosine. At x = π the arguments are -1, about 0 and 1.
        /// </summary>
        public static DD7Scalar Cos(DD7Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD7Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD8Scalar cosine, with the same argument order to Forward.
        /// </summary>
        public static DD8Scalar Cos(DD8Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD8Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD9Scalar cosine, identical in steps to the other DD overloads.
        /// </summary>
        public static DD9Scalar Cos(DD9Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD9Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD10Scalar cosine, reusing the cos local for the second derivative.
        /// </summary>
        public static DD10Scalar Cos(DD10Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD10Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD11Scalar cosine, built as in the DD1Scalar overload.
        /// </summary>
        public static DD11Scalar Cos(DD11Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD11Scalar.Forward(cos, sin, -cos, a);
        }
        /// <summary>
        /// DD12Scalar cosine, the widest DD-type covered by Cos.
        /// </summary>
        public static DD12Scalar Cos(DD12Scalar a)
        {
            double cos = Math.Cos(a.Constant), sin = -Math.Sin(a.Constant);
            return DD12Scalar.Forward(cos, sin, -cos, a);
        }

        /// <summary>
        /// Divides a plain double by a D1Scalar. Since d(a/b) = -a/b² · db, the derivative field of
        /// b is scaled by -a/b².
        /// </summary>
        public static D1Scalar Divide(double a, D1Scalar b) // a/b
        {
            // This local holds a/b² rather than a reciprocal; with a = 6 and b = 2 it is 1.5.
            double bInverse = a / (b.Constant * b.Constant);
            // With a = 6, b = 2 and b.D0 = 1 the value is 3 and D0 is -1.5. A zero b.Constant
            // gives infinite or NaN entries from floating-point division, not an exception.
            return new D1Scalar(a/b.Constant) { D0 = -bInverse*b.D0 };
        }
        /// <summary>
        /// Divides a D1Scalar by a plain double. Because b has no derivative, the value and the
        /// derivative are both just scaled.
        /// </summary>
        public static D1Scalar Divide(D1Scalar a, double b) // a/b
        {
            // The reciprocal is taken once and multiplied into the derivative field; b = 0 makes
            // it infinite.
            double bInverse = 1 / b;
            return new D1Scalar(a.Constant / b) { D0 = bInverse * a.D0 };
        }
        /// <summary>
        /// Quotient rule for two D1Scalars: d(a/b) = da/b - (a/b²)·db.
        /// </summary>
        public static D1Scalar Divide(D1Scalar a, D1Scalar b)
        {
            // Partial derivative of a/b with respect to a.
            double bInverse = 1 / b.Constant;
            // Partial derivative of a/b with respect to b, which is -a/b².
            double cDbDa = -a.Constant/ (b.Constant * b.Constant);
            // With a = 3, a.D0 = 1, b = 2 and b.D0 = 0.5, the value is 1.5 and D0 = 0.5·1 -
            // 0.75·0.5 = 0.125.
            return new D1Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse*a.D0 + cDbDa*b.D0)
            };
        }
        /// <summary>
        /// D2Scalar double over scalar. The one factor -a/b² scales both derivative fields of b.
        /// </summary>
        public static D2Scalar Divide(double a, D2Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D2Scalar(a / b.Constant) { D0 = -bInverse * b.D0, D1 = -bInverse * b.D1 };
        }
        /// <summary>
        /// Scaling by the constant 1/b is applied field by field to D0 and D1.
        /// </summary>
        public static D2Scalar Divide(D2Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D2Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1
            };
        }
        /// <summary>
        /// D2Scalar quotient rule. Both partials are computed once and then applied to D0 and D1
        /// independently.
        /// </summary>
        public static D2Scalar Divide(D2Scalar a, D2Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D2Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa*b.D1)
            };
        }
        /// <summary>
        /// D3Scalar double over scalar. The numerator enters only through the value and the shared
        /// factor a/b².
        /// </summary>
        public static D3Scalar Divide(double a, D3Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D3Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2
            };
        }
        /// <summary>
        /// Scales the value and the three derivative fields of a by 1/b.
        /// </summary>
        public static D3Scalar Divide(D3Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D3Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2
            };
        }
        /// <summary>
        /// Quotient rule with three derivative fields. Each result field combines only the matching
        /// fields of a and b.
        /// </summary>
        public static D3Scalar Divide(D3Scalar a, D3Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D3Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2)
            };
        }
        /// <summary>
        /// D4Scalar double over scalar, with fields D0–D3 each scaled by -a/b².
        /// </summary>
        public static D4Scalar Divide(double a, D4Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D4Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3
            };
        }
        /// <summary>
        /// D4Scalar divided by a constant, which multiplies every field by 1/b.
        /// </summary>
        public static D4Scalar Divide(D4Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D4Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3
            };
        }
        /// <summary>
        /// D4Scalar quotient rule over fields D0–D3.
        /// </summary>
        public static D4Scalar Divide(D4Scalar a, D4Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D4Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3)
            };
        }
        /// <summary>
        /// D5Scalar double over scalar. A zero numerator gives zero value and zero derivatives when
        /// b is finite and nonzero.
        /// </summary>
        public static D5Scalar Divide(double a, D5Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D5Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4
            };
        }
        /// <summary>
        /// D5Scalar divided by a constant, scaling D0–D4.
        /// </summary>
        public static D5Scalar Divide(D5Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D5Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4
            };
        }
        /// <summary>
        /// D5Scalar quotient rule. The same two partials serve all five fields.
        /// </summary>
        public static D5Scalar Divide(D5Scalar a, D5Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D5Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4)
            };
        }
        /// <summary>
        /// D6Scalar double over scalar, fields D0–D5.
        /// </summary>
        public static D6Scalar Divide(double a, D6Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D6Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4,
                D5 = -bInverse * b.D5
            };
        }
        /// <summary>
        /// D6Scalar divided by a constant, scaling D0–D5 by the single reciprocal.
        /// </summary>
        public static D6Scalar Divide(D6Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D6Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4,
                D5 = bInverse * a.D5
            };
        }
        /// <summary>
        /// D6Scalar quotient rule, combining matching fields of a and b.
        /// </summary>
        public static D6Scalar Divide(D6Scalar a, D6Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D6Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4),
                D5 = (bInverse * a.D5 + cDbDa * b.D5)
            };
        }
        /// <summary>
        /// D7Scalar double over scalar, fields D0–D6.
        /// </summary>
        public static D7Scalar Divide(double a, D7Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D7Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4,
                D5 = -bInverse * b.D5,
                D6 = -bInverse * b.D6
            };
        }
        /// <summary>
        /// D7Scalar divided by a constant. b = 0 spreads infinities or NaN into every field.
        /// </summary>
        public static D7Scalar Divide(D7Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D7Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4,
                D5 = bInverse * a.D5,
                D6 = bInverse * a.D6
            };
        }
        /// <summary>
        /// D7Scalar quotient rule over seven fields.
        /// </summary>
        public static D7Scalar Divide(D7Scalar a, D7Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D7Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4),
                D5 = (bInverse * a.D5 + cDbDa * b.D5),
                D6 = (bInverse * a.D6 + cDbDa * b.D6)
            };
        }
        /// <summary>
        /// D8Scalar double over scalar, fields D0–D7.
        /// </summary>
        public static D8Scalar Divide(double a, D8Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D8Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4,
                D5 = -bInverse * b.D5,
                D6 = -bInverse * b.D6,
                D7 = -bInverse * b.D7
            };
        }
        /// <summary>
        /// D8Scalar divided by a constant, scaling D0–D7.
        /// </summary>
        public static D8Scalar Divide(D8Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D8Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4,
                D5 = bInverse * a.D5,
                D6 = bInverse * a.D6,
                D7 = bInverse * a.D7
            };
        }
        /// <summary>
        /// D8Scalar quotient rule. Each field i is a.Di/b - a/b²·b.Di.
        /// </summary>
        public static D8Scalar Divide(D8Scalar a, D8Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D8Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4),
                D5 = (bInverse * a.D5 + cDbDa * b.D5),
                D6 = (bInverse * a.D6 + cDbDa * b.D6),
                D7 = (bInverse * a.D7 + cDbDa * b.D7)
            };
        }
        /// <summary>
        /// D9Scalar double over scalar, fields D0–D8.
        /// </summary>
        public static D9Scalar Divide(double a, D9Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D9Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4,
                D5 = -bInverse * b.D5,
                D6 = -bInverse * b.D6,
                D7 = -bInverse * b.D7,
                D8 = -bInverse * b.D8
            };
        }
        /// <summary>
        /// D9Scalar divided by a constant, scaling D0–D8.
        /// </summary>
        public static D9Scalar Divide(D9Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D9Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4,
                D5 = bInverse * a.D5,
                D6 = bInverse * a.D6,
                D7 = bInverse * a.D7,
                D8 = bInverse * a.D8
            };
        }
        /// <summary>
        /// D9Scalar quotient rule over nine fields.
        /// </summary>
        public static D9Scalar Divide(D9Scalar a, D9Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D9Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4),
                D5 = (bInverse * a.D5 + cDbDa * b.D5),
                D6 = (bInverse * a.D6 + cDbDa * b.D6),
                D7 = (bInverse * a.D7 + cDbDa * b.D7),
                D8 = (bInverse * a.D8 + cDbDa * b.D8)
            };
        }
        /// <summary>
        /// D10Scalar double over scalar, fields D0–D9.
        /// </summary>
        public static D10Scalar Divide(double a, D10Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D10Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4,
                D5 = -bInverse * b.D5,
                D6 = -bInverse * b.D6,
                D7 = -bInverse * b.D7,
                D8 = -bInverse * b.D8,
                D9 = -bInverse * b.D9
            };
        }
        /// <summary>
        /// D10Scalar divided by a constant, scaling D0–D9.
        /// </summary>
        public static D10Scalar Divide(D10Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D10Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4,
                D5 = bInverse * a.D5,
                D6 = bInverse * a.D6,
                D7 = bInverse * a.D7,
                D8 = bInverse * a.D8,
                D9 = bInverse * a.D9
            };
        }
        /// <summary>
        /// D10Scalar quotient rule over ten fields.
        /// </summary>
        public static D10Scalar Divide(D10Scalar a, D10Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D10Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4),
                D5 = (bInverse * a.D5 + cDbDa * b.D5),
                D6 = (bInverse * a.D6 + cDbDa * b.D6),
                D7 = (bInverse * a.D7 + cDbDa * b.D7),
                D8 = (bInverse * a.D8 + cDbDa * b.D8),
                D9 = (bInverse * a.D9 + cDbDa * b.D9)
            };
        }
        /// <summary>
        /// D11Scalar double over scalar, fields D0–D10.
        /// </summary>
        public static D11Scalar Divide(double a, D11Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D11Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4,
                D5 = -bInverse * b.D5,
                D6 = -bInverse * b.D6,
                D7 = -bInverse * b.D7,
                D8 = -bInverse * b.D8,
                D9 = -bInverse * b.D9,
                D10 = -bInverse * b.D10
            };
        }
        /// <summary>
        /// D11Scalar divided by a constant, scaling D0–D10.
        /// </summary>
        public static D11Scalar Divide(D11Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D11Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4,
                D5 = bInverse * a.D5,
                D6 = bInverse * a.D6,
                D7 = bInverse * a.D7,
                D8 = bInverse * a.D8,
                D9 = bInverse * a.D9,
                D10 = bInverse * a.D10
            };
        }
        /// <summary>
        /// D11Scalar quotient rule over eleven fields.
        /// </summary>
        public static D11Scalar Divide(D11Scalar a, D11Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D11Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4),
                D5 = (bInverse * a.D5 + cDbDa * b.D5),
                D6 = (bInverse * a.D6 + cDbDa * b.D6),
                D7 = (bInverse * a.D7 + cDbDa * b.D7),
                D8 = (bInverse * a.D8 + cDbDa * b.D8),
                D9 = (bInverse * a.D9 + cDbDa * b.D9),
                D10 = (bInverse * a.D10 + cDbDa * b.D10)
            };
        }
        /// <summary>
        /// D12Scalar double over scalar, fields D0–D11, the widest D-type here.
        /// </summary>
        public static D12Scalar Divide(double a, D12Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            return new D12Scalar(a / b.Constant)
            {
                D0 = -bInverse * b.D0,
                D1 = -bInverse * b.D1,
                D2 = -bInverse * b.D2,
                D3 = -bInverse * b.D3,
                D4 = -bInverse * b.D4,
                D5 = -bInverse * b.D5,
                D6 = -bInverse * b.D6,
                D7 = -bInverse * b.D7,
                D8 = -bInverse * b.D8,
                D9 = -bInverse * b.D9,
                D10 = -bInverse * b.D10,
                D11 = -bInverse * b.D11
            };
        }
        /// <summary>
        /// D12Scalar divided by a constant, scaling D0–D11.
        /// </summary>
        public static D12Scalar Divide(D12Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new D12Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D3 = bInverse * a.D3,
                D4 = bInverse * a.D4,
                D5 = bInverse * a.D5,
                D6 = bInverse * a.D6,
                D7 = bInverse * a.D7,
                D8 = bInverse * a.D8,
                D9 = bInverse * a.D9,
                D10 = bInverse * a.D10,
                D11 = bInverse * a.D11
            };
        }
        /// <summary>
        /// D12Scalar quotient rule over twelve fields.
        /// </summary>
        public static D12Scalar Divide(D12Scalar a, D12Scalar b)
        {
            double bInverse = 1 / b.Constant;
            double cDbDa = -a.Constant / (b.Constant * b.Constant);
            return new D12Scalar(a.Constant / b.Constant)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0),
                D1 = (bInverse * a.D1 + cDbDa * b.D1),
                D2 = (bInverse * a.D2 + cDbDa * b.D2),
                D3 = (bInverse * a.D3 + cDbDa * b.D3),
                D4 = (bInverse * a.D4 + cDbDa * b.D4),
                D5 = (bInverse * a.D5 + cDbDa * b.D5),
                D6 = (bInverse * a.D6 + cDbDa * b.D6),
                D7 = (bInverse * a.D7 + cDbDa * b.D7),
                D8 = (bInverse * a.D8 + cDbDa * b.D8),
                D9 = (bInverse * a.D9 + cDbDa * b.D9),
                D10 = (bInverse * a.D10 + cDbDa * b.D10),
                D11 = (bInverse * a.D11 + cDbDa * b.D11)
            };
        }

        /// <summary>
        /// Divides a double by a DD1Scalar. With f(b) = a/b, f' = -a/b² and f'' = 2a/b³, the
        /// second-order entry is f'·b.D0D0 + f''·b.D0².
        /// </summary>
        public static DD1Scalar Divide(double a, DD1Scalar b) // a/b
        {
            // Holds a/b²; negating it gives the first derivative factor f'.
            double bInverse = a / (b.Constant * b.Constant);
            // 2a/b³, the second derivative of a/b with respect to b.
            double bInverseDiv = 2*a / (b.Constant * b.Constant * b.Constant);
            var output = new DD1Scalar(a / b.Constant) { D0 = -bInverse * b.D0 };
            // f''·b.D0, which is multiplied once more by b.D0 on the next line.
            double outputDiv = bInverseDiv * b.D0;
            // With a = 1, b = 2, b.D0 = 1 and b.D0D0 = 0: the value is 0.5, D0 is -0.25 and D0D0
            // is 0.25·1 = 0.25, matching 2/(2+x)³ at x = 0.
            output.D0D0 = -bInverse * b.D0D0 + outputDiv * b.D0;
            return output;
        }
        /// <summary>
        /// Dividing by a constant scales every first- and second-order entry by 1/b, because 1/b
        /// has no derivatives.
        /// </summary>
        public static DD1Scalar Divide(DD1Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new DD1Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D0D0 = bInverse * a.D0D0
            };
        }
        /// <summary>
        /// Quotient of two DD1Scalars, treating a/b as g(a, b) with g_a = 1/b, g_b = -a/b², g_aa =
        /// 0, g_ab = -1/b² and g_bb = 2a/b³, combined by the second-order chain rule.
        /// </summary>
        public static DD1Scalar Divide(DD1Scalar a, DD1Scalar b)
        {
            // One division; the value and the later factors are built by multiplying this
            // reciprocal.
            double bInverse = 1 / b.Constant;

            double bInverseSq = bInverse * bInverse;
            // g_b = -a/b².
            double cDbDa = -a.Constant * bInverseSq;
            // Mixed partial g_ab = -1/b². Because g_aa is zero, it contributes no term.
            double cDbDaDb = -1*bInverseSq;
            // g_bb = -2·(-a/b²)·(1/b) = 2a/b³.
            double cDbDaDbDa = -2 * cDbDa * bInverse;

            // The value and first-order entry follow the same quotient rule as the D-types.
            var output = new DD1Scalar(a.Constant * bInverse)
            {
                D0 = (bInverse * a.D0 + cDbDa * b.D0)
            };

            // g_ab·b.D0, later multiplied by a.D0 to give one of the two cross terms.
            double outputDb = cDbDaDb * b.D0;
            // g_ab·a.D0 + g_bb·b.D0, later multiplied by b.D0 to give the other cross term and the
            // b-b curvature term.
            double outputDa = cDbDaDb * a.D0 + cDbDaDbDa * b.D0;

            // The sum is g_a·a'' + g_b·b'' + 2·g_ab·a'·b' + g_bb·b'². With a = 3, b = 2, a.D0 =
            // b.D0 = 1 and zero second-order inputs: D0 = 0.5 - 0.75 = -0.25 and D0D0 = -0.25 +
            // 0.5 = 0.25, matching (3+x)/(2+x) at x = 0.
            output.D0D0 = bInverse * a.D0D0 + cDbDa * b.D0D0 + outputDb * a.D0 + outputDa * b.D0;
            return output;
        }
        /// <summary>
        /// DD2Scalar double over scalar. Each second-order entry (i, j) is -a/b²·b.DiDj +
        /// 2a/b³·b.Di·b.Dj, and only entries with i ≤ j are stored.
        /// </summary>
        public static DD2Scalar Divide(double a, DD2Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            double bInverseDiv = 2 * a / (b.Constant * b.Constant * b.Constant);
            var output = new DD2Scalar(a / b.Constant) { D0 = -bInverse * b.D0, D1 = -bInverse * b.D1 };
            // 2a/b³·b.D0, reused for every entry whose first index is 0.
            double outputDiv = bInverseDiv * b.D0;
            // 2a/b³·b.D1, needed only for the D1D1 entry.
            double outputDivb = bInverseDiv * b.D1;
            output.D0D0 = -bInverse * b.D0D0 + outputDiv * b.D0;
            // The mixed entry pairs the index-0 factor with b.D1, giving 2a/b³·b.D0·b.D1.
            output.D0D1 = -bInverse * b.D0D1 + outputDiv * b.D1;
            output.D1D1 = -bInverse * b.D1D1 + outputDivb * b.D1;
            return output;
        }
        /// <summary>
        /// Scales the value and all five derivative fields of a by 1/b.
        /// </summary>
        public static DD2Scalar Divide(DD2Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new DD2Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D0D0 = bInverse * a.D0D0,
                D0D1 = bInverse * a.D0D1,
                D1D1 = bInverse * a.D1D1
            };
        }
        /// <summary>
        /// DD2Scalar quotient, using the same five partials as the DD1Scalar overload over two
        /// indices.
        /// </summary>
        public static DD2Scalar Divide(DD2Scalar a, DD2Scalar b)
        {
            double bInverse = 1 / b.Constant;

            double bInverseSq = bInverse * bInverse;
            double cDbDa = -a.Constant * bInverseSq;
            double cDbDaDb = -1 * bInverseSq;
            double cDbDaDbDa = -2 * cDbDa * bInverse;

           
            // First-order fields are assigned next; second-order ones come after the helper
            // factors exist.
            var output = new DD2Scalar(a.Constant * bInverse);

            output.D0 = bInverse * a.D0 + cDbDa * b.D0;
            output.D1 = bInverse * a.D1 + cDbDa * b.D1;


            // Index-0 helper factors, paired with a.Dj and b.Dj for each j ≥ 0.
            double outputDb0 = cDbDaDb * b.D0;
            double outputDa0 = cDbDaDb * a.D0 + cDbDaDbDa * b.D0;

            // Index-1 helper factors, used only for D1D1.
            double outputDb1 = cDbDaDb * b.D1;
            double outputDa1 = cDbDaDb * a.D1 + cDbDaDbDa * b.D1;

            
            output.D0D0 = bInverse * a.D0D0 + cDbDa * b.D0D0 + outputDb0 * a.D0 + outputDa0 * b.D0;
            // Mixed entry: g_a·a.D0D1 + g_b·b.D0D1 + g_ab·(b.D0·a.D1 + a.D0·b.D1) +
            // g_bb·b.D0·b.D1.
            output.D0D1 = bInverse * a.D0D1 + cDbDa * b.D0D1 + outputDb0 * a.D1 + outputDa0 * b.D1;
            output.D1D1 = bInverse * a.D1D1 + cDbDa * b.D1D1 + outputDb1 * a.D1 + outputDa1 * b.D1;
           
            return output;
        }
        /// <summary>
        /// DD3Scalar double over scalar, with three first-order fields and six second-order
        /// entries.
        /// </summary>
        public static DD3Scalar Divide(double a, DD3Scalar b) // a/b
        {
            double bInverse = a / (b.Constant * b.Constant);
            double bInverseDiv = 2 * a / (b.Constant * b.Constant * b.Constant);
            var output = new DD3Scalar(a / b.Constant) { D0 = -bInverse * b.D0, D1 = -bInverse * b.D1, D2 = -bInverse * b.D2 };
            // Factors 2a/b³·b.Di for i = 0, 1, 2; each is paired with b.Dj for j ≥ i.
            double outputDiv = bInverseDiv * b.D0;
            double outputDivb = bInverseDiv * b.D1;
            double outputDivc = bInverseDiv * b.D2;
            output.D0D0 = -bInverse * b.D0D0 + outputDiv * b.D0;
            output.D0D1 = -bInverse * b.D0D1 + outputDiv * b.D1;
            output.D0D2 = -bInverse * b.D0D2 + outputDiv * b.D2;
            output.D1D1 = -bInverse * b.D1D1 + outputDivb * b.D1;
            output.D1D2 = -bInverse * b.D1D2 + outputDivb * b.D2;
            output.D2D2 = -bInverse * b.D2D2 + outputDivc * b.D2;
            return output;
        }
        /// <summary>
        /// The value and all nine derivative fields are scaled by 1/b.
        /// </summary>
        public static DD3Scalar Divide(DD3Scalar a, double b) // a/b
        {
            double bInverse = 1 / b;
            return new DD3Scalar(a.Constant / b)
            {
                D0 = bInverse * a.D0,
                D1 = bInverse * a.D1,
                D2 = bInverse * a.D2,
                D0D0 = bInverse * a.D0D0,
                D0D1 = bInverse * a.D0D1,
                D0D2 = bInverse * a.D0D2,
                D1D1 = bInverse * a.D1D1,
                D1D2 = bInverse * a.D1D2,
                D2D2 = bInverse * a.D2D2
            };
        }
        /// <summary>
        /// DD3Scalar quotient. The five partials from the DD1Scalar overload feed three first-order
        /// and six second-order entries.
        /// </summary>
        public static DD3Scalar Divide(DD3Scalar a, DD3Scalar b)
        {
            double bInverse = 1 / b.Constant;

            double bInverseSq = bInverse * bInverse;
            double cDbDa = -a.Constant * bInverseSq;
            double cDbDaDb = -1 * bInverseSq;
            double cDbDaDbDa = -2 * cDbDa * bInverse;

            var output = new DD3Scalar(a.Constant * bInverse);

            output.D0 = bInverse * a.D0 + cDbDa * b.D0;
            output.D1 = bInverse * a.D1 + cDbDa * b.D1;
            output.D2 = bInverse * a.D2 + cDbDa * b.D2;

            // Helpers for index i are g_ab·b.Di and g_ab·a.Di + g_bb·b.Di; these are repeated for
            // i = 1 and 2.
            double outputDb0 = cDbDaDb * b.D0;
            double outputDa0 = cDbDaDb * a.D0 + cDbDaDbDa * b.D0;

            double outputDb1 = cDbDaDb * b.D1;
            double outputDa1 = cDbDaDb * a.D1 + cDbDaDbDa * b.D1;

            double outputDb2 = cDbDaDb * b.D2;
            double outputDa2 = cDbDaDb * a.D2 + cDbDaDbDa * b.D2;

            // Entry (i, j) adds outputDb_i·a.Dj and outputDa_i·b.Dj to g_a·a.DiDj + g_b·b.DiDj.
            // Only i ≤ j is stored, so the index-1 and index-2 rows skip earlier columns.
            output.D0D0 = bInverse * a.D0D0 + cDbDa * b.D0D0 + outputDb0 * a.D0 + outputDa0 * b.D0;
            output.D0D1 = bInverse * a.D0D1 + cDbDa * b.D0D1 + outputDb0 * a.D1 + outputDa0 * b.D1;
            output.D0D2 = bInverse * a.D0D2 + cDbDa * b.D0D2 + outputDb0 * a.D2 + outputDa0 * b.D2;
            output.D1D1 = bInverse * a.D1D1 + cDbDa * b.D1D1 + outputDb1 * a.D1 + outputDa1 * b.D1;
            output.D1D2 = bInverse * a.D1D2 + cDbDa * b.D1D2 + outputDb1 * a.D2 + outputDa1 * b.D2;
            output.D2D2 = bInverse * a.D2D2 + cDbDa * b.D2D2 + outputDb2 * a.D2 + outputDa2 * b.D2;
            return output;
        }
    }
}
