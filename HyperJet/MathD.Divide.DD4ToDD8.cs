/*
 * Divides scalars that carry a Constant value plus single-index fields and paired DiDj fields:
 * such a scalar by a plain double, a double by such a scalar, and, for DD4Scalar through
 * DD7Scalar, one scalar by another. Each overload first works out a few derivatives of the
 * quotient at the Constant values. It then pushes them into every single-index field and every
 * paired field with the first- and second-order chain rule. Only pairs whose first index is not
 * above the second are written, so the pairs form an upper triangle. Calls share no state: each
 * reads its arguments without writing to them and returns a new value. A zero divisor is never
 * checked, so IEEE double rules give infinities or NaN rather than an exception.
 */
namespace HyperJet
{
    /// <summary>
    /// Static math
    /// </summary>
    public static partial class MathD
    {
        // Divide with DD4Scalar
        public static DD4Scalar Divide(double a, DD4Scalar b)
        {
            // For f(x) = a/x at x = b.Constant, D00 is f'(x) = -a/x². Example with a = 6 and
            // Constant = 2: D00 = -6/4 = -1.5. A zero Constant gives -infinity for nonzero a and
            // NaN for a = 0.
            double D00 = -a / (b.Constant * b.Constant);
            // D00D00 is f''(x) = 2a/x³. With a = 6 and Constant = 2 it is 12/8 = 1.5. Because a is
            // a plain number, only these two values are needed, and every output field comes from
            // b's fields alone.
            double D00D00=2d  * a / (b.Constant * b.Constant * b.Constant);

            // The Constant is the plain quotient. Each single-index field is D00 times b's
            // matching field, so b.D0 = 1 gives D0 = -1.5.
            var result = new DD4Scalar(a / b.Constant)
            { D0 = D00 * b.D0, D1 = D00 * b.D1, D2 = D00 * b.D2, D3 = D00 * b.D3 };

            // Multiplying f'' by each of b's single-index fields once lets a whole row of paired
            // fields reuse the product. tmp0 serves every pair whose first index is 0.
            double tmp0 = D00D00 * b.D0;
            double tmp1 = D00D00 * b.D1;
            double tmp2 = D00D00 * b.D2;
            double tmp3 = D00D00 * b.D3;

            // Second-order chain rule: f' times b's paired field, plus f'' times the product of
            // the two single-index fields. Continuing the example with b.D0D0 = 0 and b.D0 = 1:
            // -1.5·0 + 1.5·1 = 1.5, which is the second derivative of 6/x at x = 2.
            result.D0D0 = D00 * b.D0D0 + tmp0 * b.D0;
            result.D0D1 = D00 * b.D0D1 + tmp0 * b.D1;
            result.D0D2 = D00 * b.D0D2 + tmp0 * b.D2;
            result.D0D3 = D00 * b.D0D3 + tmp0 * b.D3;

            // Row 1 starts at the diagonal and uses tmp1. No D1D0 is written, since b.D1·b.D0
            // equals b.D0·b.D1 and D0D1 above already holds that term.
            result.D1D1 = D00 * b.D1D1 + tmp1 * b.D1;
            result.D1D2 = D00 * b.D1D2 + tmp1 * b.D2;
            result.D1D3 = D00 * b.D1D3 + tmp1 * b.D3;

            result.D2D2 = D00 * b.D2D2 + tmp2 * b.D2;
            result.D2D3 = D00 * b.D2D3 + tmp2 * b.D3;

            // The last row has only its diagonal. In total, four single-index fields and ten
            // paired fields are set.
            result.D3D3 = D00 * b.D3D3 + tmp3 * b.D3;

            return result;
        }

        /// <summary>
        /// Dividing by a plain number is linear, so every field is scaled by the same factor and no
        /// cross terms arise.
        /// </summary>
        public static DD4Scalar Divide(DD4Scalar a, double b)
        {
            // One reciprocal replaces sixteen divisions. A b of zero makes bInv infinite, and each
            // scaled field becomes infinite or NaN.
            double bInv = 1d / b;

            // Example: a.Constant = 3, a.D0 = 2 and b = 4 give Constant 0.75 and D0 = 0.25·2 =
            // 0.5. Every paired field is also multiplied by 0.25.
            return new DD4Scalar(a.Constant / b)
            {
                D0 = bInv * a.D0,
                D1 = bInv * a.D1,
                D2 = bInv * a.D2,
                D3 = bInv * a.D3,
                D0D0 = bInv * a.D0D0,
                D0D1 = bInv * a.D0D1,
                D0D2 = bInv * a.D0D2,
                D0D3 = bInv * a.D0D3,
                D1D1 = bInv * a.D1D1,
                D1D2 = bInv * a.D1D2,
                D1D3 = bInv * a.D1D3,
                D2D2 = bInv * a.D2D2,
                D2D3 = bInv * a.D2D3,
                D3D3 = bInv * a.D3D3
            };
        }

