/*
 * Implements the quotient rule for forward-mode derivative scalars that carry a value (Constant),
 * first partials D0, D1, … and second partials DiDj, where the code reads and writes only entries
 * with i ≤ j. Each Divide overload builds a new scalar holding a/b, with its partials derived by
 * the chain rule from the operands' own partials. Some overloads divide two scalars of the same
 * width, others divide a plain double by a scalar or a scalar by a plain double; no overload mixes
 * widths. Each method first computes shared factors from the constant parts, then the first
 * partials, then the second partials row by row with per-row factors computed once. No method
 * checks for a zero divisor, so IEEE double rules yield infinities and NaNs rather than an
 * exception.
 */
namespace HyperJet
{
    public static partial class MathD
    {
        /// <summary>
        /// Divides two eight-direction scalars. With f = a/b, the first partials are a_i/b −
        /// a·b_i/b², and the second partials are a_ij/b − a·b_ij/b² − (a_i·b_j + a_j·b_i)/b² +
        /// 2a·b_i·b_j/b³. The code groups these as recipB times a's partial, plus drecipB times b's
        /// partial, plus two cross terms. A zero b.Constant makes recipB infinite, and every output
        /// component then comes out infinite or NaN, because infinity times zero is NaN.
        /// </summary>
        public static DD8Scalar Divide(DD8Scalar a, DD8Scalar b)
        {
            // Compute the reciprocal of b
            double recipB = 1.0 / b.Constant;

            // Compute the derivative of the result with respect to b
            double recipBSquared = recipB * recipB;
            // drecipB is ∂(a/b)/∂b = −a/b², the weight on each of b's partials in the first- and
            // second-derivative lines. Example: a = 6, b = 2 gives recipB = 0.5, recipBSquared =
            // 0.25 and drecipB = −1.5.
            double drecipB = -a.Constant * recipBSquared;
            // negRecipB2 is the mixed partial ∂²(a/b)/∂a∂b = −1/b². It weights the cross products
            // of a's and b's first partials in the second-derivative rows; with b = 2 it is −0.25.
            double negRecipB2 = -1.0 * recipBSquared;

            // Compute the second derivative of the result with respect to b
            double d2recipB = -2.0 * drecipB * recipB;

            // Compute the result of the division a/b
            DD8Scalar result = new DD8Scalar(a.Constant * recipB);

            // Compute the first derivatives of the result
            result.D0 = recipB * a.D0 + drecipB * b.D0;
            // Each first partial uses only its own index and reads no other result field, so these
            // lines can run in any order.
            result.D1 = recipB * a.D1 + drecipB * b.D1;
            result.D2 = recipB * a.D2 + drecipB * b.D2;
            result.D3 = recipB * a.D3 + drecipB * b.D3;
            result.D4 = recipB * a.D4 + drecipB * b.D4;
            result.D5 = recipB * a.D5 + drecipB * b.D5;
            result.D6 = recipB * a.D6 + drecipB * b.D6;
            result.D7 = recipB * a.D7 + drecipB * b.D7;

            // Compute the second derivatives of the result
            double t00 = negRecipB2 * b.D0;
            // For row i, t_i0 = −b_i/b² multiplies a_j, and t_i1 = −a_i/b² + 2a·b_i/b³ multiplies
            // b_j. Here d2recipB = −2·drecipB·recipB = 2a/b³, which is 1.5 for a = 6, b = 2.
            // Folding the cross and curvature terms into two numbers per row lets each DiDj finish
            // with two extra multiplications. These pairs must be computed before the assignments
            // that use them.
            double t01 = negRecipB2 * a.D0 + d2recipB * b.D0;
            double t10 = negRecipB2 * b.D1;
            double t11 = negRecipB2 * a.D1 + d2recipB * b.D1;
            double t20 = negRecipB2 * b.D2;
            double t21 = negRecipB2 * a.D2 + d2recipB * b.D2;
            double t30 = negRecipB2 * b.D3;
            double t31 = negRecipB2 * a.D3 + d2recipB * b.D3;
            double t40 = negRecipB2 * b.D4;
            double t41 = negRecipB2 * a.D4 + d2recipB * b.D4;
            double t50 = negRecipB2 * b.D5;
            double t51 = negRecipB2 * a.D5 + d2recipB * b.D5;
            double t60 = negRecipB2 * b.D6;
            double t61 = negRecipB2 * a.D6 + d2recipB * b.D6;
            double t70 = negRecipB2 * b.D7;
            double t71 = negRecipB2 * a.D7 + d2recipB * b.D7;

            // Trace with a = x (Constant 6, D0 = 1) and b = y (Constant 2, D1 = 1), all other
            // parts zero. This gives t00 = 0 and t01 = −0.25, so D0D0 = 0 and D0D1 = t01·b.D1 =
            // −0.25, which matches ∂²(x/y)/∂x∂y = −1/y². The first partials come out as D0 = 0.5
            // and D1 = −1.5.
            result.D0D0 = recipB * a.D0D0 + drecipB * b.D0D0 + t00 * a.D0 + t01 * b.D0;
            result.D0D1 = recipB * a.D0D1 + drecipB * b.D0D1 + t00 * a.D1 + t01 * b.D1;
            result.D0D2 = recipB * a.D0D2 + drecipB * b.D0D2 + t00 * a.D2 + t01 * b.D2;
            result.D0D3 = recipB * a.D0D3 + drecipB * b.D0D3 + t00 * a.D3 + t01 * b.D3;
            result.D0D4 = recipB * a.D0D4 + drecipB * b.D0D4 + t00 * a.D4 + t01 * b.D4;
            result.D0D5 = recipB * a.D0D5 + drecipB * b.D0D5 + t00 * a.D5 + t01 * b.D5;
            result.D0D6 = recipB * a.D0D6 + drecipB * b.D0D6 + t00 * a.D6 + t01 * b.D6;
            result.D0D7 = recipB * a.D0D7 + drecipB * b.D0D7 + t00 * a.D7 + t01 * b.D7;

            // In the same example, t10 = −0.25 and t11 = 1.5, so D1D1 = t11·b.D1 = 1.5, which
            // equals 2x/y³ at x = 6, y = 2. Each row starts at its diagonal, so entries with j < i
            // are never written; by symmetry of second partials they equal DjDi.
            result.D1D1 = recipB * a.D1D1 + drecipB * b.D1D1 + t10 * a.D1 + t11 * b.D1;
            result.D1D2 = recipB * a.D1D2 + drecipB * b.D1D2 + t10 * a.D2 + t11 * b.D2;
            result.D1D3 = recipB * a.D1D3 + drecipB * b.D1D3 + t10 * a.D3 + t11 * b.D3;
            result.D1D4 = recipB * a.D1D4 + drecipB * b.D1D4 + t10 * a.D4 + t11 * b.D4;
            result.D1D5 = recipB * a.D1D5 + drecipB * b.D1D5 + t10 * a.D5 + t11 * b.D5;
            result.D1D6 = recipB * a.D1D6 + drecipB * b.D1D6 + t10 * a.D6 + t11 * b.D6;
            result.D1D7 = recipB * a.D1D7 + drecipB * b.D1D7 + t10 * a.D7 + t11 * b.D7;

            result.D2D2 = recipB * a.D2D2 + drecipB * b.D2D2 + t20 * a.D2 + t21 * b.D2;
            result.D2D3 = recipB * a.D2D3 + drecipB * b.D2D3 + t20 * a.D3 + t21 * b.D3;
            result.D2D4 = recipB * a.D2D4 + drecipB * b.D2D4 + t20 * a.D4 + t21 * b.D4;
            result.D2D5 = recipB * a.D2D5 + drecipB * b.D2D5 + t20 * a.D5 + t21 * b.D5;
            result.D2D6 = recipB * a.D2D6 + drecipB * b.D2D6 + t20 * a.D6 + t21 * b.D6;
            result.D2D7 = recipB * a.D2D7 + drecipB * b.D2D7 + t20 * a.D7 + t21 * b.D7;

            result.D3D3 = recipB * a.D3D3 + drecipB * b.D3D3 + t30 * a.D3 + t31 * b.D3;
            result.D3D4 = recipB * a.D3D4 + drecipB * b.D3D4 + t30 * a.D4 + t31 * b.D4;
            result.D3D5 = recipB * a.D3D5 + drecipB * b.D3D5 + t30 * a.D5 + t31 * b.D5;
            result.D3D6 = recipB * a.D3D6 + drecipB * b.D3D6 + t30 * a.D6 + t31 * b.D6;
            result.D3D7 = recipB * a.D3D7 + drecipB * b.D3D7 + t30 * a.D7 + t31 * b.D7;

            result.D4D4 = recipB * a.D4D4 + drecipB * b.D4D4 + t40 * a.D4 + t41 * b.D4;
            result.D4D5 = recipB * a.D4D5 + drecipB * b.D4D5 + t40 * a.D5 + t41 * b.D5;
            result.D4D6 = recipB * a.D4D6 + drecipB * b.D4D6 + t40 * a.D6 + t41 * b.D6;
            result.D4D7 = recipB * a.D4D7 + drecipB * b.D4D7 + t40 * a.D7 + t41 * b.D7;

            result.D5D5 = recipB * a.D5D5 + drecipB * b.D5D5 + t50 * a.D5 + t51 * b.D5;
            result.D5D6 = recipB * a.D5D6 + drecipB * b.D5D6 + t50 * a.D6 + t51 * b.D6;
            result.D5D7 = recipB * a.D5D7 + drecipB * b.D5D7 + t50 * a.D7 + t51 * b.D7;

            result.D6D6 = recipB * a.D6D6 + drecipB * b.D6D6 + t60 * a.D6 + t61 * b.D6;
            result.D6D7 = recipB * a.D6D7 + drecipB * b.D6D7 + t60 * a.D7 + t61 * b.D7;

            // The last row has only its diagonal entry, so the eight rows write 36 second partials
            // in total.
            result.D7D7 = recipB * a.D7D7 + drecipB * b.D7D7 + t70 * a.D7 + t71 * b.D7;

            // The result is a freshly constructed scalar; a and b are only read.
            return result;
        }

