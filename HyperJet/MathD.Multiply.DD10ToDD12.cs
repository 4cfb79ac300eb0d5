/*
 * Multiplies values that carry second-order derivatives, for 10, 11 and 12 parameters. Each value
 * holds a constant, one first derivative per parameter (D0, D1, …) and the upper triangle of the
 * second-derivative matrix (DiDj with i <= j). Multiplying by a plain double scales every stored
 * component by that double. Multiplying two such values applies the product rule up to second
 * order: the gradient mixes both constants with both gradients, and each second-derivative entry
 * also adds the cross products of the two gradients. Every method builds a new result and only
 * reads its inputs, so the calls need no particular order.
 */
using System;
using System.Runtime.CompilerServices;

namespace HyperJet
{
    /// <summary>
    /// Math for <see cref="DD10Scalar"/>
    /// </summary>
    public static partial class MathD
    {

        #region 10 parameter derivatives

        /// <summary>
        /// Multiplies a value by a scalar
        /// </summary>
        /// <param name="a">The value to be multiplied</param>
        /// <param name="b">The scalar for the multiplication</param>
        /// <returns>The value of a*b</returns>
        public static DD10Scalar Multiply(DD10Scalar a, double b)
        {
            // Since (c*f)' = c*f' and (c*f)'' = c*f'', the same factor goes onto the constant, all
            // 10 gradient entries and all 55 second-derivative entries (10*11/2 pairs with i <=
            // j). Example: a with Constant 2, D0 0.5 and D0D0 4, times b = 3, gives Constant 6, D0
            // 1.5 and D0D0 12. If b is 0, every component becomes 0. Infinite or NaN components
            // follow IEEE rules, so infinity times 0 gives NaN.
            return new DD10Scalar(a.Constant * b)
            {
                D0 = b * a.D0,
                D1 = b * a.D1,
                D2 = b * a.D2,
                D3 = b * a.D3,
                D4 = b * a.D4,
                D5 = b * a.D5,
                D6 = b * a.D6,
                D7 = b * a.D7,
                D8 = b * a.D8,
                D9 = b * a.D9,

                D0D0 = b * a.D0D0,
                D0D1 = b * a.D0D1,
                D0D2 = b * a.D0D2,
                D0D3 = b * a.D0D3,
                D0D4 = b * a.D0D4,
                D0D5 = b * a.D0D5,
                D0D6 = b * a.D0D6,
                D0D7 = b * a.D0D7,
                D0D8 = b * a.D0D8,
                D0D9 = b * a.D0D9,

                D1D1 = b * a.D1D1,
                D1D2 = b * a.D1D2,
                D1D3 = b * a.D1D3,
                D1D4 = b * a.D1D4,
                D1D5 = b * a.D1D5,
                D1D6 = b * a.D1D6,
                D1D7 = b * a.D1D7,
                D1D8 = b * a.D1D8,
                D1D9 = b * a.D1D9,

                D2D2 = b * a.D2D2,
                D2D3 = b * a.D2D3,
                D2D4 = b * a.D2D4,
                D2D5 = b * a.D2D5,
                D2D6 = b * a.D2D6,
                D2D7 = b * a.D2D7,
                D2D8 = b * a.D2D8,
                D2D9 = b * a.D2D9,

                D3D3 = b * a.D3D3,
                D3D4 = b * a.D3D4,
                D3D5 = b * a.D3D5,
                D3D6 = b * a.D3D6,
                D3D7 = b * a.D3D7,
                D3D8 = b * a.D3D8,
                D3D9 = b * a.D3D9,

                D4D4 = b * a.D4D4,
                D4D5 = b * a.D4D5,
                D4D6 = b * a.D4D6,
                D4D7 = b * a.D4D7,
                D4D8 = b * a.D4D8,
                D4D9 = b * a.D4D9,

                D5D5 = b * a.D5D5,
                D5D6 = b * a.D5D6,
                D5D7 = b * a.D5D7,
                D5D8 = b * a.D5D8,
                D5D9 = b * a.D5D9,

                D6D6 = b * a.D6D6,
                D6D7 = b * a.D6D7,
                D6D8 = b * a.D6D8,
                D6D9 = b * a.D6D9,

                D7D7 = b * a.D7D7,
                D7D8 = b * a.D7D8,
                D7D9 = b * a.D7D9,

                D8D8 = b * a.D8D8,
                D8D9 = b * a.D8D9,

                D9D9 = b * a.D9D9,
            };
        }