        /// <summary>
        /// Quotient f(u,v) = u/v with u = a.Constant and v = b.Constant. The partials used are f_u
        /// = 1/v, f_v = -u/v², f_uv = -1/v² and f_vv = 2u/v³. Because f_uu is zero, a's
        /// single-index fields are never multiplied by each other.
        /// </summary>
        public static DD4Scalar Divide(DD4Scalar a, DD4Scalar b)
        {
            // bInv is f_u and also the base for the other partials. Squaring it avoids a second
            // division.
            double bInv = 1d / b.Constant;
            double bInvPow2 = bInv * bInv;

            // D01 is f_v = -u/v². Example with u = 6 and v = 2: bInv = 0.5, bInvPow2 = 0.25, D01 =
            // -1.5.
            double D01 = -1d * a.Constant * bInvPow2;
            // D11 is f_uv = -1/v², here -0.25. It does not depend on a.
            double D11 = -1d * bInvPow2;
            // D21 is f_vv = 2u/v³, formed as -2·D01·bInv. Here that is -2·(-1.5)·0.5 = 1.5.
            double D21 = -2d * D01 * bInv;

            // The Constant is u times the reciprocal rather than a second division.
            var result = new DD4Scalar(a.Constant * bInv);
            // First-order rule f_u·a_i + f_v·b_i. With a.D0 = b.D0 = 1: 0.5 - 1.5 = -1, which
            // matches the derivative of (6+t)/(2+t) at t = 0.
            result.D0 = bInv * a.D0 + D01 * b.D0;
            result.D1 = bInv * a.D1 + D01 * b.D1;
            result.D2 = bInv * a.D2 + D01 * b.D2;
            result.D3 = bInv * a.D3 + D01 * b.D3;

            // For each index i, the even tmp is f_uv·b_i and multiplies a_j, and the odd tmp is
            // f_uv·a_i + f_vv·b_i and multiplies b_j. Together they give f_uv(b_i·a_j + a_i·b_j) +
            // f_vv·b_i·b_j. Each even/odd pair must refer to the same index.
            double tmp0 = D11 * b.D0;
            double tmp1 = D11 * a.D0 + D21 * b.D0;
            double tmp2 = D11 * b.D1;
            double tmp3 = D11 * a.D1 + D21 * b.D1;
            double tmp4 = D11 * b.D2;
            double tmp5 = D11 * a.D2 + D21 * b.D2;
            double tmp6 = D11 * b.D3;
            double tmp7 = D11 * a.D3 + D21 * b.D3;

            // f_u·a_ij + f_v·b_ij + cross terms. With the example values and zero paired inputs,
            // tmp0 = -0.25 and tmp1 = -0.25 + 1.5 = 1.25. So D0D0 = -0.25 + 1.25 = 1, which is
            // 8/(2+t)³ at t = 0.
            result.D0D0 = bInv * a.D0D0 + D01 * b.D0D0 + tmp0 * a.D0 + tmp1 * b.D0;
            result.D0D1 = bInv * a.D0D1 + D01 * b.D0D1 + tmp0 * a.D1 + tmp1 * b.D1;
            result.D0D2 = bInv * a.D0D2 + D01 * b.D0D2 + tmp0 * a.D2 + tmp1 * b.D2;
            result.D0D3 = bInv * a.D0D3 + D01 * b.D0D3 + tmp0 * a.D3 + tmp1 * b.D3;

            // Row 1 uses tmp2 and tmp3. In general, row i uses tmp(2i) and tmp(2i+1) for j ≥ i.
            result.D1D1 = bInv * a.D1D1 + D01 * b.D1D1 + tmp2 * a.D1 + tmp3 * b.D1;
            result.D1D2 = bInv * a.D1D2 + D01 * b.D1D2 + tmp2 * a.D2 + tmp3 * b.D2;
            result.D1D3 = bInv * a.D1D3 + D01 * b.D1D3 + tmp2 * a.D3 + tmp3 * b.D3;
                                                                        
            result.D2D2 = bInv * a.D2D2 + D01 * b.D2D2 + tmp4 * a.D2 + tmp5 * b.D2;
            result.D2D3 = bInv * a.D2D3 + D01 * b.D2D3 + tmp4 * a.D3 + tmp5 * b.D3;
                                                                        
            // This single diagonal closes the triangle: ten paired fields for four indices.
            result.D3D3 = bInv * a.D3D3 + D01 * b.D3D3 + tmp6 * a.D3 + tmp7 * b.D3;

            return result;
        }

        // Divide with DD5Scalar
        public static DD5Scalar Divide(double a, DD5Scalar b)
        {
            // Same f'(x) = -a/x² as in the four-index form. In the object initializer below, the
            // left-hand D0 names the member and the right-hand D0 is this local. Example with a =
            // 1 and Constant = 4: D0 = -1/16 = -0.0625.
            double D0 = -a / (b.Constant * b.Constant);
            // DDD is f''(x) = 2a/x³. With a = 1 and Constant = 4 it is 2/64 = 0.03125.
            double DDD = 2d * a / (b.Constant * b.Constant * b.Constant);

            // Each of the five single-index fields is the local D0 times b's field. For example,
            // b.D0 = 2 gives -0.125.
            var result = new DD5Scalar(a / b.Constant)
                { D0 = D0*b.D0, D1 = D0 * b.D1, D2 = D0 * b.D2, D3 = D0 * b.D3, D4 = D0 * b.D4 };

            // One tmp per index, including tmp4 for the fifth one. Each is reused across its row.
            double tmp0 = DDD * b.D0;
            double tmp1 = DDD * b.D1;
            double tmp2 = DDD * b.D2;
            double tmp3 = DDD * b.D3;
            double tmp4 = DDD * b.D4;

            // Example with b.D0 = 2 and b.D0D0 = 1: -0.0625·1 + 0.03125·2·2 = 0.0625, matching
            // f'(x)·x'' + f''(x)·x'² for f = 1/x.
            result.D0D0 = D0 * b.D0D0 + tmp0 * b.D0;
            result.D0D1 = D0 * b.D0D1 + tmp0 * b.D1;
            result.D0D2 = D0 * b.D0D2 + tmp0 * b.D2;
            result.D0D3 = D0 * b.D0D3 + tmp0 * b.D3;
            // The fifth index adds a column to every row. Five rows give fifteen paired fields.
            result.D0D4 = D0 * b.D0D4 + tmp0 * b.D4;

            result.D1D1 = D0 * b.D1D1 + tmp1 * b.D1;
            result.D1D2 = D0 * b.D1D2 + tmp1 * b.D2;
            result.D1D3 = D0 * b.D1D3 + tmp1 * b.D3;
            result.D1D4 = D0 * b.D1D4 + tmp1 * b.D4;

            result.D2D2 = D0 * b.D2D2 + tmp2 * b.D2;
            result.D2D3 = D0 * b.D2D3 + tmp2 * b.D3;
            result.D2D4 = D0 * b.D2D4 + tmp2 * b.D4;

            result.D3D3 = D0 * b.D3D3 + tmp3 * b.D3;
            result.D3D4 = D0 * b.D3D4 + tmp3 * b.D4;

            // The diagonal for the fifth index ends the triangle.
            result.D4D4 = D0 * b.D4D4 + tmp4 * b.D4;

            return result;
        }