        /// <summary>
        /// Divides a plain double by a nine-direction scalar. Because a carries no partials, a/b
        /// depends only on b, and the chain rule reduces to f_i = d1·b_i and f_ij = d1·b_ij +
        /// d2·b_i·b_j. Here d1 and d2 are the derivatives of 1/x scaled by a, taken at x =
        /// b.Constant. Example: a = 3, b.Constant = 2 gives d1 = −0.75, d2 = 0.75 and a result
        /// value of 1.5.
        /// </summary>
        public static DD9Scalar Divide(double a, DD9Scalar b)
        {
            // Derivatives of 1/x are:
            // f'(x) = -1/x^2
            // f''(x) = 2/x^3

            // Compute the first derivative of the result
            double d1 = -a / (b.Constant * b.Constant);

            // Compute the second derivative of the result
            double d2 = (2.0 * a) / (b.Constant * b.Constant * b.Constant);

            // Compute the result
            DD9Scalar result = new DD9Scalar(a / b.Constant);

            // Compute the first derivative of the result
            result.D0 = d1 * b.D0;
            // All nine first partials scale by the same d1. A direction in which b has a zero
            // partial therefore gives a zero partial in the result, except when b.Constant is
            // zero: d1 is then infinite and 0·d1 is NaN.
            result.D1 = d1 * b.D1;
            result.D2 = d1 * b.D2;
            result.D3 = d1 * b.D3;
            result.D4 = d1 * b.D4;
            result.D5 = d1 * b.D5;
            result.D6 = d1 * b.D6;
            result.D7 = d1 * b.D7;
            result.D8 = d1 * b.D8;

            // Compute the second derivative of the result
            double td0 = d2 * b.D0;
            // td_i = d2·b_i depends only on the row index, so it is computed once per row. Each
            // second-partial line then needs only two multiplications and one addition.
            double td1 = d2 * b.D1;
            double td2 = d2 * b.D2;
            double td3 = d2 * b.D3;
            double td4 = d2 * b.D4;
            double td5 = d2 * b.D5;
            double td6 = d2 * b.D6;
            double td7 = d2 * b.D7;
            double td8 = d2 * b.D8;

            // Trace with a = 3 and b.Constant = 2, b.D0 = 1, all other parts zero. This gives td0
            // = 0.75, so D0D0 = d1·0 + 0.75·1 = 0.75, which equals the second derivative 6/x³ of
            // 3/x at x = 2.
            result.D0D0 = d1 * b.D0D0 + td0 * b.D0;
            result.D0D1 = d1 * b.D0D1 + td0 * b.D1;
            result.D0D2 = d1 * b.D0D2 + td0 * b.D2;
            result.D0D3 = d1 * b.D0D3 + td0 * b.D3;
            result.D0D4 = d1 * b.D0D4 + td0 * b.D4;
            result.D0D5 = d1 * b.D0D5 + td0 * b.D5;
            result.D0D6 = d1 * b.D0D6 + td0 * b.D6;
            result.D0D7 = d1 * b.D0D7 + td0 * b.D7;
            result.D0D8 = d1 * b.D0D8 + td0 * b.D8;

            // Each row i starts at its diagonal DiDi and runs to D8, so the nine rows write 45
            // entries. The formula is symmetric in i and j, so the upper triangle carries all the
            // information.
            result.D1D1 = d1 * b.D1D1 + td1 * b.D1;
            result.D1D2 = d1 * b.D1D2 + td1 * b.D2;
            result.D1D3 = d1 * b.D1D3 + td1 * b.D3;
            result.D1D4 = d1 * b.D1D4 + td1 * b.D4;
            result.D1D5 = d1 * b.D1D5 + td1 * b.D5;
            result.D1D6 = d1 * b.D1D6 + td1 * b.D6;
            result.D1D7 = d1 * b.D1D7 + td1 * b.D7;
            result.D1D8 = d1 * b.D1D8 + td1 * b.D8;

            result.D2D2 = d1 * b.D2D2 + td2 * b.D2;
            result.D2D3 = d1 * b.D2D3 + td2 * b.D3;
            result.D2D4 = d1 * b.D2D4 + td2 * b.D4;
            result.D2D5 = d1 * b.D2D5 + td2 * b.D5;
            result.D2D6 = d1 * b.D2D6 + td2 * b.D6;
            result.D2D7 = d1 * b.D2D7 + td2 * b.D7;
            result.D2D8 = d1 * b.D2D8 + td2 * b.D8;

            result.D3D3 = d1 * b.D3D3 + td3 * b.D3;
            result.D3D4 = d1 * b.D3D4 + td3 * b.D4;
            result.D3D5 = d1 * b.D3D5 + td3 * b.D5;
            result.D3D6 = d1 * b.D3D6 + td3 * b.D6;
            result.D3D7 = d1 * b.D3D7 + td3 * b.D7;
            result.D3D8 = d1 * b.D3D8 + td3 * b.D8;

            result.D4D4 = d1 * b.D4D4 + td4 * b.D4;
            result.D4D5 = d1 * b.D4D5 + td4 * b.D5;
            result.D4D6 = d1 * b.D4D6 + td4 * b.D6;
            result.D4D7 = d1 * b.D4D7 + td4 * b.D7;
            result.D4D8 = d1 * b.D4D8 + td4 * b.D8;

            result.D5D5 = d1 * b.D5D5 + td5 * b.D5;
            result.D5D6 = d1 * b.D5D6 + td5 * b.D6;
            result.D5D7 = d1 * b.D5D7 + td5 * b.D7;
            result.D5D8 = d1 * b.D5D8 + td5 * b.D8;

            result.D6D6 = d1 * b.D6D6 + td6 * b.D6;
            result.D6D7 = d1 * b.D6D7 + td6 * b.D7;
            result.D6D8 = d1 * b.D6D8 + td6 * b.D8;

            result.D7D7 = d1 * b.D7D7 + td7 * b.D7;
            result.D7D8 = d1 * b.D7D8 + td7 * b.D8;

            // Final row; its only entry is the diagonal.
            result.D8D8 = d1 * b.D8D8 + td8 * b.D8;

            return result;
        }

