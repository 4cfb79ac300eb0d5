/*
 * Computes the squared Euclidean length of a three-component vector whose X, Y and Z each carry a
 * value, twelve first derivatives D0 to D11 and second derivatives DjDk, and returns one
 * DD12Scalar with the same three orders. The value is formed first. The doubled component values
 * are then cached, and every gradient and Hessian entry reuses them. Each output derivative comes
 * from the same-named derivatives of X, Y and Z by the chain rule for x^2 summed over the three
 * components. Only entries with j not greater than k, 78 in all, are written for the second order.
 */
namespace HyperJet {
    public static partial class LinearAlgebraD {

        /// <summary>
        /// |v|^2 with gradient, Hessian.
        /// </summary>
        public static DD12Scalar SquaredNorm(DD12Vector3 v) {
            // Value: sum of v_i.Constant^2
            var result = new DD12Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            // Gradient: 2 * v_i.Constant * v_i
            double c0 = 2 * v.X.Constant;
            // c0 to c2 are twice each component's value, the outer derivative of x^2. Computing
            // them once lets all 12 gradient rows and all 78 Hessian rows share them instead of
            // redoing the doubling.
            double c1 = 2 * v.Y.Constant;
            // c2 belongs to Z. The three coefficients pair with X, Y and Z in that fixed order in
            // every row below, so swapping them would mix one component's value with another's
            // derivatives.
            double c2 = 2 * v.Z.Constant;

            // Each gradient entry Dj is the dot product of (c0, c1, c2) with the j-th first
            // derivatives of X, Y and Z. Example: for v = (1, 2, 3) with X.D0 = 1 and Y.D0 = Z.D0
            // = 0, c = (2, 4, 6), so D0 = 2 * 1 = 2.
            result.D0 = c0 * v.X.D0 + c1 * v.Y.D0 + c2 * v.Z.D0;
            result.D1 = c0 * v.X.D1 + c1 * v.Y.D1 + c2 * v.Z.D1;
            result.D2 = c0 * v.X.D2 + c1 * v.Y.D2 + c2 * v.Z.D2;
            result.D3 = c0 * v.X.D3 + c1 * v.Y.D3 + c2 * v.Z.D3;
            result.D4 = c0 * v.X.D4 + c1 * v.Y.D4 + c2 * v.Z.D4;
            result.D5 = c0 * v.X.D5 + c1 * v.Y.D5 + c2 * v.Z.D5;
            // The same pattern repeats for every index. A component whose first derivative at this
            // index is zero adds nothing here, whatever its value.
            result.D6 = c0 * v.X.D6 + c1 * v.Y.D6 + c2 * v.Z.D6;
            result.D7 = c0 * v.X.D7 + c1 * v.Y.D7 + c2 * v.Z.D7;
            result.D8 = c0 * v.X.D8 + c1 * v.Y.D8 + c2 * v.Z.D8;
            result.D9 = c0 * v.X.D9 + c1 * v.Y.D9 + c2 * v.Z.D9;
            result.D10 = c0 * v.X.D10 + c1 * v.Y.D10 + c2 * v.Z.D10;
            // D11 closes the gradient. The Hessian rows below read the input's first derivatives
            // again, not these result fields, so the two blocks do not depend on each other.
            result.D11 = c0 * v.X.D11 + c1 * v.Y.D11 + c2 * v.Z.D11;

            // Hessian: 2 * v_i.Constant * v_i.DjDk + 2 * v_i.Dj * v_i.Dk
            result.D0D0 = c0 * v.X.D0D0 + c1 * v.Y.D0D0 + c2 * v.Z.D0D0 + 2 * (v.X.D0 * v.X.D0 + v.Y.D0 * v.Y.D0 + v.Z.D0 * v.Z.D0);
            // Each Hessian entry has two parts: the doubled values times the components' own
            // second derivatives, plus twice the sum over components of the product of their j-th
            // and k-th first derivatives. Example: with X.D0 = 1, X.D1 = 3 and all input second
            // derivatives zero, D0D1 = 2 * (1 * 3) = 6.
            result.D0D1 = c0 * v.X.D0D1 + c1 * v.Y.D0D1 + c2 * v.Z.D0D1 + 2 * (v.X.D0 * v.X.D1 + v.Y.D0 * v.Y.D1 + v.Z.D0 * v.Z.D1);
            result.D0D2 = c0 * v.X.D0D2 + c1 * v.Y.D0D2 + c2 * v.Z.D0D2 + 2 * (v.X.D0 * v.X.D2 + v.Y.D0 * v.Y.D2 + v.Z.D0 * v.Z.D2);
            result.D0D3 = c0 * v.X.D0D3 + c1 * v.Y.D0D3 + c2 * v.Z.D0D3 + 2 * (v.X.D0 * v.X.D3 + v.Y.D0 * v.Y.D3 + v.Z.D0 * v.Z.D3);
            result.D0D4 = c0 * v.X.D0D4 + c1 * v.Y.D0D4 + c2 * v.Z.D0D4 + 2 * (v.X.D0 * v.X.D4 + v.Y.D0 * v.Y.D4 + v.Z.D0 * v.Z.D4);
            result.D0D5 = c0 * v.X.D0D5 + c1 * v.Y.D0D5 + c2 * v.Z.D0D5 + 2 * (v.X.D0 * v.X.D5 + v.Y.D0 * v.Y.D5 + v.Z.D0 * v.Z.D5);
            result.D0D6 = c0 * v.X.D0D6 + c1 * v.Y.D0D6 + c2 * v.Z.D0D6 + 2 * (v.X.D0 * v.X.D6 + v.Y.D0 * v.Y.D6 + v.Z.D0 * v.Z.D6);
            result.D0D7 = c0 * v.X.D0D7 + c1 * v.Y.D0D7 + c2 * v.Z.D0D7 + 2 * (v.X.D0 * v.X.D7 + v.Y.D0 * v.Y.D7 + v.Z.D0 * v.Z.D7);
            result.D0D8 = c0 * v.X.D0D8 + c1 * v.Y.D0D8 + c2 * v.Z.D0D8 + 2 * (v.X.D0 * v.X.D8 + v.Y.D0 * v.Y.D8 + v.Z.D0 * v.Z.D8);
            result.D0D9 = c0 * v.X.D0D9 + c1 * v.Y.D0D9 + c2 * v.Z.D0D9 + 2 * (v.X.D0 * v.X.D9 + v.Y.D0 * v.Y.D9 + v.Z.D0 * v.Z.D9);
            result.D0D10 = c0 * v.X.D0D10 + c1 * v.Y.D0D10 + c2 * v.Z.D0D10 + 2 * (v.X.D0 * v.X.D10 + v.Y.D0 * v.Y.D10 + v.Z.D0 * v.Z.D10);
            result.D0D11 = c0 * v.X.D0D11 + c1 * v.Y.D0D11 + c2 * v.Z.D0D11 + 2 * (v.X.D0 * v.X.D11 + v.Y.D0 * v.Y.D11 + v.Z.D0 * v.Z.D11);
            // Row 1 starts at D1D1 rather than D1D0. One field is stored per unordered index pair,
            // and the product part is symmetric in j and k, so D1D0 would equal the D0D1 already
            // set above.
            result.D1D1 = c0 * v.X.D1D1 + c1 * v.Y.D1D1 + c2 * v.Z.D1D1 + 2 * (v.X.D1 * v.X.D1 + v.Y.D1 * v.Y.D1 + v.Z.D1 * v.Z.D1);
            result.D1D2 = c0 * v.X.D1D2 + c1 * v.Y.D1D2 + c2 * v.Z.D1D2 + 2 * (v.X.D1 * v.X.D2 + v.Y.D1 * v.Y.D2 + v.Z.D1 * v.Z.D2);
            result.D1D3 = c0 * v.X.D1D3 + c1 * v.Y.D1D3 + c2 * v.Z.D1D3 + 2 * (v.X.D1 * v.X.D3 + v.Y.D1 * v.Y.D3 + v.Z.D1 * v.Z.D3);
            result.D1D4 = c0 * v.X.D1D4 + c1 * v.Y.D1D4 + c2 * v.Z.D1D4 + 2 * (v.X.D1 * v.X.D4 + v.Y.D1 * v.Y.D4 + v.Z.D1 * v.Z.D4);
            result.D1D5 = c0 * v.X.D1D5 + c1 * v.Y.D1D5 + c2 * v.Z.D1D5 + 2 * (v.X.D1 * v.X.D5 + v.Y.D1 * v.Y.D5 + v.Z.D1 * v.Z.D5);
            result.D1D6 = c0 * v.X.D1D6 + c1 * v.Y.D1D6 + c2 * v.Z.D1D6 + 2 * (v.X.D1 * v.X.D6 + v.Y.D1 * v.Y.D6 + v.Z.D1 * v.Z.D6);
            result.D1D7 = c0 * v.X.D1D7 + c1 * v.Y.D1D7 + c2 * v.Z.D1D7 + 2 * (v.X.D1 * v.X.D7 + v.Y.D1 * v.Y.D7 + v.Z.D1 * v.Z.D7);
            result.D1D8 = c0 * v.X.D1D8 + c1 * v.Y.D1D8 + c2 * v.Z.D1D8 + 2 * (v.X.D1 * v.X.D8 + v.Y.D1 * v.Y.D8 + v.Z.D1 * v.Z.D8);
            result.D1D9 = c0 * v.X.D1D9 + c1 * v.Y.D1D9 + c2 * v.Z.D1D9 + 2 * (v.X.D1 * v.X.D9 + v.Y.D1 * v.Y.D9 + v.Z.D1 * v.Z.D9);
            result.D1D10 = c0 * v.X.D1D10 + c1 * v.Y.D1D10 + c2 * v.Z.D1D10 + 2 * (v.X.D1 * v.X.D10 + v.Y.D1 * v.Y.D10 + v.Z.D1 * v.Z.D10);
            result.D1D11 = c0 * v.X.D1D11 + c1 * v.Y.D1D11 + c2 * v.Z.D1D11 + 2 * (v.X.D1 * v.X.D11 + v.Y.D1 * v.Y.D11 + v.Z.D1 * v.Z.D11);
            // On the diagonal, as in D2D2, the product part sums squares of first derivatives.
            // When the input's second derivatives are all zero, every diagonal entry is therefore
            // zero or positive.
            result.D2D2 = c0 * v.X.D2D2 + c1 * v.Y.D2D2 + c2 * v.Z.D2D2 + 2 * (v.X.D2 * v.X.D2 + v.Y.D2 * v.Y.D2 + v.Z.D2 * v.Z.D2);
            result.D2D3 = c0 * v.X.D2D3 + c1 * v.Y.D2D3 + c2 * v.Z.D2D3 + 2 * (v.X.D2 * v.X.D3 + v.Y.D2 * v.Y.D3 + v.Z.D2 * v.Z.D3);
            result.D2D4 = c0 * v.X.D2D4 + c1 * v.Y.D2D4 + c2 * v.Z.D2D4 + 2 * (v.X.D2 * v.X.D4 + v.Y.D2 * v.Y.D4 + v.Z.D2 * v.Z.D4);
            result.D2D5 = c0 * v.X.D2D5 + c1 * v.Y.D2D5 + c2 * v.Z.D2D5 + 2 * (v.X.D2 * v.X.D5 + v.Y.D2 * v.Y.D5 + v.Z.D2 * v.Z.D5);
            result.D2D6 = c0 * v.X.D2D6 + c1 * v.Y.D2D6 + c2 * v.Z.D2D6 + 2 * (v.X.D2 * v.X.D6 + v.Y.D2 * v.Y.D6 + v.Z.D2 * v.Z.D6);
            result.D2D7 = c0 * v.X.D2D7 + c1 * v.Y.D2D7 + c2 * v.Z.D2D7 + 2 * (v.X.D2 * v.X.D7 + v.Y.D2 * v.Y.D7 + v.Z.D2 * v.Z.D7);
            result.D2D8 = c0 * v.X.D2D8 + c1 * v.Y.D2D8 + c2 * v.Z.D2D8 + 2 * (v.X.D2 * v.X.D8 + v.Y.D2 * v.Y.D8 + v.Z.D2 * v.Z.D8);
            result.D2D9 = c0 * v.X.D2D9 + c1 * v.Y.D2D9 + c2 * v.Z.D2D9 + 2 * (v.X.D2 * v.X.D9 + v.Y.D2 * v.Y.D9 + v.Z.D2 * v.Z.D9);
            result.D2D10 = c0 * v.X.D2D10 + c1 * v.Y.D2D10 + c2 * v.Z.D2D10 + 2 * (v.X.D2 * v.X.D10 + v.Y.D2 * v.Y.D10 + v.Z.D2 * v.Z.D10);
            result.D2D11 = c0 * v.X.D2D11 + c1 * v.Y.D2D11 + c2 * v.Z.D2D11 + 2 * (v.X.D2 * v.X.D11 + v.Y.D2 * v.Y.D11 + v.Z.D2 * v.Z.D11);
            // Row 3 runs from D3D3 to D3D11, nine entries. Each later row is one shorter, giving
            // 12 + 11 + ... + 1 = 78 second-derivative fields in total.
            result.D3D3 = c0 * v.X.D3D3 + c1 * v.Y.D3D3 + c2 * v.Z.D3D3 + 2 * (v.X.D3 * v.X.D3 + v.Y.D3 * v.Y.D3 + v.Z.D3 * v.Z.D3);
            result.D3D4 = c0 * v.X.D3D4 + c1 * v.Y.D3D4 + c2 * v.Z.D3D4 + 2 * (v.X.D3 * v.X.D4 + v.Y.D3 * v.Y.D4 + v.Z.D3 * v.Z.D4);
            result.D3D5 = c0 * v.X.D3D5 + c1 * v.Y.D3D5 + c2 * v.Z.D3D5 + 2 * (v.X.D3 * v.X.D5 + v.Y.D3 * v.Y.D5 + v.Z.D3 * v.Z.D5);
            result.D3D6 = c0 * v.X.D3D6 + c1 * v.Y.D3D6 + c2 * v.Z.D3D6 + 2 * (v.X.D3 * v.X.D6 + v.Y.D3 * v.Y.D6 + v.Z.D3 * v.Z.D6);
            result.D3D7 = c0 * v.X.D3D7 + c1 * v.Y.D3D7 + c2 * v.Z.D3D7 + 2 * (v.X.D3 * v.X.D7 + v.Y.D3 * v.Y.D7 + v.Z.D3 * v.Z.D7);
            result.D3D8 = c0 * v.X.D3D8 + c1 * v.Y.D3D8 + c2 * v.Z.D3D8 + 2 * (v.X.D3 * v.X.D8 + v.Y.D3 * v.Y.D8 + v.Z.D3 * v.Z.D8);
            result.D3D9 = c0 * v.X.D3D9 + c1 * v.Y.D3D9 + c2 * v.Z.D3D9 + 2 * (v.X.D3 * v.X.D9 + v.Y.D3 * v.Y.D9 + v.Z.D3 * v.Z.D9);
            result.D3D10 = c0 * v.X.D3D10 + c1 * v.Y.D3D10 + c2 * v.Z.D3D10 + 2 * (v.X.D3 * v.X.D10 + v.Y.D3 * v.Y.D10 + v.Z.D3 * v.Z.D10);
            result.D3D11 = c0 * v.X.D3D11 + c1 * v.Y.D3D11 + c2 * v.Z.D3D11 + 2 * (v.X.D3 * v.X.D11 + v.Y.D3 * v.Y.D11 + v.Z.D3 * v.Z.D11);
            result.D4D4 = c0 * v.X.D4D4 + c1 * v.Y.D4D4 + c2 * v.Z.D4D4 + 2 * (v.X.D4 * v.X.D4 + v.Y.D4 * v.Y.D4 + v.Z.D4 * v.Z.D4);
            result.D4D5 = c0 * v.X.D4D5 + c1 * v.Y.D4D5 + c2 * v.Z.D4D5 + 2 * (v.X.D4 * v.X.D5 + v.Y.D4 * v.Y.D5 + v.Z.D4 * v.Z.D5);
            result.D4D6 = c0 * v.X.D4D6 + c1 * v.Y.D4D6 + c2 * v.Z.D4D6 + 2 * (v.X.D4 * v.X.D6 + v.Y.D4 * v.Y.D6 + v.Z.D4 * v.Z.D6);
            result.D4D7 = c0 * v.X.D4D7 + c1 * v.Y.D4D7 + c2 * v.Z.D4D7 + 2 * (v.X.D4 * v.X.D7 + v.Y.D4 * v.Y.D7 + v.Z.D4 * v.Z.D7);
            result.D4D8 = c0 * v.X.D4D8 + c1 * v.Y.D4D8 + c2 * v.Z.D4D8 + 2 * (v.X.D4 * v.X.D8 + v.Y.D4 * v.Y.D8 + v.Z.D4 * v.Z.D8);
            result.D4D9 = c0 * v.X.D4D9 + c1 * v.Y.D4D9 + c2 * v.Z.D4D9 + 2 * (v.X.D4 * v.X.D9 + v.Y.D4 * v.Y.D9 + v.Z.D4 * v.Z.D9);
            result.D4D10 = c0 * v.X.D4D10 + c1 * v.Y.D4D10 + c2 * v.Z.D4D10 + 2 * (v.X.D4 * v.X.D10 + v.Y.D4 * v.Y.D10 + v.Z.D4 * v.Z.D10);
            result.D4D11 = c0 * v.X.D4D11 + c1 * v.Y.D4D11 + c2 * v.Z.D4D11 + 2 * (v.X.D4 * v.X.D11 + v.Y.D4 * v.Y.D11 + v.Z.D4 * v.Z.D11);
            // If every component's value is zero, c0 to c2 are zero. Each entry then reduces to
            // its product part, and the input's second derivatives have no effect on the result.
            result.D5D5 = c0 * v.X.D5D5 + c1 * v.Y.D5D5 + c2 * v.Z.D5D5 + 2 * (v.X.D5 * v.X.D5 + v.Y.D5 * v.Y.D5 + v.Z.D5 * v.Z.D5);
            result.D5D6 = c0 * v.X.D5D6 + c1 * v.Y.D5D6 + c2 * v.Z.D5D6 + 2 * (v.X.D5 * v.X.D6 + v.Y.D5 * v.Y.D6 + v.Z.D5 * v.Z.D6);
            result.D5D7 = c0 * v.X.D5D7 + c1 * v.Y.D5D7 + c2 * v.Z.D5D7 + 2 * (v.X.D5 * v.X.D7 + v.Y.D5 * v.Y.D7 + v.Z.D5 * v.Z.D7);
            result.D5D8 = c0 * v.X.D5D8 + c1 * v.Y.D5D8 + c2 * v.Z.D5D8 + 2 * (v.X.D5 * v.X.D8 + v.Y.D5 * v.Y.D8 + v.Z.D5 * v.Z.D8);
            result.D5D9 = c0 * v.X.D5D9 + c1 * v.Y.D5D9 + c2 * v.Z.D5D9 + 2 * (v.X.D5 * v.X.D9 + v.Y.D5 * v.Y.D9 + v.Z.D5 * v.Z.D9);
            result.D5D10 = c0 * v.X.D5D10 + c1 * v.Y.D5D10 + c2 * v.Z.D5D10 + 2 * (v.X.D5 * v.X.D10 + v.Y.D5 * v.Y.D10 + v.Z.D5 * v.Z.D10);
            result.D5D11 = c0 * v.X.D5D11 + c1 * v.Y.D5D11 + c2 * v.Z.D5D11 + 2 * (v.X.D5 * v.X.D11 + v.Y.D5 * v.Y.D11 + v.Z.D5 * v.Z.D11);
            result.D6D6 = c0 * v.X.D6D6 + c1 * v.Y.D6D6 + c2 * v.Z.D6D6 + 2 * (v.X.D6 * v.X.D6 + v.Y.D6 * v.Y.D6 + v.Z.D6 * v.Z.D6);
            result.D6D7 = c0 * v.X.D6D7 + c1 * v.Y.D6D7 + c2 * v.Z.D6D7 + 2 * (v.X.D6 * v.X.D7 + v.Y.D6 * v.Y.D7 + v.Z.D6 * v.Z.D7);
            result.D6D8 = c0 * v.X.D6D8 + c1 * v.Y.D6D8 + c2 * v.Z.D6D8 + 2 * (v.X.D6 * v.X.D8 + v.Y.D6 * v.Y.D8 + v.Z.D6 * v.Z.D8);
            result.D6D9 = c0 * v.X.D6D9 + c1 * v.Y.D6D9 + c2 * v.Z.D6D9 + 2 * (v.X.D6 * v.X.D9 + v.Y.D6 * v.Y.D9 + v.Z.D6 * v.Z.D9);
            result.D6D10 = c0 * v.X.D6D10 + c1 * v.Y.D6D10 + c2 * v.Z.D6D10 + 2 * (v.X.D6 * v.X.D10 + v.Y.D6 * v.Y.D10 + v.Z.D6 * v.Z.D10);
            result.D6D11 = c0 * v.X.D6D11 + c1 * v.Y.D6D11 + c2 * v.Z.D6D11 + 2 * (v.X.D6 * v.X.D11 + v.Y.D6 * v.Y.D11 + v.Z.D6 * v.Z.D11);
            // No term divides or takes a root, so the zero vector computes like any other input.
            // Very large values or derivatives can still overflow a double to infinity in these
            // products.
            result.D7D7 = c0 * v.X.D7D7 + c1 * v.Y.D7D7 + c2 * v.Z.D7D7 + 2 * (v.X.D7 * v.X.D7 + v.Y.D7 * v.Y.D7 + v.Z.D7 * v.Z.D7);
            result.D7D8 = c0 * v.X.D7D8 + c1 * v.Y.D7D8 + c2 * v.Z.D7D8 + 2 * (v.X.D7 * v.X.D8 + v.Y.D7 * v.Y.D8 + v.Z.D7 * v.Z.D8);
            result.D7D9 = c0 * v.X.D7D9 + c1 * v.Y.D7D9 + c2 * v.Z.D7D9 + 2 * (v.X.D7 * v.X.D9 + v.Y.D7 * v.Y.D9 + v.Z.D7 * v.Z.D9);
            result.D7D10 = c0 * v.X.D7D10 + c1 * v.Y.D7D10 + c2 * v.Z.D7D10 + 2 * (v.X.D7 * v.X.D10 + v.Y.D7 * v.Y.D10 + v.Z.D7 * v.Z.D10);
            result.D7D11 = c0 * v.X.D7D11 + c1 * v.Y.D7D11 + c2 * v.Z.D7D11 + 2 * (v.X.D7 * v.X.D11 + v.Y.D7 * v.Y.D11 + v.Z.D7 * v.Z.D11);
            result.D8D8 = c0 * v.X.D8D8 + c1 * v.Y.D8D8 + c2 * v.Z.D8D8 + 2 * (v.X.D8 * v.X.D8 + v.Y.D8 * v.Y.D8 + v.Z.D8 * v.Z.D8);
            result.D8D9 = c0 * v.X.D8D9 + c1 * v.Y.D8D9 + c2 * v.Z.D8D9 + 2 * (v.X.D8 * v.X.D9 + v.Y.D8 * v.Y.D9 + v.Z.D8 * v.Z.D9);
            result.D8D10 = c0 * v.X.D8D10 + c1 * v.Y.D8D10 + c2 * v.Z.D8D10 + 2 * (v.X.D8 * v.X.D10 + v.Y.D8 * v.Y.D10 + v.Z.D8 * v.Z.D10);
            result.D8D11 = c0 * v.X.D8D11 + c1 * v.Y.D8D11 + c2 * v.Z.D8D11 + 2 * (v.X.D8 * v.X.D11 + v.Y.D8 * v.Y.D11 + v.Z.D8 * v.Z.D11);
            // Entries do not read earlier result fields or each other. The rows could be written
            // in any order without changing the outcome, as long as all 78 remain.
            result.D9D9 = c0 * v.X.D9D9 + c1 * v.Y.D9D9 + c2 * v.Z.D9D9 + 2 * (v.X.D9 * v.X.D9 + v.Y.D9 * v.Y.D9 + v.Z.D9 * v.Z.D9);
            result.D9D10 = c0 * v.X.D9D10 + c1 * v.Y.D9D10 + c2 * v.Z.D9D10 + 2 * (v.X.D9 * v.X.D10 + v.Y.D9 * v.Y.D10 + v.Z.D9 * v.Z.D10);
            result.D9D11 = c0 * v.X.D9D11 + c1 * v.Y.D9D11 + c2 * v.Z.D9D11 + 2 * (v.X.D9 * v.X.D11 + v.Y.D9 * v.Y.D11 + v.Z.D9 * v.Z.D11);
            result.D10D10 = c0 * v.X.D10D10 + c1 * v.Y.D10D10 + c2 * v.Z.D10D10 + 2 * (v.X.D10 * v.X.D10 + v.Y.D10 * v.Y.D10 + v.Z.D10 * v.Z.D10);
            result.D10D11 = c0 * v.X.D10D11 + c1 * v.Y.D10D11 + c2 * v.Z.D10D11 + 2 * (v.X.D10 * v.X.D11 + v.Y.D10 * v.Y.D11 + v.Z.D10 * v.Z.D11);
            // D11D11 is the last pair. Any DjDk left out of this list would keep whatever value
            // result had after its construction from the constant sum alone.
            result.D11D11 = c0 * v.X.D11D11 + c1 * v.Y.D11D11 + c2 * v.Z.D11D11 + 2 * (v.X.D11 * v.X.D11 + v.Y.D11 * v.Y.D11 + v.Z.D11 * v.Z.D11);

            // result now holds the value, the 12 gradient entries and the 78 second-derivative
            // entries, all computed from v's fields by the expressions above.
            return result;
        }
    }
}