        /// <summary>
        /// Pure scaling of five single-index and fifteen paired fields. A zero b is not guarded.
        /// </summary>
        public static DD5Scalar Divide(DD5Scalar a, double b)
        {
            // Example: b = 8 gives bInv = 0.125, so a.D4 = 16 becomes 2.
            double bInv = 1d / b;

            return new DD5Scalar(a.Constant / b)
            {
                D0 = bInv * a.D0,
                D1 = bInv * a.D1,
                D2 = bInv * a.D2,
                D3 = bInv * a.D3,
                D4 = bInv * a.D4,
                D0D0 = bInv * a.D0D0,
                D0D1 = bInv * a.D0D1,
                D0D2 = bInv * a.D0D2,
                D0D3 = bInv * a.D0D3,
                D0D4 = bInv * a.D0D4,
                D1D1 = bInv * a.D1D1,
                D1D2 = bInv * a.D1D2,
                D1D3 = bInv * a.D1D3,
                D1D4 = bInv * a.D1D4,
                D2D2 = bInv * a.D2D2,
                D2D3 = bInv * a.D2D3,
                D2D4 = bInv * a.D2D4,
                D3D3 = bInv * a.D3D3,
                D3D4 = bInv * a.D3D4,
                D4D4 = bInv * a.D4D4
            };
        }

        /// <summary>
        /// Same quotient partials as the four-index form. Only the number of indices and rows
        /// grows.
        /// </summary>
        public static DD5Scalar Divide(DD5Scalar a, DD5Scalar b)
        {
            double bInv = 1d / b.Constant;
            double bInvPow2 = bInv * bInv;

            // Example with u = 1 and v = 4: bInv = 0.25, bInvPow2 = 0.0625, D01 = -0.0625, D11 =
            // -0.0625, D21 = -2·(-0.0625)·0.25 = 0.03125.
            double D01 = -1d * a.Constant * bInvPow2;
            double D11 = -1d * bInvPow2;
            double D21 = -2d * D01 * bInv;

            var result = new DD5Scalar(a.Constant * bInv);
            // With a.D0 = 0 and b.D0 = 1: 0 - 0.0625 = -0.0625, the derivative of 1/(4+t).
            result.D0 = bInv * a.D0 + D01 * b.D0;
            result.D1 = bInv * a.D1 + D01 * b.D1;
            result.D2 = bInv * a.D2 + D01 * b.D2;
            result.D3 = bInv * a.D3 + D01 * b.D3;
            result.D4 = bInv * a.D4 + D01 * b.D4;

            // tmp8 and tmp9 carry the cross and f_vv terms for index 4.
            double tmp0 = D11 * b.D0;
            double tmp1 = D11 * a.D0 + D21 * b.D0;
            double tmp2 = D11 * b.D1;
            double tmp3 = D11 * a.D1 + D21 * b.D1;
            double tmp4 = D11 * b.D2;
            double tmp5 = D11 * a.D2 + D21 * b.D2;
            double tmp6 = D11 * b.D3;
            double tmp7 = D11 * a.D3 + D21 * b.D3;
            double tmp8 = D11 * b.D4;
            double tmp9 = D11 * a.D4 + D21 * b.D4;

            // Continuing the example with zero paired inputs: tmp0·a.D0 = 0 and tmp1 = 0.03125. So
            // D0D0 = 0.03125, which is 2/(4+t)³ at t = 0.
            result.D0D0 = bInv * a.D0D0 + D01 * b.D0D0 + tmp0 * a.D0 + tmp1 * b.D0;
            result.D0D1 = bInv * a.D0D1 + D01 * b.D0D1 + tmp0 * a.D1 + tmp1 * b.D1;
            result.D0D2 = bInv * a.D0D2 + D01 * b.D0D2 + tmp0 * a.D2 + tmp1 * b.D2;
            result.D0D3 = bInv * a.D0D3 + D01 * b.D0D3 + tmp0 * a.D3 + tmp1 * b.D3;
            result.D0D4 = bInv * a.D0D4 + D01 * b.D0D4 + tmp0 * a.D4 + tmp1 * b.D4;

            result.D1D1 = bInv * a.D1D1 + D01 * b.D1D1 + tmp2 * a.D1 + tmp3 * b.D1;
            result.D1D2 = bInv * a.D1D2 + D01 * b.D1D2 + tmp2 * a.D2 + tmp3 * b.D2;
            result.D1D3 = bInv * a.D1D3 + D01 * b.D1D3 + tmp2 * a.D3 + tmp3 * b.D3;
            result.D1D4 = bInv * a.D1D4 + D01 * b.D1D4 + tmp2 * a.D4 + tmp3 * b.D4;

            result.D2D2 = bInv * a.D2D2 + D01 * b.D2D2 + tmp4 * a.D2 + tmp5 * b.D2;
            result.D2D3 = bInv * a.D2D3 + D01 * b.D2D3 + tmp4 * a.D3 + tmp5 * b.D3;
            result.D2D4 = bInv * a.D2D4 + D01 * b.D2D4 + tmp4 * a.D4 + tmp5 * b.D4;

            result.D3D3 = bInv * a.D3D3 + D01 * b.D3D3 + tmp6 * a.D3 + tmp7 * b.D3;
            result.D3D4 = bInv * a.D3D4 + D01 * b.D3D4 + tmp6 * a.D4 + tmp7 * b.D4;

            // Row 4 has only its diagonal and uses tmp8 and tmp9.
            result.D4D4 = bInv * a.D4D4 + D01 * b.D4D4 + tmp8 * a.D4 + tmp9 * b.D4;

            return result;
        }