        /// <summary>
        /// Divides a nine-direction scalar by a plain double. Because b has no partials, each
        /// partial of a/b is the matching partial of a scaled by 1/b. The object initializer sets
        /// all 9 first and 45 second partials this way.
        /// </summary>
        public static DD9Scalar Divide(DD9Scalar a, double b)
        {
            // The reciprocal is computed once and reused for all 54 partial products. If b is zero
            // it is infinite, so partials of a that are zero become NaN and nonzero ones become
            // plus or minus infinity.
            double one_over_b = 1.0 / b;
            // The value part uses a true division and is correctly rounded, while the partials
            // multiply by the already rounded reciprocal. For a divisor such as 3, whose
            // reciprocal is not exact, x·one_over_b can differ in the last bit from x / b; for b =
            // 4 the two agree exactly.
            return new DD9Scalar(a.Constant / b)
            {
                D0 = one_over_b * a.D0,
                D1 = one_over_b * a.D1,
                D2 = one_over_b * a.D2,
                D3 = one_over_b * a.D3,
                D4 = one_over_b * a.D4,
                D5 = one_over_b * a.D5,
                D6 = one_over_b * a.D6,
                D7 = one_over_b * a.D7,
                D8 = one_over_b * a.D8,
                D0D0 = one_over_b * a.D0D0,
                D0D1 = one_over_b * a.D0D1,
                D0D2 = one_over_b * a.D0D2,
                D0D3 = one_over_b * a.D0D3,
                D0D4 = one_over_b * a.D0D4,
                D0D5 = one_over_b * a.D0D5,
                D0D6 = one_over_b * a.D0D6,
                D0D7 = one_over_b * a.D0D7,
                D0D8 = one_over_b * a.D0D8,
                D1D1 = one_over_b * a.D1D1,
                D1D2 = one_over_b * a.D1D2,
                D1D3 = one_over_b * a.D1D3,
                D1D4 = one_over_b * a.D1D4,
                D1D5 = one_over_b * a.D1D5,
                D1D6 = one_over_b * a.D1D6,
                D1D7 = one_over_b * a.D1D7,
                D1D8 = one_over_b * a.D1D8,
                D2D2 = one_over_b * a.D2D2,
                D2D3 = one_over_b * a.D2D3,
                D2D4 = one_over_b * a.D2D4,
                D2D5 = one_over_b * a.D2D5,
                D2D6 = one_over_b * a.D2D6,
                D2D7 = one_over_b * a.D2D7,
                D2D8 = one_over_b * a.D2D8,
                D3D3 = one_over_b * a.D3D3,
                D3D4 = one_over_b * a.D3D4,
                D3D5 = one_over_b * a.D3D5,
                D3D6 = one_over_b * a.D3D6,
                D3D7 = one_over_b * a.D3D7,
                D3D8 = one_over_b * a.D3D8,
                D4D4 = one_over_b * a.D4D4,
                D4D5 = one_over_b * a.D4D5,
                D4D6 = one_over_b * a.D4D6,
                D4D7 = one_over_b * a.D4D7,
                D4D8 = one_over_b * a.D4D8,
                D5D5 = one_over_b * a.D5D5,
                D5D6 = one_over_b * a.D5D6,
                D5D7 = one_over_b * a.D5D7,
                D5D8 = one_over_b * a.D5D8,
                D6D6 = one_over_b * a.D6D6,
                D6D7 = one_over_b * a.D6D7,
                D6D8 = one_over_b * a.D6D8,
                D7D7 = one_over_b * a.D7D7,
                D7D8 = one_over_b * a.D7D8,
                D8D8 = one_over_b * a.D8D8
            };
        }