        /// <summary>
        /// Multiplies a value by a second-derivative value
        /// </summary>
        /// <param name="a">The value to be multiplied</param>
        /// <param name="b">The second-derivative value for the multiplication</param>
        /// <returns>The value of a*b</returns>
        public static DD10Scalar Multiply(DD10Scalar a, DD10Scalar b)
        {
            // b's constant is the weight applied to every component of a, in both the gradient and
            // the second-derivative formulas below. a.Constant plays the mirrored role for b's
            // components.
            var bConstantCopy = b.Constant;

            // The constants multiply, and each gradient entry follows the first-order product rule
            // Di = b*a_i + a*b_i. Example: a = 3 with D0 = 1 and b = 5 with D0 = 2 stand for
            // (3+x)(5+2x) = 15 + 11x + 2x^2. So Constant = 15 and D0 = 5*1 + 3*2 = 11. The
            // second-derivative fields are not set in this initializer. Each of them is assigned
            // in the statements below before xy is returned.
            var xy =
                new DD10Scalar(a.Constant * b.Constant)
                {
                    D0 = bConstantCopy * a.D0 + a.Constant * b.D0,
                    D1 = bConstantCopy * a.D1 + a.Constant * b.D1,
                    D2 = bConstantCopy * a.D2 + a.Constant * b.D2,
                    D3 = bConstantCopy * a.D3 + a.Constant * b.D3,
                    D4 = bConstantCopy * a.D4 + a.Constant * b.D4,
                    D5 = bConstantCopy * a.D5 + a.Constant * b.D5,
                    D6 = bConstantCopy * a.D6 + a.Constant * b.D6,
                    D7 = bConstantCopy * a.D7 + a.Constant * b.D7,
                    D8 = bConstantCopy * a.D8 + a.Constant * b.D8,
                    D9 = bConstantCopy * a.D9 + a.Constant * b.D9,
                };

            // Each first derivative of both inputs is read once into a local that holds the value
            // of a.Di or b.Di. Each of these locals is used in ten of the 55 second-derivative
            // entries below: the whole of its own row plus one entry in each earlier row.
            var bD0 = b.D0;
            var aD0 = a.D0;
            var bD1 = b.D1;
            var aD1 = a.D1;
            var bD2 = b.D2;
            var aD2 = a.D2;
            var bD3 = b.D3;
            var aD3 = a.D3;
            var bD4 = b.D4;
            var aD4 = a.D4;
            var bD5 = b.D5;
            var aD5 = a.D5;
            var bD6 = b.D6;
            var aD6 = a.D6;
            var bD7 = b.D7;
            var aD7 = a.D7;
            var bD8 = b.D8;
            var aD8 = a.D8;
            // D9 is the last parameter for this size. Its locals feed the last column of every row
            // (DkD9) and the D9D9 corner.
            var bD9 = b.D9;
            var aD9 = a.D9;

            // The second-order product rule is d2(ab)/dxi dxj = b*a_ij + a*b_ij + b_i*a_j +
            // a_i*b_j. On the diagonal the last two terms are equal, so they add up to twice the
            // product. With the (3+x)(5+2x) example and zero input second derivatives, D0D0 = 0 +
            // 0 + 2*1 + 1*2 = 4, which is the second derivative of 2x^2.
            xy.D0D0 = bConstantCopy * a.D0D0 + a.Constant * b.D0D0 + bD0 * aD0 + aD0 * bD0;
            // Off the diagonal, both cross terms are needed because a_i*b_j and a_j*b_i differ in
            // general. Example: a = x0 (D0 = 1, D1 = 0) and b = x1 (D0 = 0, D1 = 1), with both
            // constants 0, give D0D1 = 0*0 + 1*1 = 1, which is d2(x0*x1)/dx0 dx1. Swapping a and b
            // moves the 1 into the other cross term, so dropping either term would give 0 in one
            // of the two cases.
            xy.D0D1 = bConstantCopy * a.D0D1 + a.Constant * b.D0D1 + bD0 * aD1 + aD0 * bD1;
            xy.D0D2 = bConstantCopy * a.D0D2 + a.Constant * b.D0D2 + bD0 * aD2 + aD0 * bD2;
            xy.D0D3 = bConstantCopy * a.D0D3 + a.Constant * b.D0D3 + bD0 * aD3 + aD0 * bD3;
            xy.D0D4 = bConstantCopy * a.D0D4 + a.Constant * b.D0D4 + bD0 * aD4 + aD0 * bD4;
            xy.D0D5 = bConstantCopy * a.D0D5 + a.Constant * b.D0D5 + bD0 * aD5 + aD0 * bD5;
            xy.D0D6 = bConstantCopy * a.D0D6 + a.Constant * b.D0D6 + bD0 * aD6 + aD0 * bD6;
            xy.D0D7 = bConstantCopy * a.D0D7 + a.Constant * b.D0D7 + bD0 * aD7 + aD0 * bD7;
            xy.D0D8 = bConstantCopy * a.D0D8 + a.Constant * b.D0D8 + bD0 * aD8 + aD0 * bD8;
            xy.D0D9 = bConstantCopy * a.D0D9 + a.Constant * b.D0D9 + bD0 * aD9 + aD0 * bD9;

            // Only entries with row index <= column index are stored, so row 1 starts at D1D1.
            // D1D0 is the same quantity as D0D1 and is not computed again. Row k holds 10 - k
            // entries, and the rows together hold 55.
            xy.D1D1 = bConstantCopy * a.D1D1 + a.Constant * b.D1D1 + bD1 * aD1 + aD1 * bD1;
            xy.D1D2 = bConstantCopy * a.D1D2 + a.Constant * b.D1D2 + bD1 * aD2 + aD1 * bD2;
            xy.D1D3 = bConstantCopy * a.D1D3 + a.Constant * b.D1D3 + bD1 * aD3 + aD1 * bD3;
            xy.D1D4 = bConstantCopy * a.D1D4 + a.Constant * b.D1D4 + bD1 * aD4 + aD1 * bD4;
            xy.D1D5 = bConstantCopy * a.D1D5 + a.Constant * b.D1D5 + bD1 * aD5 + aD1 * bD5;
            xy.D1D6 = bConstantCopy * a.D1D6 + a.Constant * b.D1D6 + bD1 * aD6 + aD1 * bD6;
            xy.D1D7 = bConstantCopy * a.D1D7 + a.Constant * b.D1D7 + bD1 * aD7 + aD1 * bD7;
            xy.D1D8 = bConstantCopy * a.D1D8 + a.Constant * b.D1D8 + bD1 * aD8 + aD1 * bD8;
            xy.D1D9 = bConstantCopy * a.D1D9 + a.Constant * b.D1D9 + bD1 * aD9 + aD1 * bD9;

            xy.D2D2 = bConstantCopy * a.D2D2 + a.Constant * b.D2D2 + bD2 * aD2 + aD2 * bD2;
            xy.D2D3 = bConstantCopy * a.D2D3 + a.Constant * b.D2D3 + bD2 * aD3 + aD2 * bD3;
            xy.D2D4 = bConstantCopy * a.D2D4 + a.Constant * b.D2D4 + bD2 * aD4 + aD2 * bD4;
            xy.D2D5 = bConstantCopy * a.D2D5 + a.Constant * b.D2D5 + bD2 * aD5 + aD2 * bD5;
            xy.D2D6 = bConstantCopy * a.D2D6 + a.Constant * b.D2D6 + bD2 * aD6 + aD2 * bD6;
            xy.D2D7 = bConstantCopy * a.D2D7 + a.Constant * b.D2D7 + bD2 * aD7 + aD2 * bD7;
            xy.D2D8 = bConstantCopy * a.D2D8 + a.Constant * b.D2D8 + bD2 * aD8 + aD2 * bD8;
            xy.D2D9 = bConstantCopy * a.D2D9 + a.Constant * b.D2D9 + bD2 * aD9 + aD2 * bD9;

            xy.D3D3 = bConstantCopy * a.D3D3 + a.Constant * b.D3D3 + bD3 * aD3 + aD3 * bD3;
            xy.D3D4 = bConstantCopy * a.D3D4 + a.Constant * b.D3D4 + bD3 * aD4 + aD3 * bD4;
            xy.D3D5 = bConstantCopy * a.D3D5 + a.Constant * b.D3D5 + bD3 * aD5 + aD3 * bD5;
            xy.D3D6 = bConstantCopy * a.D3D6 + a.Constant * b.D3D6 + bD3 * aD6 + aD3 * bD6;
            xy.D3D7 = bConstantCopy * a.D3D7 + a.Constant * b.D3D7 + bD3 * aD7 + aD3 * bD7;
            xy.D3D8 = bConstantCopy * a.D3D8 + a.Constant * b.D3D8 + bD3 * aD8 + aD3 * bD8;
            xy.D3D9 = bConstantCopy * a.D3D9 + a.Constant * b.D3D9 + bD3 * aD9 + aD3 * bD9;

            xy.D4D4 = bConstantCopy * a.D4D4 + a.Constant * b.D4D4 + bD4 * aD4 + aD4 * bD4;
            xy.D4D5 = bConstantCopy * a.D4D5 + a.Constant * b.D4D5 + bD4 * aD5 + aD4 * bD5;
            xy.D4D6 = bConstantCopy * a.D4D6 + a.Constant * b.D4D6 + bD4 * aD6 + aD4 * bD6;
            xy.D4D7 = bConstantCopy * a.D4D7 + a.Constant * b.D4D7 + bD4 * aD7 + aD4 * bD7;
            xy.D4D8 = bConstantCopy * a.D4D8 + a.Constant * b.D4D8 + bD4 * aD8 + aD4 * bD8;
            xy.D4D9 = bConstantCopy * a.D4D9 + a.Constant * b.D4D9 + bD4 * aD9 + aD4 * bD9;

            // The formula is symmetric in a and b: swapping them only regroups the four addends.
            // So Multiply(a, b) and Multiply(b, a) agree in exact arithmetic, but the
            // floating-point sums are grouped differently and can differ in the last bits.
            xy.D5D5 = bConstantCopy * a.D5D5 + a.Constant * b.D5D5 + bD5 * aD5 + aD5 * bD5;
            xy.D5D6 = bConstantCopy * a.D5D6 + a.Constant * b.D5D6 + bD5 * aD6 + aD5 * bD6;
            xy.D5D7 = bConstantCopy * a.D5D7 + a.Constant * b.D5D7 + bD5 * aD7 + aD5 * bD7;
            xy.D5D8 = bConstantCopy * a.D5D8 + a.Constant * b.D5D8 + bD5 * aD8 + aD5 * bD8;
            xy.D5D9 = bConstantCopy * a.D5D9 + a.Constant * b.D5D9 + bD5 * aD9 + aD5 * bD9;

            xy.D6D6 = bConstantCopy * a.D6D6 + a.Constant * b.D6D6 + bD6 * aD6 + aD6 * bD6;
            xy.D6D7 = bConstantCopy * a.D6D7 + a.Constant * b.D6D7 + bD6 * aD7 + aD6 * bD7;
            xy.D6D8 = bConstantCopy * a.D6D8 + a.Constant * b.D6D8 + bD6 * aD8 + aD6 * bD8;
            xy.D6D9 = bConstantCopy * a.D6D9 + a.Constant * b.D6D9 + bD6 * aD9 + aD6 * bD9;

            xy.D7D7 = bConstantCopy * a.D7D7 + a.Constant * b.D7D7 + bD7 * aD7 + aD7 * bD7;
            xy.D7D8 = bConstantCopy * a.D7D8 + a.Constant * b.D7D8 + bD7 * aD8 + aD7 * bD8;
            xy.D7D9 = bConstantCopy * a.D7D9 + a.Constant * b.D7D9 + bD7 * aD9 + aD7 * bD9;

            xy.D8D8 = bConstantCopy * a.D8D8 + a.Constant * b.D8D8 + bD8 * aD8 + aD8 * bD8;
            xy.D8D9 = bConstantCopy * a.D8D9 + a.Constant * b.D8D9 + bD8 * aD9 + aD8 * bD9;

            // This is the last stored entry. After it, every one of the 55 second-derivative
            // fields of xy holds a product-rule value.
            xy.D9D9 = bConstantCopy * a.D9D9 + a.Constant * b.D9D9 + bD9 * aD9 + aD9 * bD9;

            // The result is a separate value. Neither a nor b is assigned anywhere in this method.
            return xy;
        }