        // Divide with DD6Scalar
        public static DD6Scalar Divide(double a, DD6Scalar b)
        {
            // f'(x) for a/x at b.Constant. Example with a = 2 and Constant = -1: D0 = -2/1 = -2.
            double D0 = -a / (b.Constant * b.Constant);
            // f''(x) = 2a/x³. With a = 2 and Constant = -1 the cube is -1, so DDD = -4.
            double DDD = 2d * a / (b.Constant * b.Constant * b.Constant);

            // The Constant is 2/(-1) = -2. The six single-index fields are scaled by the local D0.
            DD6Scalar result = new DD6Scalar(a / b.Constant)
                { D0 = D0 * b.D0, D1 = D0 * b.D1, D2 = D0 * b.D2, D3 = D0 * b.D3, D4 = D0 * b.D4, D5 = D0 * b.D5 };

            // Six row factors, one per index, each f'' times b's field.
            var tmp0 = DDD * b.D0;
            var tmp1 = DDD * b.D1;
            var tmp2 = DDD * b.D2;
            var tmp3 = DDD * b.D3;
            var tmp4 = DDD * b.D4;
            var tmp5 = DDD * b.D5;

            // Example with b.D0 = 1 and b.D0D0 = 0: D0D0 = -4·1 = -4, the second derivative of 2/x
            // at x = -1.
            result.D0D0 = D0 * b.D0D0 + tmp0 * b.D0;
            result.D0D1 = D0 * b.D0D1 + tmp0 * b.D1;
            result.D0D2 = D0 * b.D0D2 + tmp0 * b.D2;
            result.D0D3 = D0 * b.D0D3 + tmp0 * b.D3;
            result.D0D4 = D0 * b.D0D4 + tmp0 * b.D4;
            result.D0D5 = D0 * b.D0D5 + tmp0 * b.D5;

            result.D1D1 = D0 * b.D1D1 + tmp1 * b.D1;
            result.D1D2 = D0 * b.D1D2 + tmp1 * b.D2;
            result.D1D3 = D0 * b.D1D3 + tmp1 * b.D3;
            result.D1D4 = D0 * b.D1D4 + tmp1 * b.D4;
            result.D1D5 = D0 * b.D1D5 + tmp1 * b.D5;

            result.D2D2 = D0 * b.D2D2 + tmp2 * b.D2;
            result.D2D3 = D0 * b.D2D3 + tmp2 * b.D3;
            result.D2D4 = D0 * b.D2D4 + tmp2 * b.D4;
            result.D2D5 = D0 * b.D2D5 + tmp2 * b.D5;

            result.D3D3 = D0 * b.D3D3 + tmp3 * b.D3;
            result.D3D4 = D0 * b.D3D4 + tmp3 * b.D4;
            result.D3D5 = D0 * b.D3D5 + tmp3 * b.D5;

            result.D4D4 = D0 * b.D4D4 + tmp4 * b.D4;
            result.D4D5 = D0 * b.D4D5 + tmp4 * b.D5;

            // The sixth diagonal ends the triangle: twenty-one paired fields in total.
            result.D5D5 = D0 * b.D5D5 + tmp5 * b.D5;

            return result;
        }

        /// <summary>
        /// Twenty-seven fields scaled by one factor, with no cross terms.
        /// </summary>
        public static DD6Scalar Divide(DD6Scalar a, double b)
        {
            // A negative b flips the sign of every field.
            double bInv = 1d / b;

            return new DD6Scalar(a.Constant / b)
            {
                D0 = bInv * a.D0,
                D1 = bInv * a.D1,
                D2 = bInv * a.D2,
                D3 = bInv * a.D3,
                D4 = bInv * a.D4,
                D5 = bInv * a.D5,
                D0D0 = bInv * a.D0D0,
                D0D1 = bInv * a.D0D1,
                D0D2 = bInv * a.D0D2,
                D0D3 = bInv * a.D0D3,
                D0D4 = bInv * a.D0D4,
                D0D5 = bInv * a.D0D5,
                D1D1 = bInv * a.D1D1,
                D1D2 = bInv * a.D1D2,
                D1D3 = bInv * a.D1D3,
                D1D4 = bInv * a.D1D4,
                D1D5 = bInv * a.D1D5,
                D2D2 = bInv * a.D2D2,
                D2D3 = bInv * a.D2D3,
                D2D4 = bInv * a.D2D4,
                D2D5 = bInv * a.D2D5,
                D3D3 = bInv * a.D3D3,
                D3D4 = bInv * a.D3D4,
                D3D5 = bInv * a.D3D5,
                D4D4 = bInv * a.D4D4,
                D4D5 = bInv * a.D4D5,
                D5D5 = bInv * a.D5D5
            };
        }