        /// <summary>
        /// Same quotient rule as the eight-direction overload, extended to nine directions; recipB2
        /// and drecipB2 here play the roles of recipBSquared and d2recipB there. The value is
        /// a.Constant·recipB, which rounds twice (once for the reciprocal, once for the product),
        /// whereas a direct a.Constant / b.Constant rounds once.
        /// </summary>
        public static DD9Scalar Divide(DD9Scalar a, DD9Scalar b)
        {
            // Compute the reciprocal of b
            double recipB = 1.0 / b.Constant;

            // Compute the derivatives of the result with respect to b
            double recipB2 = recipB * recipB;
            // drecipB = −a/b² multiplies b's partials in both the first- and second-derivative
            // lines. Example: a = 1, b = 4 gives recipB = 0.25, recipB2 = 0.0625 and drecipB =
            // −0.0625.
            double drecipB = -a.Constant * recipB2;
            double negRecipB2 = -1.0 * recipB2;
            // drecipB2 = −2·drecipB·recipB = 2a/b³, the second derivative of a/b with respect to
            // b; with a = 1, b = 4 it is 2·0.0625·0.25 = 0.03125. It reads drecipB, so it must
            // come after that line.
            double drecipB2 = -2.0 * drecipB * recipB;

            // Compute the result of the division a/b
            DD9Scalar result = new DD9Scalar(a.Constant * recipB);

            // Compute the first derivatives of the result
            result.D0 = recipB * a.D0 + drecipB * b.D0;
            result.D1 = recipB * a.D1 + drecipB * b.D1;
            result.D2 = recipB * a.D2 + drecipB * b.D2;
            result.D3 = recipB * a.D3 + drecipB * b.D3;
            result.D4 = recipB * a.D4 + drecipB * b.D4;
            result.D5 = recipB * a.D5 + drecipB * b.D5;
            result.D6 = recipB * a.D6 + drecipB * b.D6;
            result.D7 = recipB * a.D7 + drecipB * b.D7;
            result.D8 = recipB * a.D8 + drecipB * b.D8;

            // Compute the second derivatives of the result
            double t00 = negRecipB2 * b.D0;
            // In every entry of row i, t_i0 multiplies a_j and t_i1 multiplies b_j. Together they
            // give the cross terms −(b_i·a_j + a_i·b_j)/b² and the curvature term 2a·b_i·b_j/b³.
            double t01 = negRecipB2 * a.D0 + drecipB2 * b.D0;
            double t10 = negRecipB2 * b.D1;
            double t11 = negRecipB2 * a.D1 + drecipB2 * b.D1;
            double t20 = negRecipB2 * b.D2;
            double t21 = negRecipB2 * a.D2 + drecipB2 * b.D2;
            double t30 = negRecipB2 * b.D3;
            double t31 = negRecipB2 * a.D3 + drecipB2 * b.D3;
            double t40 = negRecipB2 * b.D4;
            double t41 = negRecipB2 * a.D4 + drecipB2 * b.D4;
            double t50 = negRecipB2 * b.D5;
            double t51 = negRecipB2 * a.D5 + drecipB2 * b.D5;
            double t60 = negRecipB2 * b.D6;
            double t61 = negRecipB2 * a.D6 + drecipB2 * b.D6;
            double t70 = negRecipB2 * b.D7;
            double t71 = negRecipB2 * a.D7 + drecipB2 * b.D7;
            double t80 = negRecipB2 * b.D8;
            double t81 = negRecipB2 * a.D8 + drecipB2 * b.D8;

            // Each entry weights the second partials of a and b as in the first-derivative lines,
            // then adds the two cross terms. The t pair is chosen by the row index i, while a_j
            // and b_j come from the column index j.
            result.D0D0 = recipB * a.D0D0 + drecipB * b.D0D0 + t00 * a.D0 + t01 * b.D0;
            result.D0D1 = recipB * a.D0D1 + drecipB * b.D0D1 + t00 * a.D1 + t01 * b.D1;
            result.D0D2 = recipB * a.D0D2 + drecipB * b.D0D2 + t00 * a.D2 + t01 * b.D2;
            result.D0D3 = recipB * a.D0D3 + drecipB * b.D0D3 + t00 * a.D3 + t01 * b.D3;
            result.D0D4 = recipB * a.D0D4 + drecipB * b.D0D4 + t00 * a.D4 + t01 * b.D4;
            result.D0D5 = recipB * a.D0D5 + drecipB * b.D0D5 + t00 * a.D5 + t01 * b.D5;
            result.D0D6 = recipB * a.D0D6 + drecipB * b.D0D6 + t00 * a.D6 + t01 * b.D6;
            result.D0D7 = recipB * a.D0D7 + drecipB * b.D0D7 + t00 * a.D7 + t01 * b.D7;
            result.D0D8 = recipB * a.D0D8 + drecipB * b.D0D8 + t00 * a.D8 + t01 * b.D8;

            // Swapping i and j in this formula gives the same value, provided a's and b's second
            // partials are themselves symmetric, so writing only entries with j ≥ i loses nothing.
            result.D1D1 = recipB * a.D1D1 + drecipB * b.D1D1 + t10 * a.D1 + t11 * b.D1;
            result.D1D2 = recipB * a.D1D2 + drecipB * b.D1D2 + t10 * a.D2 + t11 * b.D2;
            result.D1D3 = recipB * a.D1D3 + drecipB * b.D1D3 + t10 * a.D3 + t11 * b.D3;
            result.D1D4 = recipB * a.D1D4 + drecipB * b.D1D4 + t10 * a.D4 + t11 * b.D4;
            result.D1D5 = recipB * a.D1D5 + drecipB * b.D1D5 + t10 * a.D5 + t11 * b.D5;
            result.D1D6 = recipB * a.D1D6 + drecipB * b.D1D6 + t10 * a.D6 + t11 * b.D6;
            result.D1D7 = recipB * a.D1D7 + drecipB * b.D1D7 + t10 * a.D7 + t11 * b.D7;
            result.D1D8 = recipB * a.D1D8 + drecipB * b.D1D8 + t10 * a.D8 + t11 * b.D8;

            result.D2D2 = recipB * a.D2D2 + drecipB * b.D2D2 + t20 * a.D2 + t21 * b.D2;
            result.D2D3 = recipB * a.D2D3 + drecipB * b.D2D3 + t20 * a.D3 + t21 * b.D3;
            result.D2D4 = recipB * a.D2D4 + drecipB * b.D2D4 + t20 * a.D4 + t21 * b.D4;
            result.D2D5 = recipB * a.D2D5 + drecipB * b.D2D5 + t20 * a.D5 + t21 * b.D5;
            result.D2D6 = recipB * a.D2D6 + drecipB * b.D2D6 + t20 * a.D6 + t21 * b.D6;
            result.D2D7 = recipB * a.D2D7 + drecipB * b.D2D7 + t20 * a.D7 + t21 * b.D7;
            result.D2D8 = recipB * a.D2D8 + drecipB * b.D2D8 + t20 * a.D8 + t21 * b.D8;

            result.D3D3 = recipB * a.D3D3 + drecipB * b.D3D3 + t30 * a.D3 + t31 * b.D3;
            result.D3D4 = recipB * a.D3D4 + drecipB * b.D3D4 + t30 * a.D4 + t31 * b.D4;
            result.D3D5 = recipB * a.D3D5 + drecipB * b.D3D5 + t30 * a.D5 + t31 * b.D5;
            result.D3D6 = recipB * a.D3D6 + drecipB * b.D3D6 + t30 * a.D6 + t31 * b.D6;
            result.D3D7 = recipB * a.D3D7 + drecipB * b.D3D7 + t30 * a.D7 + t31 * b.D7;
            result.D3D8 = recipB * a.D3D8 + drecipB * b.D3D8 + t30 * a.D8 + t31 * b.D8;

            result.D4D4 = recipB * a.D4D4 + drecipB * b.D4D4 + t40 * a.D4 + t41 * b.D4;
            result.D4D5 = recipB * a.D4D5 + drecipB * b.D4D5 + t40 * a.D5 + t41 * b.D5;
            result.D4D6 = recipB * a.D4D6 + drecipB * b.D4D6 + t40 * a.D6 + t41 * b.D6;
            result.D4D7 = recipB * a.D4D7 + drecipB * b.D4D7 + t40 * a.D7 + t41 * b.D7;
            result.D4D8 = recipB * a.D4D8 + drecipB * b.D4D8 + t40 * a.D8 + t41 * b.D8;

            result.D5D5 = recipB * a.D5D5 + drecipB * b.D5D5 + t50 * a.D5 + t51 * b.D5;
            result.D5D6 = recipB * a.D5D6 + drecipB * b.D5D6 + t50 * a.D6 + t51 * b.D6;
            result.D5D7 = recipB * a.D5D7 + drecipB * b.D5D7 + t50 * a.D7 + t51 * b.D7;
            result.D5D8 = recipB * a.D5D8 + drecipB * b.D5D8 + t50 * a.D8 + t51 * b.D8;

            result.D6D6 = recipB * a.D6D6 + drecipB * b.D6D6 + t60 * a.D6 + t61 * b.D6;
            result.D6D7 = recipB * a.D6D7 + drecipB * b.D6D7 + t60 * a.D7 + t61 * b.D7;
            result.D6D8 = recipB * a.D6D8 + drecipB * b.D6D8 + t60 * a.D8 + t61 * b.D8;

            result.D7D7 = recipB * a.D7D7 + drecipB * b.D7D7 + t70 * a.D7 + t71 * b.D7;
            result.D7D8 = recipB * a.D7D8 + drecipB * b.D7D8 + t70 * a.D8 + t71 * b.D8;

            // The ninth row has only its diagonal; rows 0 through 8 write 45 second partials in
            // total.
            result.D8D8 = recipB * a.D8D8 + drecipB * b.D8D8 + t80 * a.D8 + t81 * b.D8;

            // The constant, the 9 first partials and the 45 second partials are all assigned
            // before the result is returned.
            return result;
        }