        #endregion

        #region 11 parameter derivatives

        /// <summary>
        /// Multiplies a scalar by a value
        /// </summary>
        /// <param name="a">The scalar for the multiplication</param>
        /// <param name="b">The value to be multiplied</param>
        /// <returns>The value of a*b</returns>
        public static DD11Scalar Multiply(double a, DD11Scalar b)
        {
            // This is the left-scalar form of scaling. Each of the 11 gradient entries and the 66
            // second-derivative entries (11*12/2) of b is multiplied by a. Because double
            // multiplication commutes, the result matches Multiply(b, a) below bit for bit.
            // Example: a = -1 negates every component, which gives the derivatives of -f.
            return new DD11Scalar(a * b.Constant)
            {
                D0 = a * b.D0,
                D1 = a * b.D1,
                D2 = a * b.D2,
                D3 = a * b.D3,
                D4 = a * b.D4,
                D5 = a * b.D5,
                D6 = a * b.D6,
                D7 = a * b.D7,
                D8 = a * b.D8,
                D9 = a * b.D9,
                D10 = a * b.D10,

                D0D0 = a * b.D0D0,
                D0D1 = a * b.D0D1,
                D0D2 = a * b.D0D2,
                D0D3 = a * b.D0D3,
                D0D4 = a * b.D0D4,
                D0D5 = a * b.D0D5,
                D0D6 = a * b.D0D6,
                D0D7 = a * b.D0D7,
                D0D8 = a * b.D0D8,
                D0D9 = a * b.D0D9,
                D0D10 = a * b.D0D10,

                D1D1 = a * b.D1D1,
                D1D2 = a * b.D1D2,
                D1D3 = a * b.D1D3,
                D1D4 = a * b.D1D4,
                D1D5 = a * b.D1D5,
                D1D6 = a * b.D1D6,
                D1D7 = a * b.D1D7,
                D1D8 = a * b.D1D8,
                D1D9 = a * b.D1D9,
                D1D10 = a * b.D1D10,

                D2D2 = a * b.D2D2,
                D2D3 = a * b.D2D3,
                D2D4 = a * b.D2D4,
                D2D5 = a * b.D2D5,
                D2D6 = a * b.D2D6,
                D2D7 = a * b.D2D7,
                D2D8 = a * b.D2D8,
                D2D9 = a * b.D2D9,
                D2D10 = a * b.D2D10,

                D3D3 = a * b.D3D3,
                D3D4 = a * b.D3D4,
                D3D5 = a * b.D3D5,
                D3D6 = a * b.D3D6,
                D3D7 = a * b.D3D7,
                D3D8 = a * b.D3D8,
                D3D9 = a * b.D3D9,
                D3D10 = a * b.D3D10,

                D4D4 = a * b.D4D4,
                D4D5 = a * b.D4D5,
                D4D6 = a * b.D4D6,
                D4D7 = a * b.D4D7,
                D4D8 = a * b.D4D8,
                D4D9 = a * b.D4D9,
                D4D10 = a * b.D4D10,

                D5D5 = a * b.D5D5,
                D5D6 = a * b.D5D6,
                D5D7 = a * b.D5D7,
                D5D8 = a * b.D5D8,
                D5D9 = a * b.D5D9,
                D5D10 = a * b.D5D10,

                D6D6 = a * b.D6D6,
                D6D7 = a * b.D6D7,
                D6D8 = a * b.D6D8,
                D6D9 = a * b.D6D9,
                D6D10 = a * b.D6D10,

                D7D7 = a * b.D7D7,
                D7D8 = a * b.D7D8,
                D7D9 = a * b.D7D9,
                D7D10 = a * b.D7D10,

                D8D8 = a * b.D8D8,
                D8D9 = a * b.D8D9,
                D8D10 = a * b.D8D10,

                D9D9 = a * b.D9D9,
                D9D10 = a * b.D9D10,

                D10D10 = a * b.D10D10,
            };
        }