        /// <summary>
        /// Same quotient partials, computed once and used by all twelve tmp values.
        /// </summary>
        public static DD6Scalar Divide(DD6Scalar a, DD6Scalar b)
        {
            double bInv = 1d / b.Constant;
            double bInvPow2 = bInv * bInv;

            // Example with u = -3 and v = 1: bInv = 1, D01 = 3, D11 = -1, and D21 = -2·3·1 = -6.
            double D01 = -1d * a.Constant * bInvPow2;
            double D11 = -1d * bInvPow2;
            double D21 = -2d * D01 * bInv;

            var result = new DD6Scalar(a.Constant * bInv);
            // With a.D0 = 1 and b.D0 = 0: D0 = 1, since b's field does not move at index 0.
            result.D0 = bInv * a.D0 + D01 * b.D0;
            result.D1 = bInv * a.D1 + D01 * b.D1;
            result.D2 = bInv * a.D2 + D01 * b.D2;
            result.D3 = bInv * a.D3 + D01 * b.D3;
            result.D4 = bInv * a.D4 + D01 * b.D4;
            result.D5 = bInv * a.D5 + D01 * b.D5;

            // Even/odd tmp pairs for indices 0 through 5. tmp10 and tmp11 belong to the sixth
            // index.
            var tmp0 = D11 * b.D0;
            var tmp1 = D11 * a.D0 + D21 * b.D0;
            var tmp2 = D11 * b.D1;
            var tmp3 = D11 * a.D1 + D21 * b.D1;
            var tmp4 = D11 * b.D2;
            var tmp5 = D11 * a.D2 + D21 * b.D2;
            var tmp6 = D11 * b.D3;
            var tmp7 = D11 * a.D3 + D21 * b.D3;
            var tmp8 = D11 * b.D4;
            var tmp9 = D11 * a.D4 + D21 * b.D4;
            var tmp10 = D11 * b.D5;
            var tmp11 = D11 * a.D5 + D21 * b.D5;

            // With b.D0 = 0, tmp0 is 0 and tmp1 is D11·a.D0 = -1. So D0D0 is just bInv·a.D0D0
            // whenever b.D0D0 is also 0.
            result.D0D0 = bInv * a.D0D0 + D01 * b.D0D0 + tmp0 * a.D0 + tmp1 * b.D0;
            result.D0D1 = bInv * a.D0D1 + D01 * b.D0D1 + tmp0 * a.D1 + tmp1 * b.D1;
            result.D0D2 = bInv * a.D0D2 + D01 * b.D0D2 + tmp0 * a.D2 + tmp1 * b.D2;
            result.D0D3 = bInv * a.D0D3 + D01 * b.D0D3 + tmp0 * a.D3 + tmp1 * b.D3;
            result.D0D4 = bInv * a.D0D4 + D01 * b.D0D4 + tmp0 * a.D4 + tmp1 * b.D4;
            result.D0D5 = bInv * a.D0D5 + D01 * b.D0D5 + tmp0 * a.D5 + tmp1 * b.D5;

            result.D1D1 = bInv * a.D1D1 + D01 * b.D1D1 + tmp2 * a.D1 + tmp3 * b.D1;
            result.D1D2 = bInv * a.D1D2 + D01 * b.D1D2 + tmp2 * a.D2 + tmp3 * b.D2;
            result.D1D3 = bInv * a.D1D3 + D01 * b.D1D3 + tmp2 * a.D3 + tmp3 * b.D3;
            result.D1D4 = bInv * a.D1D4 + D01 * b.D1D4 + tmp2 * a.D4 + tmp3 * b.D4;
            result.D1D5 = bInv * a.D1D5 + D01 * b.D1D5 + tmp2 * a.D5 + tmp3 * b.D5;

            result.D2D2 = bInv * a.D2D2 + D01 * b.D2D2 + tmp4 * a.D2 + tmp5 * b.D2;
            result.D2D3 = bInv * a.D2D3 + D01 * b.D2D3 + tmp4 * a.D3 + tmp5 * b.D3;
            result.D2D4 = bInv * a.D2D4 + D01 * b.D2D4 + tmp4 * a.D4 + tmp5 * b.D4;
            result.D2D5 = bInv * a.D2D5 + D01 * b.D2D5 + tmp4 * a.D5 + tmp5 * b.D5;

            result.D3D3 = bInv * a.D3D3 + D01 * b.D3D3 + tmp6 * a.D3 + tmp7 * b.D3;
            result.D3D4 = bInv * a.D3D4 + D01 * b.D3D4 + tmp6 * a.D4 + tmp7 * b.D4;
            result.D3D5 = bInv * a.D3D5 + D01 * b.D3D5 + tmp6 * a.D5 + tmp7 * b.D5;

            result.D4D4 = bInv * a.D4D4 + D01 * b.D4D4 + tmp8 * a.D4 + tmp9 * b.D4;
            result.D4D5 = bInv * a.D4D5 + D01 * b.D4D5 + tmp8 * a.D5 + tmp9 * b.D5;

            // The last diagonal uses tmp10 and tmp11.
            result.D5D5 = bInv * a.D5D5 + D01 * b.D5D5 + tmp10 * a.D5 + tmp11 * b.D5;

            return result;
        }