        /// <summary>
        /// Ten-direction version of dividing a double by a scalar. Only b carries partials, so the
        /// result's partials are b's partials pushed through a/x, using d1 = −a/b² and d2 = 2a/b³.
        /// If b.Constant is zero, d1 and d2 are infinite or NaN, and any zero partial of b then
        /// yields NaN in the result.
        /// </summary>
        public static DD10Scalar Divide(double a, DD10Scalar b)
        {
            // Derivatives of 1/x are:
            // f'(x) = -1/x^2
            // f''(x) = 2/x^3

            // Compute the first derivative of the result
            double d1 = -a / (b.Constant * b.Constant);

            // Compute the second derivative of the result
            double d2 = (2.0 * a) / (b.Constant * b.Constant * b.Constant);

            // Compute the result
            DD10Scalar result = new DD10Scalar(a / b.Constant);

            // Compute the first derivative of the result
            result.D0 = d1 * b.D0;
            // Same scaling by d1 in each remaining direction, up to D9.
            result.D1 = d1 * b.D1;
            result.D2 = d1 * b.D2;
            result.D3 = d1 * b.D3;
            result.D4 = d1 * b.D4;
            result.D5 = d1 * b.D5;
            result.D6 = d1 * b.D6;
            result.D7 = d1 * b.D7;
            result.D8 = d1 * b.D8;
            result.D9 = d1 * b.D9;

            // Compute the second derivative of the result
            double td0 = d2 * b.D0;
            // Each td_i depends only on its row index and is reused across that row; for example,
            // td0 appears in all ten D0Dj lines.
            double td1 = d2 * b.D1;
            double td2 = d2 * b.D2;
            double td3 = d2 * b.D3;
            double td4 = d2 * b.D4;
            double td5 = d2 * b.D5;
            double td6 = d2 * b.D6;
            double td7 = d2 * b.D7;
            double td8 = d2 * b.D8;
            double td9 = d2 * b.D9;

            // Trace with a = 1, b.Constant = 2, b.D0 = 1 and b.D0D0 = 0. This gives d1 = −0.25 and
            // d2 = 0.25, so D0 = −0.25 and D0D0 = 0.25, which equals 2/x³ at x = 2.
            result.D0D0 = d1 * b.D0D0 + td0 * b.D0;
            result.D0D1 = d1 * b.D0D1 + td0 * b.D1;
            result.D0D2 = d1 * b.D0D2 + td0 * b.D2;
            result.D0D3 = d1 * b.D0D3 + td0 * b.D3;
            result.D0D4 = d1 * b.D0D4 + td0 * b.D4;
            result.D0D5 = d1 * b.D0D5 + td0 * b.D5;
            result.D0D6 = d1 * b.D0D6 + td0 * b.D6;
            result.D0D7 = d1 * b.D0D7 + td0 * b.D7;
            result.D0D8 = d1 * b.D0D8 + td0 * b.D8;
            result.D0D9 = d1 * b.D0D9 + td0 * b.D9;

            result.D1D1 = d1 * b.D1D1 + td1 * b.D1;
            result.D1D2 = d1 * b.D1D2 + td1 * b.D2;
            result.D1D3 = d1 * b.D1D3 + td1 * b.D3;
            result.D1D4 = d1 * b.D1D4 + td1 * b.D4;
            result.D1D5 = d1 * b.D1D5 + td1 * b.D5;
            result.D1D6 = d1 * b.D1D6 + td1 * b.D6;
            result.D1D7 = d1 * b.D1D7 + td1 * b.D7;
            result.D1D8 = d1 * b.D1D8 + td1 * b.D8;
            result.D1D9 = d1 * b.D1D9 + td1 * b.D9;

            result.D2D2 = d1 * b.D2D2 + td2 * b.D2;
            result.D2D3 = d1 * b.D2D3 + td2 * b.D3;
            result.D2D4 = d1 * b.D2D4 + td2 * b.D4;
            result.D2D5 = d1 * b.D2D5 + td2 * b.D5;
            result.D2D6 = d1 * b.D2D6 + td2 * b.D6;
            result.D2D7 = d1 * b.D2D7 + td2 * b.D7;
            result.D2D8 = d1 * b.D2D8 + td2 * b.D8;
            result.D2D9 = d1 * b.D2D9 + td2 * b.D9;

            result.D3D3 = d1 * b.D3D3 + td3 * b.D3;
            result.D3D4 = d1 * b.D3D4 + td3 * b.D4;
            result.D3D5 = d1 * b.D3D5 + td3 * b.D5;
            result.D3D6 = d1 * b.D3D6 + td3 * b.D6;
            result.D3D7 = d1 * b.D3D7 + td3 * b.D7;
            result.D3D8 = d1 * b.D3D8 + td3 * b.D8;
            result.D3D9 = d1 * b.D3D9 + td3 * b.D9;

            result.D4D4 = d1 * b.D4D4 + td4 * b.D4;
            result.D4D5 = d1 * b.D4D5 + td4 * b.D5;
            result.D4D6 = d1 * b.D4D6 + td4 * b.D6;
            result.D4D7 = d1 * b.D4D7 + td4 * b.D7;
            result.D4D8 = d1 * b.D4D8 + td4 * b.D8;
            result.D4D9 = d1 * b.D4D9 + td4 * b.D9;

            result.D5D5 = d1 * b.D5D5 + td5 * b.D5;
            result.D5D6 = d1 * b.D5D6 + td5 * b.D6;
            result.D5D7 = d1 * b.D5D7 + td5 * b.D7;
            result.D5D8 = d1 * b.D5D8 + td5 * b.D8;
            result.D5D9 = d1 * b.D5D9 + td5 * b.D9;

            result.D6D6 = d1 * b.D6D6 + td6 * b.D6;
            result.D6D7 = d1 * b.D6D7 + td6 * b.D7;
            result.D6D8 = d1 * b.D6D8 + td6 * b.D8;
            result.D6D9 = d1 * b.D6D9 + td6 * b.D9;

            result.D7D7 = d1 * b.D7D7 + td7 * b.D7;
            result.D7D8 = d1 * b.D7D8 + td7 * b.D8;
            result.D7D9 = d1 * b.D7D9 + td7 * b.D9;

            result.D8D8 = d1 * b.D8D8 + td8 * b.D8;
            result.D8D9 = d1 * b.D8D9 + td8 * b.D9;

            // Row 9 closes the triangle: ten rows write 55 second partials, each with j ≥ i.
            result.D9D9 = d1 * b.D9D9 + td9 * b.D9;

            return result;
        }

