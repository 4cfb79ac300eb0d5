/*
 * Squares a three-component vector's length while carrying first- and second-order terms along
 * with it. The constant part is x²+y²+z². Each of the eleven D-components and each DiDj pair is
 * built by applying the product rule to c² for each component, then summing over X, Y and Z.
 * SquaredNorm reads only the input vector and writes a new result, so there is no shared state and
 * no call order to keep. The body is fully unrolled, one assignment per output field, so any
 * change to the scheme must be repeated on all 77 derived lines.
 */
namespace HyperJet
{

    public static partial class LinearAlgebraD
    {
        /// <summary>
        /// Returns the dot product of v with itself as the value, with derivatives propagated as
        /// d(c²) = 2c·dc and d²(c²) = 2c·d²c + 2·dc·dc, summed over X, Y and Z. No square root or
        /// division is taken, so a zero vector gives a value of 0 and first-order terms of 0. Large
        /// components may overflow to infinity in double arithmetic, and a NaN in any input field
        /// spreads into every output that reads it.
        /// </summary>
        public static DD11Scalar SquaredNorm(DD11Vector3 v)
        {
            // Only the constant part is passed to the constructor; every D and DiDj field below is
            // then assigned explicitly. Example: X=3, Y=4, Z=0 gives 9+16+0 = 25.
            DD11Scalar result = new DD11Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);

            // Each factor is 2c, the first derivative of a squared component. It is computed once
            // because it is reused by all 11 first-order lines and all 66 second-order lines. With
            // X=3, Y=4, Z=0 these are 6, 8 and 0, so Z then adds nothing through its factor and
            // contributes only through its 2·z_i·z_j terms.
            double mul0 = 2.0 * v.X.Constant, mul1 = 2.0 * v.Y.Constant, mul2 = 2.0 * v.Z.Constant;
            // First-order chain rule: component k of the result is 2x·x_k + 2y·y_k + 2z·z_k.
            // Example: if only v.X.D0 is 1 and X=3, Y=4, Z=0, this gives 6·1 + 8·0 + 0·0 = 6.
            result.D0 = mul0 * v.X.D0 + mul1 * v.Y.D0 + mul2 * v.Z.D0;
            result.D1 = mul0 * v.X.D1 + mul1 * v.Y.D1 + mul2 * v.Z.D1;
            result.D2 = mul0 * v.X.D2 + mul1 * v.Y.D2 + mul2 * v.Z.D2;
            result.D3 = mul0 * v.X.D3 + mul1 * v.Y.D3 + mul2 * v.Z.D3;
            result.D4 = mul0 * v.X.D4 + mul1 * v.Y.D4 + mul2 * v.Z.D4;
            result.D5 = mul0 * v.X.D5 + mul1 * v.Y.D5 + mul2 * v.Z.D5;
            result.D6 = mul0 * v.X.D6 + mul1 * v.Y.D6 + mul2 * v.Z.D6;
            result.D7 = mul0 * v.X.D7 + mul1 * v.Y.D7 + mul2 * v.Z.D7;
            result.D8 = mul0 * v.X.D8 + mul1 * v.Y.D8 + mul2 * v.Z.D8;
            result.D9 = mul0 * v.X.D9 + mul1 * v.Y.D9 + mul2 * v.Z.D9;
            // The eleven first-order lines depend neither on each other nor on the second-order
            // block, so their order does not matter. The index on the left-hand field always
            // matches the index read from each component on the right.
            result.D10 = mul0 * v.X.D10 + mul1 * v.Y.D10 + mul2 * v.Z.D10;