        // Divide with DD7Scalar
        public static DD7Scalar Divide(double a, DD7Scalar b)
        {
            // f'(x) at x = b.Constant. Example with a = 3 and Constant = 3: D0 = -3/9 ≈ -0.333.
            double D0 = -a / (b.Constant * b.Constant);
            // f''(x) = 6/27 ≈ 0.222 for the same numbers.
            double DDD = 2d * a / (b.Constant * b.Constant * b.Constant);

            // The Constant is 1 here. The seven single-index fields are scaled by the local D0.
            DD7Scalar result = new DD7Scalar(a / b.Constant)
                { D0 = D0 * b.D0, D1 = D0 * b.D1, D2 = D0 * b.D2, D3 = D0 * b.D3, D4 = D0 * b.D4, D5 = D0 * b.D5, D6 = D0 * b.D6 };

            // One f''-times-field product per index, seven in total.
            var tmp0 = DDD * b.D0;
            var tmp1 = DDD * b.D1;
            var tmp2 = DDD * b.D2;
            var tmp3 = DDD * b.D3;
            var tmp4 = DDD * b.D4;
            var tmp5 = DDD * b.D5;
            var tmp6 = DDD * b.D6;

            // Row 0 runs over seven columns, so it has the most entries. Each later row has one
            // fewer.
            result.D0D0 = D0 * b.D0D0 + tmp0 * b.D0;
            result.D0D1 = D0 * b.D0D1 + tmp0 * b.D1;
            result.D0D2 = D0 * b.D0D2 + tmp0 * b.D2;
            result.D0D3 = D0 * b.D0D3 + tmp0 * b.D3;
            result.D0D4 = D0 * b.D0D4 + tmp0 * b.D4;
            result.D0D5 = D0 * b.D0D5 + tmp0 * b.D5;
            result.D0D6 = D0 * b.D0D6 + tmp0 * b.D6;

            result.D1D1 = D0 * b.D1D1 + tmp1 * b.D1;
            result.D1D2 = D0 * b.D1D2 + tmp1 * b.D2;
            result.D1D3 = D0 * b.D1D3 + tmp1 * b.D3;
            result.D1D4 = D0 * b.D1D4 + tmp1 * b.D4;
            result.D1D5 = D0 * b.D1D5 + tmp1 * b.D5;
            result.D1D6 = D0 * b.D1D6 + tmp1 * b.D6;

            result.D2D2 = D0 * b.D2D2 + tmp2 * b.D2;
            result.D2D3 = D0 * b.D2D3 + tmp2 * b.D3;
            result.D2D4 = D0 * b.D2D4 + tmp2 * b.D4;
            result.D2D5 = D0 * b.D2D5 + tmp2 * b.D5;
            result.D2D6 = D0 * b.D2D6 + tmp2 * b.D6;

            result.D3D3 = D0 * b.D3D3 + tmp3 * b.D3;
            result.D3D4 = D0 * b.D3D4 + tmp3 * b.D4;
            result.D3D5 = D0 * b.D3D5 + tmp3 * b.D5;
            result.D3D6 = D0 * b.D3D6 + tmp3 * b.D6;

            result.D4D4 = D0 * b.D4D4 + tmp4 * b.D4;
            result.D4D5 = D0 * b.D4D5 + tmp4 * b.D5;
            result.D4D6 = D0 * b.D4D6 + tmp4 * b.D6;

            result.D5D5 = D0 * b.D5D5 + tmp5 * b.D5;
            result.D5D6 = D0 * b.D5D6 + tmp5 * b.D6;

            // The seventh diagonal ends the triangle: twenty-eight paired fields.
            result.D6D6 = D0 * b.D6D6 + tmp6 * b.D6;

            return result;
        }

        /// <summary>
        /// Linear scaling of thirty-five fields.
        /// </summary>
        public static DD7Scalar Divide(DD7Scalar a, double b)
        {
            // The same reciprocal is applied to every field except the Constant, which divides
            // directly.
            double bInv = 1d / b;

            return new DD7Scalar(a.Constant / b)
            {
                D0 = bInv * a.D0,
                D1 = bInv * a.D1,
                D2 = bInv * a.D2,
                D3 = bInv * a.D3,
                D4 = bInv * a.D4,
                D5 = bInv * a.D5,
                D6 = bInv * a.D6,
                D0D0 = bInv * a.D0D0,
                D0D1 = bInv * a.D0D1,
                D0D2 = bInv * a.D0D2,
                D0D3 = bInv * a.D0D3,
                D0D4 = bInv * a.D0D4,
                D0D5 = bInv * a.D0D5,
                D0D6 = bInv * a.D0D6,
                D1D1 = bInv * a.D1D1,
                D1D2 = bInv * a.D1D2,
                D1D3 = bInv * a.D1D3,
                D1D4 = bInv * a.D1D4,
                D1D5 = bInv * a.D1D5,
                D1D6 = bInv * a.D1D6,
                D2D2 = bInv * a.D2D2,
                D2D3 = bInv * a.D2D3,
                D2D4 = bInv * a.D2D4,
                D2D5 = bInv * a.D2D5,
                D2D6 = bInv * a.D2D6,
                D3D3 = bInv * a.D3D3,
                D3D4 = bInv * a.D3D4,
                D3D5 = bInv * a.D3D5,
                D3D6 = bInv * a.D3D6,
                D4D4 = bInv * a.D4D4,
                D4D5 = bInv * a.D4D5,
                D4D6 = bInv * a.D4D6,
                D5D5 = bInv * a.D5D5,
                D5D6 = bInv * a.D5D6,
                D6D6 = bInv * a.D6D6
            };
        }