        /// <summary>
        /// Scales the value and all 10 first and 55 second partials of a by 1/b; a plain double
        /// divisor contributes no derivative terms of its own.
        /// </summary>
        public static DD10Scalar Divide(DD10Scalar a, double b)
        {
            // one_over_b is shared by all 65 partial products. A zero b makes it infinite, which
            // turns zero partials into NaN.
            double one_over_b = 1.0 / b;
            // The constant uses a.Constant / b directly rather than one_over_b. For a divisor
            // whose reciprocal is not exact, such as 3, the value can therefore differ by one
            // rounding from what scaling by one_over_b would give.
            return new DD10Scalar(a.Constant / b)
            {
                D0 = one_over_b * a.D0,
                D1 = one_over_b * a.D1,
                D2 = one_over_b * a.D2,
                D3 = one_over_b * a.D3,
                D4 = one_over_b * a.D4,
                D5 = one_over_b * a.D5,
                D6 = one_over_b * a.D6,
                D7 = one_over_b * a.D7,
                D8 = one_over_b * a.D8,
                D9 = one_over_b * a.D9,
                D0D0 = one_over_b * a.D0D0,
                D0D1 = one_over_b * a.D0D1,
                D0D2 = one_over_b * a.D0D2,
                D0D3 = one_over_b * a.D0D3,
                D0D4 = one_over_b * a.D0D4,
                D0D5 = one_over_b * a.D0D5,
                D0D6 = one_over_b * a.D0D6,
                D0D7 = one_over_b * a.D0D7,
                D0D8 = one_over_b * a.D0D8,
                D0D9 = one_over_b * a.D0D9,
                D1D1 = one_over_b * a.D1D1,
                D1D2 = one_over_b * a.D1D2,
                D1D3 = one_over_b * a.D1D3,
                D1D4 = one_over_b * a.D1D4,
                D1D5 = one_over_b * a.D1D5,
                D1D6 = one_over_b * a.D1D6,
                D1D7 = one_over_b * a.D1D7,
                D1D8 = one_over_b * a.D1D8,
                D1D9 = one_over_b * a.D1D9,
                D2D2 = one_over_b * a.D2D2,
                D2D3 = one_over_b * a.D2D3,
                D2D4 = one_over_b * a.D2D4,
                D2D5 = one_over_b * a.D2D5,
                D2D6 = one_over_b * a.D2D6,
                D2D7 = one_over_b * a.D2D7,
                D2D8 = one_over_b * a.D2D8,
                D2D9 = one_over_b * a.D2D9,
                D3D3 = one_over_b * a.D3D3,
                D3D4 = one_over_b * a.D3D4,
                D3D5 = one_over_b * a.D3D5,
                D3D6 = one_over_b * a.D3D6,
                D3D7 = one_over_b * a.D3D7,
                D3D8 = one_over_b * a.D3D8,
                D3D9 = one_over_b * a.D3D9,
                D4D4 = one_over_b * a.D4D4,
                D4D5 = one_over_b * a.D4D5,
                D4D6 = one_over_b * a.D4D6,
                D4D7 = one_over_b * a.D4D7,
                D4D8 = one_over_b * a.D4D8,
                D4D9 = one_over_b * a.D4D9,
                D5D5 = one_over_b * a.D5D5,
                D5D6 = one_over_b * a.D5D6,
                D5D7 = one_over_b * a.D5D7,
                D5D8 = one_over_b * a.D5D8,
                D5D9 = one_over_b * a.D5D9,
                D6D6 = one_over_b * a.D6D6,
                D6D7 = one_over_b * a.D6D7,
                D6D8 = one_over_b * a.D6D8,
                D6D9 = one_over_b * a.D6D9,
                D7D7 = one_over_b * a.D7D7,
                D7D8 = one_over_b * a.D7D8,
                D7D9 = one_over_b * a.D7D9,
                D8D8 = one_over_b * a.D8D8,
                D8D9 = one_over_b * a.D8D9,
                D9D9 = one_over_b * a.D9D9
            };
        }