        /// <summary>
        /// Multiplies a value by a scalar
        /// </summary>
        /// <param name="a">The value to be multiplied</param>
        /// <param name="b">The scalar for the multiplication</param>
        /// <returns>The value of a*b</returns>
        public static DD11Scalar Multiply(DD11Scalar a, double b)
        {
            // This is the same scaling with the double on the right, covering the same 1 + 11 + 66
            // components. Example: a with Constant 4, D10 0.25 and D10D10 -8, times b = 2, gives
            // Constant 8, D10 0.5 and D10D10 -16.
            return new DD11Scalar(a.Constant * b)
            {
                D0 = b * a.D0,
                D1 = b * a.D1,
                D2 = b * a.D2,
                D3 = b * a.D3,
                D4 = b * a.D4,
                D5 = b * a.D5,
                D6 = b * a.D6,
                D7 = b * a.D7,
                D8 = b * a.D8,
                D9 = b * a.D9,
                D10 = b * a.D10,

                D0D0 = b * a.D0D0,
                D0D1 = b * a.D0D1,
                D0D2 = b * a.D0D2,
                D0D3 = b * a.D0D3,
                D0D4 = b * a.D0D4,
                D0D5 = b * a.D0D5,
                D0D6 = b * a.D0D6,
                D0D7 = b * a.D0D7,
                D0D8 = b * a.D0D8,
                D0D9 = b * a.D0D9,
                D0D10 = b * a.D0D10,

                D1D1 = b * a.D1D1,
                D1D2 = b * a.D1D2,
                D1D3 = b * a.D1D3,
                D1D4 = b * a.D1D4,
                D1D5 = b * a.D1D5,
                D1D6 = b * a.D1D6,
                D1D7 = b * a.D1D7,
                D1D8 = b * a.D1D8,
                D1D9 = b * a.D1D9,
                D1D10 = b * a.D1D10,

                D2D2 = b * a.D2D2,
                D2D3 = b * a.D2D3,
                D2D4 = b * a.D2D4,
                D2D5 = b * a.D2D5,
                D2D6 = b * a.D2D6,
                D2D7 = b * a.D2D7,
                D2D8 = b * a.D2D8,
                D2D9 = b * a.D2D9,
                D2D10 = b * a.D2D10,

                D3D3 = b * a.D3D3,
                D3D4 = b * a.D3D4,
                D3D5 = b * a.D3D5,
                D3D6 = b * a.D3D6,
                D3D7 = b * a.D3D7,
                D3D8 = b * a.D3D8,
                D3D9 = b * a.D3D9,
                D3D10 = b * a.D3D10,

                D4D4 = b * a.D4D4,
                D4D5 = b * a.D4D5,
                D4D6 = b * a.D4D6,
                D4D7 = b * a.D4D7,
                D4D8 = b * a.D4D8,
                D4D9 = b * a.D4D9,
                D4D10 = b * a.D4D10,

                D5D5 = b * a.D5D5,
                D5D6 = b * a.D5D6,
                D5D7 = b * a.D5D7,
                D5D8 = b * a.D5D8,
                D5D9 = b * a.D5D9,
                D5D10 = b * a.D5D10,

                D6D6 = b * a.D6D6,
                D6D7 = b * a.D6D7,
                D6D8 = b * a.D6D8,
                D6D9 = b * a.D6D9,
                D6D10 = b * a.D6D10,

                D7D7 = b * a.D7D7,
                D7D8 = b * a.D7D8,
                D7D9 = b * a.D7D9,
                D7D10 = b * a.D7D10,

                D8D8 = b * a.D8D8,
                D8D9 = b * a.D8D9,
                D8D10 = b * a.D8D10,

                D9D9 = b * a.D9D9,
                D9D10 = b * a.D9D10,

                D10D10 = b * a.D10D10,
            };
        }