        /// <summary>
        /// Same quotient partials. The seven indices need fourteen tmp values.
        /// </summary>
        public static DD7Scalar Divide(DD7Scalar a, DD7Scalar b)
        {
            double bInv = 1d / b.Constant;
            double bInvPow2 = bInv * bInv;

            // Example with u = 2 and v = 2: bInv = 0.5, bInvPow2 = 0.25, D01 = -0.5, D11 = -0.25,
            // D21 = -2·(-0.5)·0.5 = 0.5.
            double D01 = -1d * a.Constant * bInvPow2;
            double D11 = -1d * bInvPow2;
            double D21 = -2d * D01 * bInv;

            var result = new DD7Scalar(a.Constant * bInv);
            // With a.D0 = b.D0 = 1: 0.5 - 0.5 = 0, as expected for (2+t)/(2+t) = 1.
            result.D0 = bInv * a.D0 + D01 * b.D0;
            result.D1 = bInv * a.D1 + D01 * b.D1;
            result.D2 = bInv * a.D2 + D01 * b.D2;
            result.D3 = bInv * a.D3 + D01 * b.D3;
            result.D4 = bInv * a.D4 + D01 * b.D4;
            result.D5 = bInv * a.D5 + D01 * b.D5;
            result.D6 = bInv * a.D6 + D01 * b.D6;

            // For index 0 with the example values: tmp0 = -0.25 and tmp1 = -0.25 + 0.5 = 0.25.
            var tmp0 = D11 * b.D0;
            var tmp1 = D11 * a.D0 + D21 * b.D0;
            var tmp2 = D11 * b.D1;
            var tmp3 = D11 * a.D1 + D21 * b.D1;
            var tmp4 = D11 * b.D2;
            var tmp5 = D11 * a.D2 + D21 * b.D2;
            var tmp6 = D11 * b.D3;
            var tmp7 = D11 * a.D3 + D21 * b.D3;
            var tmp8 = D11 * b.D4;
            var tmp9 = D11 * a.D4 + D21 * b.D4;
            var tmp10 = D11 * b.D5;
            var tmp11 = D11 * a.D5 + D21 * b.D5;
            var tmp12 = D11 * b.D6;
            var tmp13 = D11 * a.D6 + D21 * b.D6;

            // Continuing the example with zero paired inputs: -0.25 + 0.25 = 0, matching the
            // constant quotient 1.
            result.D0D0 = bInv * a.D0D0 + D01 * b.D0D0 + tmp0 * a.D0 + tmp1 * b.D0;
            result.D0D1 = bInv * a.D0D1 + D01 * b.D0D1 + tmp0 * a.D1 + tmp1 * b.D1;
            result.D0D2 = bInv * a.D0D2 + D01 * b.D0D2 + tmp0 * a.D2 + tmp1 * b.D2;
            result.D0D3 = bInv * a.D0D3 + D01 * b.D0D3 + tmp0 * a.D3 + tmp1 * b.D3;
            result.D0D4 = bInv * a.D0D4 + D01 * b.D0D4 + tmp0 * a.D4 + tmp1 * b.D4;
            result.D0D5 = bInv * a.D0D5 + D01 * b.D0D5 + tmp0 * a.D5 + tmp1 * b.D5;
            result.D0D6 = bInv * a.D0D6 + D01 * b.D0D6 + tmp0 * a.D6 + tmp1 * b.D6;

            result.D1D1 = bInv * a.D1D1 + D01 * b.D1D1 + tmp2 * a.D1 + tmp3 * b.D1;
            result.D1D2 = bInv * a.D1D2 + D01 * b.D1D2 + tmp2 * a.D2 + tmp3 * b.D2;
            result.D1D3 = bInv * a.D1D3 + D01 * b.D1D3 + tmp2 * a.D3 + tmp3 * b.D3;
            result.D1D4 = bInv * a.D1D4 + D01 * b.D1D4 + tmp2 * a.D4 + tmp3 * b.D4;
            result.D1D5 = bInv * a.D1D5 + D01 * b.D1D5 + tmp2 * a.D5 + tmp3 * b.D5;
            result.D1D6 = bInv * a.D1D6 + D01 * b.D1D6 + tmp2 * a.D6 + tmp3 * b.D6;

            result.D2D2 = bInv * a.D2D2 + D01 * b.D2D2 + tmp4 * a.D2 + tmp5 * b.D2;
            result.D2D3 = bInv * a.D2D3 + D01 * b.D2D3 + tmp4 * a.D3 + tmp5 * b.D3;
            result.D2D4 = bInv * a.D2D4 + D01 * b.D2D4 + tmp4 * a.D4 + tmp5 * b.D4;
            result.D2D5 = bInv * a.D2D5 + D01 * b.D2D5 + tmp4 * a.D5 + tmp5 * b.D5;
            result.D2D6 = bInv * a.D2D6 + D01 * b.D2D6 + tmp4 * a.D6 + tmp5 * b.D6;

            result.D3D3 = bInv * a.D3D3 + D01 * b.D3D3 + tmp6 * a.D3 + tmp7 * b.D3;
            result.D3D4 = bInv * a.D3D4 + D01 * b.D3D4 + tmp6 * a.D4 + tmp7 * b.D4;
            result.D3D5 = bInv * a.D3D5 + D01 * b.D3D5 + tmp6 * a.D5 + tmp7 * b.D5;
            result.D3D6 = bInv * a.D3D6 + D01 * b.D3D6 + tmp6 * a.D6 + tmp7 * b.D6;

            result.D4D4 = bInv * a.D4D4 + D01 * b.D4D4 + tmp8 * a.D4 + tmp9 * b.D4;
            result.D4D5 = bInv * a.D4D5 + D01 * b.D4D5 + tmp8 * a.D5 + tmp9 * b.D5;
            result.D4D6 = bInv * a.D4D6 + D01 * b.D4D6 + tmp8 * a.D6 + tmp9 * b.D6;

            result.D5D5 = bInv * a.D5D5 + D01 * b.D5D5 + tmp10 * a.D5 + tmp11 * b.D5;
            result.D5D6 = bInv * a.D5D6 + D01 * b.D5D6 + tmp10 * a.D6 + tmp11 * b.D6;

            // The last diagonal uses tmp12 and tmp13.
            result.D6D6 = bInv * a.D6D6 + D01 * b.D6D6 + tmp12 * a.D6 + tmp13 * b.D6;

            return result;
        }