        /// <summary>
        /// Full quotient rule for two ten-direction scalars, with the same structure as the
        /// nine-direction overload. It computes shared factors from the constants, then ten first
        /// partials, then twenty per-row factors, then 55 second partials.
        /// </summary>
        public static DD10Scalar Divide(DD10Scalar a, DD10Scalar b)
        {
            // Compute the reciprocal of b
            double recipB = 1.0 / b.Constant;

            // Compute the derivatives of the result with respect to b
            double recipB2 = recipB * recipB;
            // drecipB = −a/b², the sensitivity of a/b to b. Example: a = 6, b = 3 gives recipB ≈
            // 0.333, recipB2 ≈ 0.111 and drecipB ≈ −0.667.
            double drecipB = -a.Constant * recipB2;
            // negRecipB2 = −1/b² is ∂²(a/b)/∂a∂b and appears in every t_i0 and t_i1.
            double negRecipB2 = -1.0 * recipB2;
            // drecipB2 = 2a/b³, about 0.444 for a = 6, b = 3. It is derived from drecipB and
            // recipB, so it must follow both.
            double drecipB2 = -2.0 * drecipB * recipB;

            // Compute the result of the division a/b
            DD10Scalar result = new DD10Scalar(a.Constant * recipB);

            // Compute the first derivatives of the result
            result.D0 = recipB * a.D0 + drecipB * b.D0;
            // Each line applies f_i = a_i/b − a·b_i/b² to one direction, independently of the
            // others.
            result.D1 = recipB * a.D1 + drecipB * b.D1;
            result.D2 = recipB * a.D2 + drecipB * b.D2;
            result.D3 = recipB * a.D3 + drecipB * b.D3;
            result.D4 = recipB * a.D4 + drecipB * b.D4;
            result.D5 = recipB * a.D5 + drecipB * b.D5;
            result.D6 = recipB * a.D6 + drecipB * b.D6;
            result.D7 = recipB * a.D7 + drecipB * b.D7;
            result.D8 = recipB * a.D8 + drecipB * b.D8;
            result.D9 = recipB * a.D9 + drecipB * b.D9;

            // Compute the second derivatives of the result
            double t00 = negRecipB2 * b.D0;
            // t_i0 and t_i1 carry row i's cross and curvature contributions. They read only a's
            // and b's first partials, never the result, so they can be computed in any order
            // before the rows that use them.
            double t01 = negRecipB2 * a.D0 + drecipB2 * b.D0;
            double t10 = negRecipB2 * b.D1;
            double t11 = negRecipB2 * a.D1 + drecipB2 * b.D1;
            double t20 = negRecipB2 * b.D2;
            double t21 = negRecipB2 * a.D2 + drecipB2 * b.D2;
            double t30 = negRecipB2 * b.D3;
            double t31 = negRecipB2 * a.D3 + drecipB2 * b.D3;
            double t40 = negRecipB2 * b.D4;
            double t41 = negRecipB2 * a.D4 + drecipB2 * b.D4;
            double t50 = negRecipB2 * b.D5;
            double t51 = negRecipB2 * a.D5 + drecipB2 * b.D5;
            double t60 = negRecipB2 * b.D6;
            double t61 = negRecipB2 * a.D6 + drecipB2 * b.D6;
            double t70 = negRecipB2 * b.D7;
            double t71 = negRecipB2 * a.D7 + drecipB2 * b.D7;
            double t80 = negRecipB2 * b.D8;
            double t81 = negRecipB2 * a.D8 + drecipB2 * b.D8;
            double t90 = negRecipB2 * b.D9;
            double t91 = negRecipB2 * a.D9 + drecipB2 * b.D9;

            // Trace with a = x (Constant 6, D0 = 1) and b = y (Constant 3, D1 = 1). This gives t00
            // = 0 and t01 = negRecipB2 ≈ −0.111, so D0D1 = t01·b.D1 ≈ −0.111 = −1/y². In the same
            // trace, D1D1 = t11·b.D1 = drecipB2 ≈ 0.444 = 2x/y³.
            result.D0D0 = recipB * a.D0D0 + drecipB * b.D0D0 + t00 * a.D0 + t01 * b.D0;
            result.D0D1 = recipB * a.D0D1 + drecipB * b.D0D1 + t00 * a.D1 + t01 * b.D1;
            result.D0D2 = recipB * a.D0D2 + drecipB * b.D0D2 + t00 * a.D2 + t01 * b.D2;
            result.D0D3 = recipB * a.D0D3 + drecipB * b.D0D3 + t00 * a.D3 + t01 * b.D3;
            result.D0D4 = recipB * a.D0D4 + drecipB * b.D0D4 + t00 * a.D4 + t01 * b.D4;
            result.D0D5 = recipB * a.D0D5 + drecipB * b.D0D5 + t00 * a.D5 + t01 * b.D5;
            result.D0D6 = recipB * a.D0D6 + drecipB * b.D0D6 + t00 * a.D6 + t01 * b.D6;
            result.D0D7 = recipB * a.D0D7 + drecipB * b.D0D7 + t00 * a.D7 + t01 * b.D7;
            result.D0D8 = recipB * a.D0D8 + drecipB * b.D0D8 + t00 * a.D8 + t01 * b.D8;
            result.D0D9 = recipB * a.D0D9 + drecipB * b.D0D9 + t00 * a.D9 + t01 * b.D9;

            result.D1D1 = recipB * a.D1D1 + drecipB * b.D1D1 + t10 * a.D1 + t11 * b.D1;
            result.D1D2 = recipB * a.D1D2 + drecipB * b.D1D2 + t10 * a.D2 + t11 * b.D2;
            result.D1D3 = recipB * a.D1D3 + drecipB * b.D1D3 + t10 * a.D3 + t11 * b.D3;
            result.D1D4 = recipB * a.D1D4 + drecipB * b.D1D4 + t10 * a.D4 + t11 * b.D4;
            result.D1D5 = recipB * a.D1D5 + drecipB * b.D1D5 + t10 * a.D5 + t11 * b.D5;
            result.D1D6 = recipB * a.D1D6 + drecipB * b.D1D6 + t10 * a.D6 + t11 * b.D6;
            result.D1D7 = recipB * a.D1D7 + drecipB * b.D1D7 + t10 * a.D7 + t11 * b.D7;
            result.D1D8 = recipB * a.D1D8 + drecipB * b.D1D8 + t10 * a.D8 + t11 * b.D8;
            result.D1D9 = recipB * a.D1D9 + drecipB * b.D1D9 + t10 * a.D9 + t11 * b.D9;

            result.D2D2 = recipB * a.D2D2 + drecipB * b.D2D2 + t20 * a.D2 + t21 * b.D2;
            result.D2D3 = recipB * a.D2D3 + drecipB * b.D2D3 + t20 * a.D3 + t21 * b.D3;
            result.D2D4 = recipB * a.D2D4 + drecipB * b.D2D4 + t20 * a.D4 + t21 * b.D4;
            result.D2D5 = recipB * a.D2D5 + drecipB * b.D2D5 + t20 * a.D5 + t21 * b.D5;
            result.D2D6 = recipB * a.D2D6 + drecipB * b.D2D6 + t20 * a.D6 + t21 * b.D6;
            result.D2D7 = recipB * a.D2D7 + drecipB * b.D2D7 + t20 * a.D7 + t21 * b.D7;
            result.D2D8 = recipB * a.D2D8 + drecipB * b.D2D8 + t20 * a.D8 + t21 * b.D8;
            result.D2D9 = recipB * a.D2D9 + drecipB * b.D2D9 + t20 * a.D9 + t21 * b.D9;

            result.D3D3 = recipB * a.D3D3 + drecipB * b.D3D3 + t30 * a.D3 + t31 * b.D3;
            result.D3D4 = recipB * a.D3D4 + drecipB * b.D3D4 + t30 * a.D4 + t31 * b.D4;
            result.D3D5 = recipB * a.D3D5 + drecipB * b.D3D5 + t30 * a.D5 + t31 * b.D5;
            result.D3D6 = recipB * a.D3D6 + drecipB * b.D3D6 + t30 * a.D6 + t31 * b.D6;
            result.D3D7 = recipB * a.D3D7 + drecipB * b.D3D7 + t30 * a.D7 + t31 * b.D7;
            result.D3D8 = recipB * a.D3D8 + drecipB * b.D3D8 + t30 * a.D8 + t31 * b.D8;
            result.D3D9 = recipB * a.D3D9 + drecipB * b.D3D9 + t30 * a.D9 + t31 * b.D9;

            result.D4D4 = recipB * a.D4D4 + drecipB * b.D4D4 + t40 * a.D4 + t41 * b.D4;
            result.D4D5 = recipB * a.D4D5 + drecipB * b.D4D5 + t40 * a.D5 + t41 * b.D5;
            result.D4D6 = recipB * a.D4D6 + drecipB * b.D4D6 + t40 * a.D6 + t41 * b.D6;
            result.D4D7 = recipB * a.D4D7 + drecipB * b.D4D7 + t40 * a.D7 + t41 * b.D7;
            result.D4D8 = recipB * a.D4D8 + drecipB * b.D4D8 + t40 * a.D8 + t41 * b.D8;
            result.D4D9 = recipB * a.D4D9 + drecipB * b.D4D9 + t40 * a.D9 + t41 * b.D9;

            result.D5D5 = recipB * a.D5D5 + drecipB * b.D5D5 + t50 * a.D5 + t51 * b.D5;
            result.D5D6 = recipB * a.D5D6 + drecipB * b.D5D6 + t50 * a.D6 + t51 * b.D6;
            result.D5D7 = recipB * a.D5D7 + drecipB * b.D5D7 + t50 * a.D7 + t51 * b.D7;
            result.D5D8 = recipB * a.D5D8 + drecipB * b.D5D8 + t50 * a.D8 + t51 * b.D8;
            result.D5D9 = recipB * a.D5D9 + drecipB * b.D5D9 + t50 * a.D9 + t51 * b.D9;

            result.D6D6 = recipB * a.D6D6 + drecipB * b.D6D6 + t60 * a.D6 + t61 * b.D6;
            result.D6D7 = recipB * a.D6D7 + drecipB * b.D6D7 + t60 * a.D7 + t61 * b.D7;
            result.D6D8 = recipB * a.D6D8 + drecipB * b.D6D8 + t60 * a.D8 + t61 * b.D8;
            result.D6D9 = recipB * a.D6D9 + drecipB * b.D6D9 + t60 * a.D9 + t61 * b.D9;

            result.D7D7 = recipB * a.D7D7 + drecipB * b.D7D7 + t70 * a.D7 + t71 * b.D7;
            result.D7D8 = recipB * a.D7D8 + drecipB * b.D7D8 + t70 * a.D8 + t71 * b.D8;
            result.D7D9 = recipB * a.D7D9 + drecipB * b.D7D9 + t70 * a.D9 + t71 * b.D9;

            result.D8D8 = recipB * a.D8D8 + drecipB * b.D8D8 + t80 * a.D8 + t81 * b.D8;
            result.D8D9 = recipB * a.D8D9 + drecipB * b.D8D9 + t80 * a.D9 + t81 * b.D9;

            // The last row holds only the diagonal entry for direction 9.
            result.D9D9 = recipB * a.D9D9 + drecipB * b.D9D9 + t90 * a.D9 + t91 * b.D9;


            // If b.Constant is zero, recipB is infinite and every part of the returned scalar is
            // infinite or NaN; the method still returns normally.
            return result;
        }
    }
}