            // Second-order rule for a pair (i, j): 2c·c_ij from the component's own second-order
            // field, plus 2·c_i·c_j from the product of its first-order fields. Continuing the
            // example with v.X.D0 = 1 and v.X.D0D0 = 0, this gives 6·0 + 2·1·1 = 2, matching
            // d²(x²)/dx² = 2.
            result.D0D0 = mul0 * v.X.D0D0 + mul1 * v.Y.D0D0 + mul2 * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            // Off-diagonal pairs use the same formula, with c_i·c_j taken from two different
            // first-order fields. Because the expression is symmetric in i and j, only pairs whose
            // first index is not above the second are written, which makes 66 in all for eleven
            // indices.
            result.D0D1 = mul0 * v.X.D0D1 + mul1 * v.Y.D0D1 + mul2 * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = mul0 * v.X.D0D2 + mul1 * v.Y.D0D2 + mul2 * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D0D3 = mul0 * v.X.D0D3 + mul1 * v.Y.D0D3 + mul2 * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D0D4 = mul0 * v.X.D0D4 + mul1 * v.Y.D0D4 + mul2 * v.Z.D0D4 + 2.0 * v.X.D0 * v.X.D4 + 2.0 * v.Y.D0 * v.Y.D4 + 2.0 * v.Z.D0 * v.Z.D4;
            result.D0D5 = mul0 * v.X.D0D5 + mul1 * v.Y.D0D5 + mul2 * v.Z.D0D5 + 2.0 * v.X.D0 * v.X.D5 + 2.0 * v.Y.D0 * v.Y.D5 + 2.0 * v.Z.D0 * v.Z.D5;
            result.D0D6 = mul0 * v.X.D0D6 + mul1 * v.Y.D0D6 + mul2 * v.Z.D0D6 + 2.0 * v.X.D0 * v.X.D6 + 2.0 * v.Y.D0 * v.Y.D6 + 2.0 * v.Z.D0 * v.Z.D6;
            result.D0D7 = mul0 * v.X.D0D7 + mul1 * v.Y.D0D7 + mul2 * v.Z.D0D7 + 2.0 * v.X.D0 * v.X.D7 + 2.0 * v.Y.D0 * v.Y.D7 + 2.0 * v.Z.D0 * v.Z.D7;
            result.D0D8 = mul0 * v.X.D0D8 + mul1 * v.Y.D0D8 + mul2 * v.Z.D0D8 + 2.0 * v.X.D0 * v.X.D8 + 2.0 * v.Y.D0 * v.Y.D8 + 2.0 * v.Z.D0 * v.Z.D8;
            result.D0D9 = mul0 * v.X.D0D9 + mul1 * v.Y.D0D9 + mul2 * v.Z.D0D9 + 2.0 * v.X.D0 * v.X.D9 + 2.0 * v.Y.D0 * v.Y.D9 + 2.0 * v.Z.D0 * v.Z.D9;
            result.D0D10 = mul0 * v.X.D0D10 + mul1 * v.Y.D0D10 + mul2 * v.Z.D0D10 + 2.0 * v.X.D0 * v.X.D10 + 2.0 * v.Y.D0 * v.Y.D10 + 2.0 * v.Z.D0 * v.Z.D10;
            result.D1D1 = mul0 * v.X.D1D1 + mul1 * v.Y.D1D1 + mul2 * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = mul0 * v.X.D1D2 + mul1 * v.Y.D1D2 + mul2 * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = mul0 * v.X.D1D3 + mul1 * v.Y.D1D3 + mul2 * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D1D4 = mul0 * v.X.D1D4 + mul1 * v.Y.D1D4 + mul2 * v.Z.D1D4 + 2.0 * v.X.D1 * v.X.D4 + 2.0 * v.Y.D1 * v.Y.D4 + 2.0 * v.Z.D1 * v.Z.D4;
            result.D1D5 = mul0 * v.X.D1D5 + mul1 * v.Y.D1D5 + mul2 * v.Z.D1D5 + 2.0 * v.X.D1 * v.X.D5 + 2.0 * v.Y.D1 * v.Y.D5 + 2.0 * v.Z.D1 * v.Z.D5;
            result.D1D6 = mul0 * v.X.D1D6 + mul1 * v.Y.D1D6 + mul2 * v.Z.D1D6 + 2.0 * v.X.D1 * v.X.D6 + 2.0 * v.Y.D1 * v.Y.D6 + 2.0 * v.Z.D1 * v.Z.D6;
            result.D1D7 = mul0 * v.X.D1D7 + mul1 * v.Y.D1D7 + mul2 * v.Z.D1D7 + 2.0 * v.X.D1 * v.X.D7 + 2.0 * v.Y.D1 * v.Y.D7 + 2.0 * v.Z.D1 * v.Z.D7;
            result.D1D8 = mul0 * v.X.D1D8 + mul1 * v.Y.D1D8 + mul2 * v.Z.D1D8 + 2.0 * v.X.D1 * v.X.D8 + 2.0 * v.Y.D1 * v.Y.D8 + 2.0 * v.Z.D1 * v.Z.D8;
            result.D1D9 = mul0 * v.X.D1D9 + mul1 * v.Y.D1D9 + mul2 * v.Z.D1D9 + 2.0 * v.X.D1 * v.X.D9 + 2.0 * v.Y.D1 * v.Y.D9 + 2.0 * v.Z.D1 * v.Z.D9;
            result.D1D10 = mul0 * v.X.D1D10 + mul1 * v.Y.D1D10 + mul2 * v.Z.D1D10 + 2.0 * v.X.D1 * v.X.D10 + 2.0 * v.Y.D1 * v.Y.D10 + 2.0 * v.Z.D1 * v.Z.D10;
            // Rows keep the same pattern: for a fixed first index i, the second index runs from i
            // to 10. The fields read on each line must carry the same pair of indices as the field
            // being assigned, in both the c_ij term and the c_i·c_j term.
            result.D2D2 = mul0 * v.X.D2D2 + mul1 * v.Y.D2D2 + mul2 * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = mul0 * v.X.D2D3 + mul1 * v.Y.D2D3 + mul2 * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D2D4 = mul0 * v.X.D2D4 + mul1 * v.Y.D2D4 + mul2 * v.Z.D2D4 + 2.0 * v.X.D2 * v.X.D4 + 2.0 * v.Y.D2 * v.Y.D4 + 2.0 * v.Z.D2 * v.Z.D4;
            result.D2D5 = mul0 * v.X.D2D5 + mul1 * v.Y.D2D5 + mul2 * v.Z.D2D5 + 2.0 * v.X.D2 * v.X.D5 + 2.0 * v.Y.D2 * v.Y.D5 + 2.0 * v.Z.D2 * v.Z.D5;
            result.D2D6 = mul0 * v.X.D2D6 + mul1 * v.Y.D2D6 + mul2 * v.Z.D2D6 + 2.0 * v.X.D2 * v.X.D6 + 2.0 * v.Y.D2 * v.Y.D6 + 2.0 * v.Z.D2 * v.Z.D6;
            result.D2D7 = mul0 * v.X.D2D7 + mul1 * v.Y.D2D7 + mul2 * v.Z.D2D7 + 2.0 * v.X.D2 * v.X.D7 + 2.0 * v.Y.D2 * v.Y.D7 + 2.0 * v.Z.D2 * v.Z.D7;
            result.D2D8 = mul0 * v.X.D2D8 + mul1 * v.Y.D2D8 + mul2 * v.Z.D2D8 + 2.0 * v.X.D2 * v.X.D8 + 2.0 * v.Y.D2 * v.Y.D8 + 2.0 * v.Z.D2 * v.Z.D8;
            result.D2D9 = mul0 * v.X.D2D9 + mul1 * v.Y.D2D9 + mul2 * v.Z.D2D9 + 2.0 * v.X.D2 * v.X.D9 + 2.0 * v.Y.D2 * v.Y.D9 + 2.0 * v.Z.D2 * v.Z.D9;
            result.D2D10 = mul0 * v.X.D2D10 + mul1 * v.Y.D2D10 + mul2 * v.Z.D2D10 + 2.0 * v.X.D2 * v.X.D10 + 2.0 * v.Y.D2 * v.Y.D10 + 2.0 * v.Z.D2 * v.Z.D10;
            result.D3D3 = mul0 * v.X.D3D3 + mul1 * v.Y.D3D3 + mul2 * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            result.D3D4 = mul0 * v.X.D3D4 + mul1 * v.Y.D3D4 + mul2 * v.Z.D3D4 + 2.0 * v.X.D3 * v.X.D4 + 2.0 * v.Y.D3 * v.Y.D4 + 2.0 * v.Z.D3 * v.Z.D4;
            result.D3D5 = mul0 * v.X.D3D5 + mul1 * v.Y.D3D5 + mul2 * v.Z.D3D5 + 2.0 * v.X.D3 * v.X.D5 + 2.0 * v.Y.D3 * v.Y.D5 + 2.0 * v.Z.D3 * v.Z.D5;
            result.D3D6 = mul0 * v.X.D3D6 + mul1 * v.Y.D3D6 + mul2 * v.Z.D3D6 + 2.0 * v.X.D3 * v.X.D6 + 2.0 * v.Y.D3 * v.Y.D6 + 2.0 * v.Z.D3 * v.Z.D6;
            result.D3D7 = mul0 * v.X.D3D7 + mul1 * v.Y.D3D7 + mul2 * v.Z.D3D7 + 2.0 * v.X.D3 * v.X.D7 + 2.0 * v.Y.D3 * v.Y.D7 + 2.0 * v.Z.D3 * v.Z.D7;
            result.D3D8 = mul0 * v.X.D3D8 + mul1 * v.Y.D3D8 + mul2 * v.Z.D3D8 + 2.0 * v.X.D3 * v.X.D8 + 2.0 * v.Y.D3 * v.Y.D8 + 2.0 * v.Z.D3 * v.Z.D8;
            result.D3D9 = mul0 * v.X.D3D9 + mul1 * v.Y.D3D9 + mul2 * v.Z.D3D9 + 2.0 * v.X.D3 * v.X.D9 + 2.0 * v.Y.D3 * v.Y.D9 + 2.0 * v.Z.D3 * v.Z.D9;
            result.D3D10 = mul0 * v.X.D3D10 + mul1 * v.Y.D3D10 + mul2 * v.Z.D3D10 + 2.0 * v.X.D3 * v.X.D10 + 2.0 * v.Y.D3 * v.Y.D10 + 2.0 * v.Z.D3 * v.Z.D10;
            result.D4D4 = mul0 * v.X.D4D4 + mul1 * v.Y.D4D4 + mul2 * v.Z.D4D4 + 2.0 * v.X.D4 * v.X.D4 + 2.0 * v.Y.D4 * v.Y.D4 + 2.0 * v.Z.D4 * v.Z.D4;
            result.D4D5 = mul0 * v.X.D4D5 + mul1 * v.Y.D4D5 + mul2 * v.Z.D4D5 + 2.0 * v.X.D4 * v.X.D5 + 2.0 * v.Y.D4 * v.Y.D5 + 2.0 * v.Z.D4 * v.Z.D5;
            result.D4D6 = mul0 * v.X.D4D6 + mul1 * v.Y.D4D6 + mul2 * v.Z.D4D6 + 2.0 * v.X.D4 * v.X.D6 + 2.0 * v.Y.D4 * v.Y.D6 + 2.0 * v.Z.D4 * v.Z.D6;
            result.D4D7 = mul0 * v.X.D4D7 + mul1 * v.Y.D4D7 + mul2 * v.Z.D4D7 + 2.0 * v.X.D4 * v.X.D7 + 2.0 * v.Y.D4 * v.Y.D7 + 2.0 * v.Z.D4 * v.Z.D7;
            result.D4D8 = mul0 * v.X.D4D8 + mul1 * v.Y.D4D8 + mul2 * v.Z.D4D8 + 2.0 * v.X.D4 * v.X.D8 + 2.0 * v.Y.D4 * v.Y.D8 + 2.0 * v.Z.D4 * v.Z.D8;
            result.D4D9 = mul0 * v.X.D4D9 + mul1 * v.Y.D4D9 + mul2 * v.Z.D4D9 + 2.0 * v.X.D4 * v.X.D9 + 2.0 * v.Y.D4 * v.Y.D9 + 2.0 * v.Z.D4 * v.Z.D9;
            result.D4D10 = mul0 * v.X.D4D10 + mul1 * v.Y.D4D10 + mul2 * v.Z.D4D10 + 2.0 * v.X.D4 * v.X.D10 + 2.0 * v.Y.D4 * v.Y.D10 + 2.0 * v.Z.D4 * v.Z.D10;
            result.D5D5 = mul0 * v.X.D5D5 + mul1 * v.Y.D5D5 + mul2 * v.Z.D5D5 + 2.0 * v.X.D5 * v.X.D5 + 2.0 * v.Y.D5 * v.Y.D5 + 2.0 * v.Z.D5 * v.Z.D5;
            result.D5D6 = mul0 * v.X.D5D6 + mul1 * v.Y.D5D6 + mul2 * v.Z.D5D6 + 2.0 * v.X.D5 * v.X.D6 + 2.0 * v.Y.D5 * v.Y.D6 + 2.0 * v.Z.D5 * v.Z.D6;
            result.D5D7 = mul0 * v.X.D5D7 + mul1 * v.Y.D5D7 + mul2 * v.Z.D5D7 + 2.0 * v.X.D5 * v.X.D7 + 2.0 * v.Y.D5 * v.Y.D7 + 2.0 * v.Z.D5 * v.Z.D7;
            result.D5D8 = mul0 * v.X.D5D8 + mul1 * v.Y.D5D8 + mul2 * v.Z.D5D8 + 2.0 * v.X.D5 * v.X.D8 + 2.0 * v.Y.D5 * v.Y.D8 + 2.0 * v.Z.D5 * v.Z.D8;
            result.D5D9 = mul0 * v.X.D5D9 + mul1 * v.Y.D5D9 + mul2 * v.Z.D5D9 + 2.0 * v.X.D5 * v.X.D9 + 2.0 * v.Y.D5 * v.Y.D9 + 2.0 * v.Z.D5 * v.Z.D9;
            result.D5D10 = mul0 * v.X.D5D10 + mul1 * v.Y.D5D10 + mul2 * v.Z.D5D10 + 2.0 * v.X.D5 * v.X.D10 + 2.0 * v.Y.D5 * v.Y.D10 + 2.0 * v.Z.D5 * v.Z.D10;
            result.D6D6 = mul0 * v.X.D6D6 + mul1 * v.Y.D6D6 + mul2 * v.Z.D6D6 + 2.0 * v.X.D6 * v.X.D6 + 2.0 * v.Y.D6 * v.Y.D6 + 2.0 * v.Z.D6 * v.Z.D6;
            result.D6D7 = mul0 * v.X.D6D7 + mul1 * v.Y.D6D7 + mul2 * v.Z.D6D7 + 2.0 * v.X.D6 * v.X.D7 + 2.0 * v.Y.D6 * v.Y.D7 + 2.0 * v.Z.D6 * v.Z.D7;
            result.D6D8 = mul0 * v.X.D6D8 + mul1 * v.Y.D6D8 + mul2 * v.Z.D6D8 + 2.0 * v.X.D6 * v.X.D8 + 2.0 * v.Y.D6 * v.Y.D8 + 2.0 * v.Z.D6 * v.Z.D8;
            result.D6D9 = mul0 * v.X.D6D9 + mul1 * v.Y.D6D9 + mul2 * v.Z.D6D9 + 2.0 * v.X.D6 * v.X.D9 + 2.0 * v.Y.D6 * v.Y.D9 + 2.0 * v.Z.D6 * v.Z.D9;
            result.D6D10 = mul0 * v.X.D6D10 + mul1 * v.Y.D6D10 + mul2 * v.Z.D6D10 + 2.0 * v.X.D6 * v.X.D10 + 2.0 * v.Y.D6 * v.Y.D10 + 2.0 * v.Z.D6 * v.Z.D10;
            result.D7D7 = mul0 * v.X.D7D7 + mul1 * v.Y.D7D7 + mul2 * v.Z.D7D7 + 2.0 * v.X.D7 * v.X.D7 + 2.0 * v.Y.D7 * v.Y.D7 + 2.0 * v.Z.D7 * v.Z.D7;
            result.D7D8 = mul0 * v.X.D7D8 + mul1 * v.Y.D7D8 + mul2 * v.Z.D7D8 + 2.0 * v.X.D7 * v.X.D8 + 2.0 * v.Y.D7 * v.Y.D8 + 2.0 * v.Z.D7 * v.Z.D8;
            result.D7D9 = mul0 * v.X.D7D9 + mul1 * v.Y.D7D9 + mul2 * v.Z.D7D9 + 2.0 * v.X.D7 * v.X.D9 + 2.0 * v.Y.D7 * v.Y.D9 + 2.0 * v.Z.D7 * v.Z.D9;
            result.D7D10 = mul0 * v.X.D7D10 + mul1 * v.Y.D7D10 + mul2 * v.Z.D7D10 + 2.0 * v.X.D7 * v.X.D10 + 2.0 * v.Y.D7 * v.Y.D10 + 2.0 * v.Z.D7 * v.Z.D10;
            result.D8D8 = mul0 * v.X.D8D8 + mul1 * v.Y.D8D8 + mul2 * v.Z.D8D8 + 2.0 * v.X.D8 * v.X.D8 + 2.0 * v.Y.D8 * v.Y.D8 + 2.0 * v.Z.D8 * v.Z.D8;
            result.D8D9 = mul0 * v.X.D8D9 + mul1 * v.Y.D8D9 + mul2 * v.Z.D8D9 + 2.0 * v.X.D8 * v.X.D9 + 2.0 * v.Y.D8 * v.Y.D9 + 2.0 * v.Z.D8 * v.Z.D9;
            result.D8D10 = mul0 * v.X.D8D10 + mul1 * v.Y.D8D10 + mul2 * v.Z.D8D10 + 2.0 * v.X.D8 * v.X.D10 + 2.0 * v.Y.D8 * v.Y.D10 + 2.0 * v.Z.D8 * v.Z.D10;
            result.D9D9 = mul0 * v.X.D9D9 + mul1 * v.Y.D9D9 + mul2 * v.Z.D9D9 + 2.0 * v.X.D9 * v.X.D9 + 2.0 * v.Y.D9 * v.Y.D9 + 2.0 * v.Z.D9 * v.Z.D9;
            result.D9D10 = mul0 * v.X.D9D10 + mul1 * v.Y.D9D10 + mul2 * v.Z.D9D10 + 2.0 * v.X.D9 * v.X.D10 + 2.0 * v.Y.D9 * v.Y.D10 + 2.0 * v.Z.D9 * v.Z.D10;
            // Last pair of the triangle. Its product part 2·c10·c10 is never negative, so when all
            // second-order input fields are zero, every diagonal entry DkDk of the result is at
            // least zero.
            result.D10D10 = mul0 * v.X.D10D10 + mul1 * v.Y.D10D10 + mul2 * v.Z.D10D10 + 2.0 * v.X.D10 * v.X.D10 + 2.0 * v.Y.D10 * v.Y.D10 + 2.0 * v.Z.D10 * v.Z.D10;

            // Returns the newly built value; this method never writes to v.
            return result;
        }
    }
}