        // Divide with DD8Scalar
        public static DD8Scalar Divide(double a, DD8Scalar b)
        {
            // f'(x) = -a/x². Example with a = 4 and Constant = 2: D0 = -1.
            double D0 = -a / (b.Constant * b.Constant);
            // f''(x) = 8/8 = 1 for the same numbers.
            double DDD = 2d * a / (b.Constant * b.Constant * b.Constant);

            // The Constant is 2. The eight single-index fields are scaled by the local D0.
            DD8Scalar result = new DD8Scalar(a / b.Constant)
                { D0 = D0 * b.D0, D1 = D0 * b.D1, D2 = D0 * b.D2, D3 = D0 * b.D3, D4 = D0 * b.D4, D5 = D0 * b.D5, D6 = D0 * b.D6, D7 = D0 * b.D7 };

            // Eight row factors, tmp0 through tmp7.
            var tmp0 = DDD * b.D0;
            var tmp1 = DDD * b.D1;
            var tmp2 = DDD * b.D2;
            var tmp3 = DDD * b.D3;
            var tmp4 = DDD * b.D4;
            var tmp5 = DDD * b.D5;
            var tmp6 = DDD * b.D6;
            var tmp7 = DDD * b.D7;

            // Example with b.D0 = 1 and b.D0D0 = 0: D0D0 = 1·1 = 1, which is 8/x³ at x = 2.
            result.D0D0 = D0 * b.D0D0 + tmp0 * b.D0;
            result.D0D1 = D0 * b.D0D1 + tmp0 * b.D1;
            result.D0D2 = D0 * b.D0D2 + tmp0 * b.D2;
            result.D0D3 = D0 * b.D0D3 + tmp0 * b.D3;
            result.D0D4 = D0 * b.D0D4 + tmp0 * b.D4;
            result.D0D5 = D0 * b.D0D5 + tmp0 * b.D5;
            result.D0D6 = D0 * b.D0D6 + tmp0 * b.D6;
            result.D0D7 = D0 * b.D0D7 + tmp0 * b.D7;

            result.D1D1 = D0 * b.D1D1 + tmp1 * b.D1;
            result.D1D2 = D0 * b.D1D2 + tmp1 * b.D2;
            result.D1D3 = D0 * b.D1D3 + tmp1 * b.D3;
            result.D1D4 = D0 * b.D1D4 + tmp1 * b.D4;
            result.D1D5 = D0 * b.D1D5 + tmp1 * b.D5;
            result.D1D6 = D0 * b.D1D6 + tmp1 * b.D6;
            result.D1D7 = D0 * b.D1D7 + tmp1 * b.D7;

            result.D2D2 = D0 * b.D2D2 + tmp2 * b.D2;
            result.D2D3 = D0 * b.D2D3 + tmp2 * b.D3;
            result.D2D4 = D0 * b.D2D4 + tmp2 * b.D4;
            result.D2D5 = D0 * b.D2D5 + tmp2 * b.D5;
            result.D2D6 = D0 * b.D2D6 + tmp2 * b.D6;
            result.D2D7 = D0 * b.D2D7 + tmp2 * b.D7;

            result.D3D3 = D0 * b.D3D3 + tmp3 * b.D3;
            result.D3D4 = D0 * b.D3D4 + tmp3 * b.D4;
            result.D3D5 = D0 * b.D3D5 + tmp3 * b.D5;
            result.D3D6 = D0 * b.D3D6 + tmp3 * b.D6;
            result.D3D7 = D0 * b.D3D7 + tmp3 * b.D7;

            result.D4D4 = D0 * b.D4D4 + tmp4 * b.D4;
            result.D4D5 = D0 * b.D4D5 + tmp4 * b.D5;
            result.D4D6 = D0 * b.D4D6 + tmp4 * b.D6;
            result.D4D7 = D0 * b.D4D7 + tmp4 * b.D7;

            result.D5D5 = D0 * b.D5D5 + tmp5 * b.D5;
            result.D5D6 = D0 * b.D5D6 + tmp5 * b.D6;
            result.D5D7 = D0 * b.D5D7 + tmp5 * b.D7;

            result.D6D6 = D0 * b.D6D6 + tmp6 * b.D6;
            result.D6D7 = D0 * b.D6D7 + tmp6 * b.D7;

            // The eighth diagonal ends the triangle: thirty-six paired fields.
            result.D7D7 = D0 * b.D7D7 + tmp7 * b.D7;

            return result;
        }

        /// <summary>
        /// Linear scaling of forty-four fields by one reciprocal.
        /// </summary>
        public static DD8Scalar Divide(DD8Scalar a, double b)
        {
            // Example: b = 0.5 gives bInv = 2, doubling each field.
            double bInv = 1d / b;

            return new DD8Scalar(a.Constant / b)
            {
                D0 = bInv * a.D0,
                D1 = bInv * a.D1,
                D2 = bInv * a.D2,
                D3 = bInv * a.D3,
                D4 = bInv * a.D4,
                D5 = bInv * a.D5,
                D6 = bInv * a.D6,
                D7 = bInv * a.D7,
                D0D0 = bInv * a.D0D0,
                D0D1 = bInv * a.D0D1,
                D0D2 = bInv * a.D0D2,
                D0D3 = bInv * a.D0D3,
                D0D4 = bInv * a.D0D4,
                D0D5 = bInv * a.D0D5,
                D0D6 = bInv * a.D0D6,
                D0D7 = bInv * a.D0D7,
                D1D1 = bInv * a.D1D1,
                D1D2 = bInv * a.D1D2,
                D1D3 = bInv * a.D1D3,
                D1D4 = bInv * a.D1D4,
                D1D5 = bInv * a.D1D5,
                D1D6 = bInv * a.D1D6,
                D1D7 = bInv * a.D1D7,
                D2D2 = bInv * a.D2D2,
                D2D3 = bInv * a.D2D3,
                D2D4 = bInv * a.D2D4,
                D2D5 = bInv * a.D2D5,
                D2D6 = bInv * a.D2D6,
                D2D7 = bInv * a.D2D7,
                D3D3 = bInv * a.D3D3,
                D3D4 = bInv * a.D3D4,
                D3D5 = bInv * a.D3D5,
                D3D6 = bInv * a.D3D6,
                D3D7 = bInv * a.D3D7,
                D4D4 = bInv * a.D4D4,
                D4D5 = bInv * a.D4D5,
                D4D6 = bInv * a.D4D6,
                D4D7 = bInv * a.D4D7,
                D5D5 = bInv * a.D5D5,
                D5D6 = bInv * a.D5D6,
                D5D7 = bInv * a.D5D7,
                D6D6 = bInv * a.D6D6,
                D6D7 = bInv * a.D6D7,
                D7D7 = bInv * a.D7D7
            };
        }
    }
}
