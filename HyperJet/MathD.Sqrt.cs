/*
 * Square roots for each scalar type of the library, one overload per type, all following one
 * pattern. Each overload evaluates sqrt only at a.Constant with Math.Sqrt and works out the
 * derivative of sqrt at that point. It then passes those plain doubles, together with a itself, to
 * that type's Forward, which builds the result. The D1Scalar to D12Scalar overloads pass one
 * derivative, 1/(2√x); the DD1Scalar to DD12Scalar overloads also pass the second derivative,
 * -1/(4x√x). No state is shared and no overload calls another.
 */
using System;

namespace HyperJet
{
    public static partial class MathD
    {
        /// <summary>
        /// Every D overload down to D12Scalar has this same body; only the type whose Forward is
        /// called changes.
        /// </summary>
        public static D1Scalar Sqrt(D1Scalar a)
        {
            // Only the constant part goes through Math.Sqrt; for a.Constant below 0 it returns
            // NaN, which then carries into the derivative as well.
            double value = Math.Sqrt(a.Constant);
            // d/dx √x = 1/(2√x), computed from the rounded root: for a.Constant = 4, value = 2 and
            // derivative = 1/(2·2) = 0.25. At a.Constant = 0 the double division gives positive
            // infinity instead of throwing.
            double derivative = 1d / (2d * value);
            // Forward receives the root and the slope of sqrt at the constant part, with a; what
            // it makes of a's own derivatives is left to D1Scalar.
            return D1Scalar.Forward(value, derivative, a);
        }

        public static D2Scalar Sqrt(D2Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D2Scalar.Forward(value, derivative, a);
        }

        public static D3Scalar Sqrt(D3Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D3Scalar.Forward(value, derivative, a);
        }

        public static D4Scalar Sqrt(D4Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D4Scalar.Forward(value, derivative, a);
        }

        public static D5Scalar Sqrt(D5Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D5Scalar.Forward(value, derivative, a);
        }

        public static D6Scalar Sqrt(D6Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D6Scalar.Forward(value, derivative, a);
        }

        public static D7Scalar Sqrt(D7Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D7Scalar.Forward(value, derivative, a);
        }

        public static D8Scalar Sqrt(D8Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D8Scalar.Forward(value, derivative, a);
        }

        public static D9Scalar Sqrt(D9Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D9Scalar.Forward(value, derivative, a);
        }

        public static D10Scalar Sqrt(D10Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D10Scalar.Forward(value, derivative, a);
        }

        public static D11Scalar Sqrt(D11Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D11Scalar.Forward(value, derivative, a);
        }

        public static D12Scalar Sqrt(D12Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double derivative = 1d / (2d * value);
            return D12Scalar.Forward(value, derivative, a);
        }

        /// <summary>
        /// The DD overloads, down to DD12Scalar, all share this body and add a second derivative to
        /// the D pattern.
        /// </summary>
        public static DD1Scalar Sqrt(DD1Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            // Same first derivative as in the D overloads; the next line builds the second
            // derivative from it, so this one must come first.
            double deriv = 1d / (2d * value);
            // -1/(4x√x) written as -deriv/(2x): for a.Constant = 4, deriv = 0.25 and derivderiv =
            // -0.25/8 = -0.03125 = -1/32. It divides by a.Constant rather than by value, so at 0
            // it is -∞/0, negative infinity.
            double derivderiv = -deriv / (2d * a.Constant);
            // Forward takes the value, the first and the second derivative in that order, then a.
            return DD1Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD2Scalar Sqrt(DD2Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD2Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD3Scalar Sqrt(DD3Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD3Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD4Scalar Sqrt(DD4Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD4Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD5Scalar Sqrt(DD5Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD5Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD6Scalar Sqrt(DD6Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD6Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD7Scalar Sqrt(DD7Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD7Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD8Scalar Sqrt(DD8Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD8Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD9Scalar Sqrt(DD9Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD9Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD10Scalar Sqrt(DD10Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD10Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD11Scalar Sqrt(DD11Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            return DD11Scalar.Forward(value, deriv, derivderiv, a);
        }

        public static DD12Scalar Sqrt(DD12Scalar a)
        {
            double value = Math.Sqrt(a.Constant);
            double deriv = 1d / (2d * value);
            double derivderiv = -deriv / (2d * a.Constant);
            // The last overload; any change to the formulas above has to be repeated in each of
            // the 24 bodies.
            return DD12Scalar.Forward(value, deriv, derivderiv, a);
        }
    }
}