        /// <summary>
        /// Multiplies a value by a second-derivative value
        /// </summary>
        /// <param name="a">The value to be multiplied</param>
        /// <param name="b">The second-derivative value for the multiplication</param>
        /// <returns>The value of a*b</returns>
        public static DD11Scalar Multiply(DD11Scalar a, DD11Scalar b)
        {
            // As in the 10-parameter product, b's constant weights a's components and a.Constant
            // weights b's components.
            var bConstantCopy = b.Constant;

            // This is the gradient for 11 parameters, now including D10. Example on D10: a = 2
            // with D10 = 1 and b = 7 with D10 = -1 give Constant 14 and D10 = 7*1 + 2*(-1) = 5.
            // That is the slope at 0 of (2+x)(7-x) = 14 + 5x - x^2.
            var xy =
                new DD11Scalar(a.Constant * b.Constant)
                {
                    D0 = bConstantCopy * a.D0 + a.Constant * b.D0,
                    D1 = bConstantCopy * a.D1 + a.Constant * b.D1,
                    D2 = bConstantCopy * a.D2 + a.Constant * b.D2,
                    D3 = bConstantCopy * a.D3 + a.Constant * b.D3,
                    D4 = bConstantCopy * a.D4 + a.Constant * b.D4,
                    D5 = bConstantCopy * a.D5 + a.Constant * b.D5,
                    D6 = bConstantCopy * a.D6 + a.Constant * b.D6,
                    D7 = bConstantCopy * a.D7 + a.Constant * b.D7,
                    D8 = bConstantCopy * a.D8 + a.Constant * b.D8,
                    D9 = bConstantCopy * a.D9 + a.Constant * b.D9,
                    D10 = bConstantCopy * a.D10 + a.Constant * b.D10
                };

            // These are the cached first derivatives, now 11 per input. Each local is used in
            // eleven of the 66 second-derivative entries below.
            var bD0 = b.D0;
            var aD0 = a.D0;
            var bD1 = b.D1;
            var aD1 = a.D1;
            var bD2 = b.D2;
            var aD2 = a.D2;
            var bD3 = b.D3;
            var aD3 = a.D3;
            var bD4 = b.D4;
            var aD4 = a.D4;
            var bD5 = b.D5;
            var aD5 = a.D5;
            var bD6 = b.D6;
            var aD6 = a.D6;
            var bD7 = b.D7;
            var aD7 = a.D7;
            var bD8 = b.D8;
            var aD8 = a.D8;
            var bD9 = b.D9;
            var aD9 = a.D9;
            // D10 is the extra parameter at this size. Its pair of locals feeds the new last
            // column (DkD10) of each row and the D10D10 corner.
            var bD10 = b.D10;
            var aD10 = a.D10;

            // The second-derivative block uses the same four-term rule as the 10-parameter
            // product, laid out in 11 rows of 11, 10, …, 1 entries.
            xy.D0D0 = bConstantCopy * a.D0D0 + a.Constant * b.D0D0 + bD0 * aD0 + aD0 * bD0;
            xy.D0D1 = bConstantCopy * a.D0D1 + a.Constant * b.D0D1 + bD0 * aD1 + aD0 * bD1;
            xy.D0D2 = bConstantCopy * a.D0D2 + a.Constant * b.D0D2 + bD0 * aD2 + aD0 * bD2;
            xy.D0D3 = bConstantCopy * a.D0D3 + a.Constant * b.D0D3 + bD0 * aD3 + aD0 * bD3;
            xy.D0D4 = bConstantCopy * a.D0D4 + a.Constant * b.D0D4 + bD0 * aD4 + aD0 * bD4;
            xy.D0D5 = bConstantCopy * a.D0D5 + a.Constant * b.D0D5 + bD0 * aD5 + aD0 * bD5;
            xy.D0D6 = bConstantCopy * a.D0D6 + a.Constant * b.D0D6 + bD0 * aD6 + aD0 * bD6;
            xy.D0D7 = bConstantCopy * a.D0D7 + a.Constant * b.D0D7 + bD0 * aD7 + aD0 * bD7;
            xy.D0D8 = bConstantCopy * a.D0D8 + a.Constant * b.D0D8 + bD0 * aD8 + aD0 * bD8;
            xy.D0D9 = bConstantCopy * a.D0D9 + a.Constant * b.D0D9 + bD0 * aD9 + aD0 * bD9;
            // This entry is the first of the new D10 column. It pairs the cross products of D0 and
            // D10 from both inputs.
            xy.D0D10 = bConstantCopy * a.D0D10 + a.Constant * b.D0D10 + bD0 * aD10 + aD0 * bD10;

            xy.D1D1 = bConstantCopy * a.D1D1 + a.Constant * b.D1D1 + bD1 * aD1 + aD1 * bD1;
            xy.D1D2 = bConstantCopy * a.D1D2 + a.Constant * b.D1D2 + bD1 * aD2 + aD1 * bD2;
            xy.D1D3 = bConstantCopy * a.D1D3 + a.Constant * b.D1D3 + bD1 * aD3 + aD1 * bD3;
            xy.D1D4 = bConstantCopy * a.D1D4 + a.Constant * b.D1D4 + bD1 * aD4 + aD1 * bD4;
            xy.D1D5 = bConstantCopy * a.D1D5 + a.Constant * b.D1D5 + bD1 * aD5 + aD1 * bD5;
            xy.D1D6 = bConstantCopy * a.D1D6 + a.Constant * b.D1D6 + bD1 * aD6 + aD1 * bD6;
            xy.D1D7 = bConstantCopy * a.D1D7 + a.Constant * b.D1D7 + bD1 * aD7 + aD1 * bD7;
            xy.D1D8 = bConstantCopy * a.D1D8 + a.Constant * b.D1D8 + bD1 * aD8 + aD1 * bD8;
            xy.D1D9 = bConstantCopy * a.D1D9 + a.Constant * b.D1D9 + bD1 * aD9 + aD1 * bD9;
            xy.D1D10 = bConstantCopy * a.D1D10 + a.Constant * b.D1D10 + bD1 * aD10 + aD1 * bD10;

            xy.D2D2 = bConstantCopy * a.D2D2 + a.Constant * b.D2D2 + bD2 * aD2 + aD2 * bD2;
            xy.D2D3 = bConstantCopy * a.D2D3 + a.Constant * b.D2D3 + bD2 * aD3 + aD2 * bD3;
            xy.D2D4 = bConstantCopy * a.D2D4 + a.Constant * b.D2D4 + bD2 * aD4 + aD2 * bD4;
            xy.D2D5 = bConstantCopy * a.D2D5 + a.Constant * b.D2D5 + bD2 * aD5 + aD2 * bD5;
            xy.D2D6 = bConstantCopy * a.D2D6 + a.Constant * b.D2D6 + bD2 * aD6 + aD2 * bD6;
            xy.D2D7 = bConstantCopy * a.D2D7 + a.Constant * b.D2D7 + bD2 * aD7 + aD2 * bD7;
            xy.D2D8 = bConstantCopy * a.D2D8 + a.Constant * b.D2D8 + bD2 * aD8 + aD2 * bD8;
            xy.D2D9 = bConstantCopy * a.D2D9 + a.Constant * b.D2D9 + bD2 * aD9 + aD2 * bD9;
            xy.D2D10 = bConstantCopy * a.D2D10 + a.Constant * b.D2D10 + bD2 * aD10 + aD2 * bD10;

            xy.D3D3 = bConstantCopy * a.D3D3 + a.Constant * b.D3D3 + bD3 * aD3 + aD3 * bD3;
            // Here is a worked entry with nonzero second derivatives on both inputs. Take
            // a.Constant = 1, b.Constant = 3, a.D3D4 = 2, b.D3D4 = 5, aD3 = 1, aD4 = 2, bD3 = 4
            // and bD4 = -1. Then D3D4 = 3*2 + 1*5 + 4*2 + 1*(-1) = 18.
            xy.D3D4 = bConstantCopy * a.D3D4 + a.Constant * b.D3D4 + bD3 * aD4 + aD3 * bD4;
            xy.D3D5 = bConstantCopy * a.D3D5 + a.Constant * b.D3D5 + bD3 * aD5 + aD3 * bD5;
            xy.D3D6 = bConstantCopy * a.D3D6 + a.Constant * b.D3D6 + bD3 * aD6 + aD3 * bD6;
            xy.D3D7 = bConstantCopy * a.D3D7 + a.Constant * b.D3D7 + bD3 * aD7 + aD3 * bD7;
            xy.D3D8 = bConstantCopy * a.D3D8 + a.Constant * b.D3D8 + bD3 * aD8 + aD3 * bD8;
            xy.D3D9 = bConstantCopy * a.D3D9 + a.Constant * b.D3D9 + bD3 * aD9 + aD3 * bD9;
            xy.D3D10 = bConstantCopy * a.D3D10 + a.Constant * b.D3D10 + bD3 * aD10 + aD3 * bD10;

            xy.D4D4 = bConstantCopy * a.D4D4 + a.Constant * b.D4D4 + bD4 * aD4 + aD4 * bD4;
            xy.D4D5 = bConstantCopy * a.D4D5 + a.Constant * b.D4D5 + bD4 * aD5 + aD4 * bD5;
            xy.D4D6 = bConstantCopy * a.D4D6 + a.Constant * b.D4D6 + bD4 * aD6 + aD4 * bD6;
            xy.D4D7 = bConstantCopy * a.D4D7 + a.Constant * b.D4D7 + bD4 * aD7 + aD4 * bD7;
            xy.D4D8 = bConstantCopy * a.D4D8 + a.Constant * b.D4D8 + bD4 * aD8 + aD4 * bD8;
            xy.D4D9 = bConstantCopy * a.D4D9 + a.Constant * b.D4D9 + bD4 * aD9 + aD4 * bD9;
            xy.D4D10 = bConstantCopy * a.D4D10 + a.Constant * b.D4D10 + bD4 * aD10 + aD4 * bD10;

            xy.D5D5 = bConstantCopy * a.D5D5 + a.Constant * b.D5D5 + bD5 * aD5 + aD5 * bD5;
            xy.D5D6 = bConstantCopy * a.D5D6 + a.Constant * b.D5D6 + bD5 * aD6 + aD5 * bD6;
            xy.D5D7 = bConstantCopy * a.D5D7 + a.Constant * b.D5D7 + bD5 * aD7 + aD5 * bD7;
            xy.D5D8 = bConstantCopy * a.D5D8 + a.Constant * b.D5D8 + bD5 * aD8 + aD5 * bD8;
            xy.D5D9 = bConstantCopy * a.D5D9 + a.Constant * b.D5D9 + bD5 * aD9 + aD5 * bD9;
            xy.D5D10 = bConstantCopy * a.D5D10 + a.Constant * b.D5D10 + bD5 * aD10 + aD5 * bD10;

            xy.D6D6 = bConstantCopy * a.D6D6 + a.Constant * b.D6D6 + bD6 * aD6 + aD6 * bD6;
            xy.D6D7 = bConstantCopy * a.D6D7 + a.Constant * b.D6D7 + bD6 * aD7 + aD6 * bD7;
            xy.D6D8 = bConstantCopy * a.D6D8 + a.Constant * b.D6D8 + bD6 * aD8 + aD6 * bD8;
            xy.D6D9 = bConstantCopy * a.D6D9 + a.Constant * b.D6D9 + bD6 * aD9 + aD6 * bD9;
            xy.D6D10 = bConstantCopy * a.D6D10 + a.Constant * b.D6D10 + bD6 * aD10 + aD6 * bD10;

            xy.D7D7 = bConstantCopy * a.D7D7 + a.Constant * b.D7D7 + bD7 * aD7 + aD7 * bD7;
            xy.D7D8 = bConstantCopy * a.D7D8 + a.Constant * b.D7D8 + bD7 * aD8 + aD7 * bD8;
            xy.D7D9 = bConstantCopy * a.D7D9 + a.Constant * b.D7D9 + bD7 * aD9 + aD7 * bD9;
            xy.D7D10 = bConstantCopy * a.D7D10 + a.Constant * b.D7D10 + bD7 * aD10 + aD7 * bD10;

            xy.D8D8 = bConstantCopy * a.D8D8 + a.Constant * b.D8D8 + bD8 * aD8 + aD8 * bD8;
            xy.D8D9 = bConstantCopy * a.D8D9 + a.Constant * b.D8D9 + bD8 * aD9 + aD8 * bD9;
            xy.D8D10 = bConstantCopy * a.D8D10 + a.Constant * b.D8D10 + bD8 * aD10 + aD8 * bD10;

            xy.D9D9 = bConstantCopy * a.D9D9 + a.Constant * b.D9D9 + bD9 * aD9 + aD9 * bD9;
            xy.D9D10 = bConstantCopy * a.D9D10 + a.Constant * b.D9D10 + bD9 * aD10 + aD9 * bD10;

            // Continuing the (2+x)(7-x) example with zero input second derivatives, D10D10 = 0 + 0
            // + (-1)(1) + (1)(-1) = -2. That is the second derivative of -x^2.
            xy.D10D10 = bConstantCopy * a.D10D10 + a.Constant * b.D10D10 + bD10 * aD10 + aD10 * bD10;

            // At this point all 66 second-derivative fields, the 11 gradient entries and the
            // constant have been set from the inputs.
            return xy;
        }

        #endregion

        #region 12 parameter derivatives

        /// <summary>
        /// Multiplies a scalar by a value
        /// </summary>
        /// <param name="a">The scalar for the multiplication</param>
        /// <param name="b">The value to be multiplied</param>
        /// <returns>The value of a*b</returns>
        public static DD12Scalar Multiply(double a, DD12Scalar b)
        {
            // For 12 parameters, a scales the constant, 12 gradient entries and 78
            // second-derivative entries (12*13/2). Example: a = 0.5 with b.Constant 10, b.D11 4
            // and b.D0D11 -6 gives 5, 2 and -3.
            return new DD12Scalar(a * b.Constant)
            {
                D0 = a * b.D0,
                D1 = a * b.D1,
                D2 = a * b.D2,
                D3 = a * b.D3,
                D4 = a * b.D4,
                D5 = a * b.D5,
                D6 = a * b.D6,
                D7 = a * b.D7,
                D8 = a * b.D8,
                D9 = a * b.D9,
                D10 = a * b.D10,
                D11 = a * b.D11,

                D0D0 = a * b.D0D0,
                D0D1 = a * b.D0D1,
                D0D2 = a * b.D0D2,
                D0D3 = a * b.D0D3,
                D0D4 = a * b.D0D4,
                D0D5 = a * b.D0D5,
                D0D6 = a * b.D0D6,
                D0D7 = a * b.D0D7,
                D0D8 = a * b.D0D8,
                D0D9 = a * b.D0D9,
                D0D10 = a * b.D0D10,
                D0D11 = a * b.D0D11,

                D1D1 = a * b.D1D1,
                D1D2 = a * b.D1D2,
                D1D3 = a * b.D1D3,
                D1D4 = a * b.D1D4,
                D1D5 = a * b.D1D5,
                D1D6 = a * b.D1D6,
                D1D7 = a * b.D1D7,
                D1D8 = a * b.D1D8,
                D1D9 = a * b.D1D9,
                D1D10 = a * b.D1D10,
                D1D11 = a * b.D1D11,

                D2D2 = a * b.D2D2,
                D2D3 = a * b.D2D3,
                D2D4 = a * b.D2D4,
                D2D5 = a * b.D2D5,
                D2D6 = a * b.D2D6,
                D2D7 = a * b.D2D7,
                D2D8 = a * b.D2D8,
                D2D9 = a * b.D2D9,
                D2D10 = a * b.D2D10,
                D2D11 = a * b.D2D11,

                D3D3 = a * b.D3D3,
                D3D4 = a * b.D3D4,
                D3D5 = a * b.D3D5,
                D3D6 = a * b.D3D6,
                D3D7 = a * b.D3D7,
                D3D8 = a * b.D3D8,
                D3D9 = a * b.D3D9,
                D3D10 = a * b.D3D10,
                D3D11 = a * b.D3D11,

                D4D4 = a * b.D4D4,
                D4D5 = a * b.D4D5,
                D4D6 = a * b.D4D6,
                D4D7 = a * b.D4D7,
                D4D8 = a * b.D4D8,
                D4D9 = a * b.D4D9,
                D4D10 = a * b.D4D10,
                D4D11 = a * b.D4D11,

                D5D5 = a * b.D5D5,
                D5D6 = a * b.D5D6,
                D5D7 = a * b.D5D7,
                D5D8 = a * b.D5D8,
                D5D9 = a * b.D5D9,
                D5D10 = a * b.D5D10,
                D5D11 = a * b.D5D11,

                D6D6 = a * b.D6D6,
                D6D7 = a * b.D6D7,
                D6D8 = a * b.D6D8,
                D6D9 = a * b.D6D9,
                D6D10 = a * b.D6D10,
                D6D11 = a * b.D6D11,

                D7D7 = a * b.D7D7,
                D7D8 = a * b.D7D8,
                D7D9 = a * b.D7D9,
                D7D10 = a * b.D7D10,
                D7D11 = a * b.D7D11,

                D8D8 = a * b.D8D8,
                D8D9 = a * b.D8D9,
                D8D10 = a * b.D8D10,
                D8D11 = a * b.D8D11,

                D9D9 = a * b.D9D9,
                D9D10 = a * b.D9D10,
                D9D11 = a * b.D9D11,

                D10D10 = a * b.D10D10,
                D10D11 = a * b.D10D11,

                D11D11 = a * b.D11D11,
            };
        }

        /// <summary>
        /// Multiplies a value by a scalar
        /// </summary>
        /// <param name="a">The value to be multiplied</param>
        /// <param name="b">The scalar for the multiplication</param>
        /// <returns>The value of a*b</returns>
        public static DD12Scalar Multiply(DD12Scalar a, double b)
        {
            // This is the right-scalar form for 12 parameters, covering the same 91 components.
            // Because double multiplication commutes, it returns the same components as
            // Multiply(b, a) with the double on the left.
            return new DD12Scalar(a.Constant * b)
            {
                D0 = b * a.D0,
                D1 = b * a.D1,
                D2 = b * a.D2,
                D3 = b * a.D3,
                D4 = b * a.D4,
                D5 = b * a.D5,
                D6 = b * a.D6,
                D7 = b * a.D7,
                D8 = b * a.D8,
                D9 = b * a.D9,
                D10 = b * a.D10,
                D11 = b * a.D11,

                D0D0 = b * a.D0D0,
                D0D1 = b * a.D0D1,
                D0D2 = b * a.D0D2,
                D0D3 = b * a.D0D3,
                D0D4 = b * a.D0D4,
                D0D5 = b * a.D0D5,
                D0D6 = b * a.D0D6,
                D0D7 = b * a.D0D7,
                D0D8 = b * a.D0D8,
                D0D9 = b * a.D0D9,
                D0D10 = b * a.D0D10,
                D0D11 = b * a.D0D11,

                D1D1 = b * a.D1D1,
                D1D2 = b * a.D1D2,
                D1D3 = b * a.D1D3,
                D1D4 = b * a.D1D4,
                D1D5 = b * a.D1D5,
                D1D6 = b * a.D1D6,
                D1D7 = b * a.D1D7,
                D1D8 = b * a.D1D8,
                D1D9 = b * a.D1D9,
                D1D10 = b * a.D1D10,
                D1D11 = b * a.D1D11,

                D2D2 = b * a.D2D2,
                D2D3 = b * a.D2D3,
                D2D4 = b * a.D2D4,
                D2D5 = b * a.D2D5,
                D2D6 = b * a.D2D6,
                D2D7 = b * a.D2D7,
                D2D8 = b * a.D2D8,
                D2D9 = b * a.D2D9,
                D2D10 = b * a.D2D10,
                D2D11 = b * a.D2D11,

                D3D3 = b * a.D3D3,
                D3D4 = b * a.D3D4,
                D3D5 = b * a.D3D5,
                D3D6 = b * a.D3D6,
                D3D7 = b * a.D3D7,
                D3D8 = b * a.D3D8,
                D3D9 = b * a.D3D9,
                D3D10 = b * a.D3D10,
                D3D11 = b * a.D3D11,

                D4D4 = b * a.D4D4,
                D4D5 = b * a.D4D5,
                D4D6 = b * a.D4D6,
                D4D7 = b * a.D4D7,
                D4D8 = b * a.D4D8,
                D4D9 = b * a.D4D9,
                D4D10 = b * a.D4D10,
                D4D11 = b * a.D4D11,

                D5D5 = b * a.D5D5,
                D5D6 = b * a.D5D6,
                D5D7 = b * a.D5D7,
                D5D8 = b * a.D5D8,
                D5D9 = b * a.D5D9,
                D5D10 = b * a.D5D10,
                D5D11 = b * a.D5D11,

                D6D6 = b * a.D6D6,
                D6D7 = b * a.D6D7,
                D6D8 = b * a.D6D8,
                D6D9 = b * a.D6D9,
                D6D10 = b * a.D6D10,
                D6D11 = b * a.D6D11,

                D7D7 = b * a.D7D7,
                D7D8 = b * a.D7D8,
                D7D9 = b * a.D7D9,
                D7D10 = b * a.D7D10,
                D7D11 = b * a.D7D11,

                D8D8 = b * a.D8D8,
                D8D9 = b * a.D8D9,
                D8D10 = b * a.D8D10,
                D8D11 = b * a.D8D11,

                D9D9 = b * a.D9D9,
                D9D10 = b * a.D9D10,
                D9D11 = b * a.D9D11,

                D10D10 = b * a.D10D10,
                D10D11 = b * a.D10D11,

                D11D11 = b * a.D11D11,
            };
        }

        #endregion
    }
}
