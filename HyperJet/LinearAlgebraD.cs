/*
 * Computes the length and squared length of three-component vectors whose X, Y and Z components
 * carry derivative fields alongside their Constant value. The Norm overloads cover the D1 to D12
 * and DD1 to DD12 vector types; each one gets the squared norm from the SquaredNorm overload for
 * its argument type and hands it to MathD.Sqrt, so MathD.Sqrt decides how derivatives pass through
 * the root. SquaredNorm builds the value x²+y²+z² from the Constant parts, then applies the chain
 * and product rules by hand. First derivatives are 2x·dx summed over the components; second
 * derivatives add 2·dx_i·dx_j to 2x·d²x. No state is shared: every method reads only its argument
 * and returns a new scalar.
 */
namespace HyperJet
{
    public static partial class LinearAlgebraD
    {
        /// <summary>
        /// Length with one derivative slot: SquaredNorm supplies the value and D0, and MathD.Sqrt
        /// turns them into the length and its derivative. For the zero vector it receives value 0
        /// and D0 0, and what it returns for that input is decided there, not here.
        /// </summary>
        public static D1Scalar Norm(D1Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Two-slot length, built the same way; SquaredNorm fills D0 and D1 before the root is
        /// taken, and no zero-length check is made first.
        /// </summary>
        public static D2Scalar Norm(D2Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Three-slot length. For v = (3, 4, 0) with X.D0 = 1 and the other derivative fields 0,
        /// the squared norm passed on has value 25 and D0 = 6.
        /// </summary>
        public static D3Scalar Norm(D3Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Four-slot length; overload resolution on D4Vector3 selects the four-slot SquaredNorm, so
        /// the scalar type that is returned matches the vector's slot count.
        /// </summary>
        public static D4Scalar Norm(D4Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Five-slot length; the squared norm is never negative for finite components, so
        /// MathD.Sqrt only sees a negative value if the Constant parts hold NaN.
        /// </summary>
        public static D5Scalar Norm(D5Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Six-slot length; compiling this line needs a MathD.Sqrt overload that takes D6Scalar,
        /// since the squared norm is not converted to another type first.
        /// </summary>
        public static D6Scalar Norm(D6Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Seven-slot length: square first, then root, with no separate handling for a zero or very
        /// small vector.
        /// </summary>
        public static D7Scalar Norm(D7Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Eight-slot length; all eight derivative fields of the squared norm are filled before
        /// MathD.Sqrt reads them.
        /// </summary>
        public static D8Scalar Norm(D8Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Nine-slot length, composed of the nine-slot SquaredNorm and MathD.Sqrt.
        /// </summary>
        public static D9Scalar Norm(D9Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Ten-slot length, composed of the ten-slot SquaredNorm and MathD.Sqrt.
        /// </summary>
        public static D10Scalar Norm(D10Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Eleven-slot length; the squared norm carries D0 to D10 into MathD.Sqrt.
        /// </summary>
        public static D11Scalar Norm(D11Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Twelve-slot length; the squared norm carries D0 to D11 into MathD.Sqrt.
        /// </summary>
        public static D12Scalar Norm(D12Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in one variable: SquaredNorm supplies D0 and D0D0, and MathD.Sqrt
        /// folds them into the first and second derivatives of the length.
        /// </summary>
        public static DD1Scalar Norm(DD1Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in two variables; the squared norm passed on carries D0, D1 and the
        /// three second-order fields D0D0, D0D1 and D1D1.
        /// </summary>
        public static DD2Scalar Norm(DD2Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in three variables; the squared norm passed on carries three
        /// gradient fields and six second-order fields.
        /// </summary>
        public static DD3Scalar Norm(DD3Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in four variables; the squared norm passed on carries four gradient
        /// fields and ten second-order fields.
        /// </summary>
        public static DD4Scalar Norm(DD4Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in five variables; the squared norm passed on carries five gradient
        /// fields and fifteen second-order fields.
        /// </summary>
        public static DD5Scalar Norm(DD5Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in six variables; the squared norm passed on carries six gradient
        /// fields and twenty-one second-order fields.
        /// </summary>
        public static DD6Scalar Norm(DD6Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in seven variables; the squared norm passed on carries seven
        /// gradient fields and twenty-eight second-order fields.
        /// </summary>
        public static DD7Scalar Norm(DD7Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in eight variables; the squared norm passed on carries eight
        /// gradient fields and thirty-six second-order fields.
        /// </summary>
        public static DD8Scalar Norm(DD8Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in nine variables; the squared norm passed on carries nine gradient
        /// fields and forty-five second-order fields.
        /// </summary>
        public static DD9Scalar Norm(DD9Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in ten variables; the squared norm passed on carries ten gradient
        /// fields and fifty-five second-order fields.
        /// </summary>
        public static DD10Scalar Norm(DD10Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in eleven variables; it uses the SquaredNorm overload that takes
        /// DD11Vector3.
        /// </summary>
        public static DD11Scalar Norm(DD11Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Second-order length in twelve variables; it uses the SquaredNorm overload that takes
        /// DD12Vector3.
        /// </summary>
        public static DD12Scalar Norm(DD12Vector3 v) => MathD.Sqrt(SquaredNorm(v));

        /// <summary>
        /// Squared length with one derivative slot. The value comes from the Constant parts, and D0
        /// follows the chain rule d(x²) = 2x·dx summed over X, Y and Z. Example: X = 3 with D0 = 1,
        /// and Y = 4, Z = 0 with D0 = 0, gives value 25 and D0 = 2·3·1 = 6.
        /// </summary>
        public static D1Scalar SquaredNorm(D1Vector3 v)
        {
            // Only Constant parts go into the constructor; the derivative field is written
            // afterwards. These are plain double products, so components above about 1.3e154 in
            // magnitude make the square overflow to infinity under IEEE rules.
            var result = new D1Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            // The doubled components are the partial derivatives of x²+y²+z² with respect to X, Y
            // and Z. They are computed once so every derivative line can reuse them.
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            // Chain rule: each component's own D0 is weighted by its partial, 2x, 2y or 2z. A
            // component whose D0 is 0 adds nothing, so a vector seeded only on X gives 2x·X.D0.
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            return result;
        }

        /// <summary>
        /// Squared length with two derivative slots. D0 and D1 are separate directions, each found
        /// by the same 2x·dx + 2y·dy + 2z·dz sum over its own field. Example: v = (1, 2, 2) with
        /// X.D0 = 1, Y.D1 = 1 and the rest 0 gives value 9, D0 = 2 and D1 = 4.
        /// </summary>
        public static D2Scalar SquaredNorm(D2Vector3 v)
        {
            var result = new D2Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            // D1 reuses the doubled components from D0; at first order the slots never mix, so D1
            // depends only on the D1 fields of the inputs.
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            return result;
        }

        /// <summary>
        /// Squared length with three derivative slots. Example: v = (0, 0, 5) with Z.D2 = 1 and
        /// every other derivative 0 gives value 25, D0 = D1 = 0 and D2 = 10. For the zero vector
        /// with finite derivative fields, the value and all three derivatives come out 0 because
        /// every doubled component is 0.
        /// </summary>
        public static D3Scalar SquaredNorm(D3Vector3 v)
        {
            var result = new D3Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            // D2 is the last slot for this type. Its line depends only on the D2 fields of X, Y
            // and Z, so the three derivative lines can run in any order once the doubled
            // components exist.
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            return result;
        }

        /// <summary>
        /// Squared length with four derivative slots. Field Dk of the result reads only the Dk
        /// fields of the components, so each slot can be seeded on its own. Example: v = (2, 0, 0)
        /// with X.D3 = 1 and all other derivatives 0 gives value 4, D3 = 4 and D0 to D2 equal to 0.
        /// </summary>
        public static D4Scalar SquaredNorm(D4Vector3 v)
        {
            var result = new D4Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            // D3 completes the four slots; a NaN in any Constant reaches this line through the
            // doubled components even when the D3 inputs are finite.
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            return result;
        }

        /// <summary>
        /// Squared length with five derivative slots. The sign of a component survives in its
        /// partial while the value stays non-negative. Example: v = (-3, 0, 0) with X.D4 = 1 gives
        /// value 9 and D4 = 2·(-3)·1 = -6, so the squared length falls as X grows toward zero.
        /// </summary>
        public static D5Scalar SquaredNorm(D5Vector3 v)
        {
            var result = new D5Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            // D4 is the last of the five slots and follows the same weighted sum as D0 to D3.
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            return result;
        }

        /// <summary>
        /// Squared length with six derivative slots. Each of D0 to D5 costs three multiplications
        /// and two additions on top of the shared doubled components. Example: v = (1, 1, 1) with
        /// X.D5 = Y.D5 = Z.D5 = 1 gives value 3 and D5 = 2 + 2 + 2 = 6.
        /// </summary>
        public static D6Scalar SquaredNorm(D6Vector3 v)
        {
            var result = new D6Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            // D5 closes the six slots; its inputs are the D5 fields of X, Y and Z and nothing else
            // besides the doubled components.
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            return result;
        }

        /// <summary>
        /// Squared length with seven derivative slots. A NaN in any Constant reaches the value and,
        /// through the doubled components, all seven derivative fields. Example: v = (0, 3, 0) with
        /// Y.D6 = 2 gives value 9 and D6 = 2·3·2 = 12.
        /// </summary>
        public static D7Scalar SquaredNorm(D7Vector3 v)
        {
            var result = new D7Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            // D6 is the seventh and last slot here, computed like the others from the matching
            // fields of each component.
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            return result;
        }

        /// <summary>
        /// Squared length with eight derivative slots. A NaN or infinity in one derivative field,
        /// such as Y.D7, reaches only result.D7, because no other line reads that field. Example: v
        /// = (1, 0, 0) with X.D7 = 0.5 gives value 1 and D7 = 1.
        /// </summary>
        public static D8Scalar SquaredNorm(D8Vector3 v)
        {
            var result = new D8Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            // D7 closes the eight slots; all eight lines share the three doubled components
            // computed above.
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            return result;
        }

        /// <summary>
        /// Squared length with nine derivative slots. Example: v = (2, 3, 6) with Y.D8 = 1 and
        /// every other derivative 0 gives value 4 + 9 + 36 = 49 and D8 = 2·3·1 = 6, with D0 to D7
        /// equal to 0.
        /// </summary>
        public static D9Scalar SquaredNorm(D9Vector3 v)
        {
            var result = new D9Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            // D8 is the ninth and last slot; it depends only on the D8 fields of X, Y and Z.
            result.D8 = _2X_ * v.X.D8 + _2Y_ * v.Y.D8 + _2Z_ * v.Z.D8;
            return result;
        }

        /// <summary>
        /// Squared length with ten derivative slots. The ten derivative lines are independent of
        /// one another, so their order does not matter; the only order the method needs is that the
        /// doubled components are computed before them.
        /// </summary>
        public static D10Scalar SquaredNorm(D10Vector3 v)
        {
            var result = new D10Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            result.D8 = _2X_ * v.X.D8 + _2Y_ * v.Y.D8 + _2Z_ * v.Z.D8;
            // D9 closes the ten slots, summing 2x·X.D9, 2y·Y.D9 and 2z·Z.D9.
            result.D9 = _2X_ * v.X.D9 + _2Y_ * v.Y.D9 + _2Z_ * v.Z.D9;
            return result;
        }

        /// <summary>
        /// Squared length with eleven derivative slots, D0 through D10. Example: v = (0.5, 0, 0)
        /// with X.D10 = 2 gives value 0.25 and D10 = 2·0.5·2 = 2.
        /// </summary>
        public static D11Scalar SquaredNorm(D11Vector3 v)
        {
            var result = new D11Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            result.D8 = _2X_ * v.X.D8 + _2Y_ * v.Y.D8 + _2Z_ * v.Z.D8;
            result.D9 = _2X_ * v.X.D9 + _2Y_ * v.Y.D9 + _2Z_ * v.Z.D9;
            // D10 is the eleventh slot and the last one this type gets; it has the same form as
            // the lines above it.
            result.D10 = _2X_ * v.X.D10 + _2Y_ * v.Y.D10 + _2Z_ * v.Z.D10;
            return result;
        }

        /// <summary>
        /// Squared length with twelve derivative slots, D0 through D11. Example: v = (1, -1, 0)
        /// with X.D11 = 1 and Y.D11 = 1 gives value 2 and D11 = 2·1·1 + 2·(-1)·1 = 0, because the
        /// two component changes cancel in the squared length.
        /// </summary>
        public static D12Scalar SquaredNorm(D12Vector3 v)
        {
            var result = new D12Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            result.D8 = _2X_ * v.X.D8 + _2Y_ * v.Y.D8 + _2Z_ * v.Z.D8;
            result.D9 = _2X_ * v.X.D9 + _2Y_ * v.Y.D9 + _2Z_ * v.Z.D9;
            result.D10 = _2X_ * v.X.D10 + _2Y_ * v.Y.D10 + _2Z_ * v.Z.D10;
            // D11 closes the twelve slots; like every first-order line, it is linear in the D11
            // inputs.
            result.D11 = _2X_ * v.X.D11 + _2Y_ * v.Y.D11 + _2Z_ * v.Z.D11;
            return result;
        }

        /// <summary>
        /// Second-order squared length in one variable. D0 is the first-order chain rule. D0D0 adds
        /// the product-rule term 2·x'·x' to 2x·x'', which makes x² curve upward even along a
        /// straight path. Example: X = 3 with D0 = 1 and D0D0 = 0 gives value 9, D0 = 6 and D0D0 =
        /// 2.
        /// </summary>
        public static DD1Scalar SquaredNorm(DD1Vector3 v)
        {
            // The value part uses only the Constant fields; the gradient and second-order fields
            // are written below.
            var result = new DD1Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            // The doubled components serve both the gradient lines and the 2x·x'' part of the
            // second-order lines.
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            // Both parts are needed. Without the 2·x'² terms, any component seeded linearly would
            // give a second derivative of 0. Without the 2x·x'' terms, curvature already carried
            // by a component would be lost.
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            return result;
        }

        /// <summary>
        /// Second-order squared length in two variables. Besides D0 and D1, three second-order
        /// fields are written, D0D0, D0D1 and D1D1, only the pairs whose first index is not above
        /// the second. Example at (3, 4, 0) with X.D0 = 1 and Y.D1 = 1: D0 = 6, D1 = 8, D0D0 = 2,
        /// D0D1 = 0, D1D1 = 2.
        /// </summary>
        public static DD2Scalar SquaredNorm(DD2Vector3 v)
        {
            var result = new DD2Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            // The mixed term is 2x·x_01 plus 2·x_0·x_1 for each component. Each product pairs D0
            // and D1 of the same component, so it is 0 when no single component depends on both
            // variables, as in the (3, 4, 0) example.
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            return result;
        }

        /// <summary>
        /// Second-order squared length in three variables: three gradient fields and six
        /// second-order fields covering index pairs 0≤i≤j≤2. Example: x = 2 with X.D0 = X.D1 = 1,
        /// second derivatives 0 and Y, Z constant gives D0 = D1 = 4 and D0D0 = D0D1 = D1D1 = 2,
        /// with the pairs that involve index 2 equal to 0.
        /// </summary>
        public static DD3Scalar SquaredNorm(DD3Vector3 v)
        {
            var result = new DD3Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            // D0D2 takes D0 from one factor and D2 from the other, within each component; swapping
            // the order of the factors gives the same number, so only one of the two symmetric
            // pairs is computed.
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            return result;
        }

        /// <summary>
        /// Second-order squared length in four variables: four gradient fields and ten second-order
        /// fields. Every product in a line uses fields of a single component, so X is never
        /// multiplied with Y. Example: Y = 5 with Y.D3 = 1 and the rest 0 gives value 25, D3 = 10
        /// and D3D3 = 2.
        /// </summary>
        public static DD4Scalar SquaredNorm(DD4Vector3 v)
        {
            var result = new DD4Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            // D0D3 is the last mixed pair that starts with variable 0; the lines continue with
            // pairs starting at 1, 2 and 3, in that order.
            result.D0D3 = _2X_ * v.X.D0D3 + _2Y_ * v.Y.D0D3 + _2Z_ * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = _2X_ * v.X.D1D3 + _2Y_ * v.Y.D1D3 + _2Z_ * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = _2X_ * v.X.D2D3 + _2Y_ * v.Y.D2D3 + _2Z_ * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D3D3 = _2X_ * v.X.D3D3 + _2Y_ * v.Y.D3D3 + _2Z_ * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            return result;
        }

        /// <summary>
        /// Second-order squared length in five variables: five gradient fields and fifteen
        /// second-order fields. A component can carry its own curvature. Example: X = 1 with X.D4 =
        /// 0 and X.D4D4 = 3 gives D4 = 0 and D4D4 = 2·1·3 = 6, which comes entirely from the 2x·x''
        /// part.
        /// </summary>
        public static DD5Scalar SquaredNorm(DD5Vector3 v)
        {
            var result = new DD5Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D0D3 = _2X_ * v.X.D0D3 + _2Y_ * v.Y.D0D3 + _2Z_ * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D0D4 = _2X_ * v.X.D0D4 + _2Y_ * v.Y.D0D4 + _2Z_ * v.Z.D0D4 + 2.0 * v.X.D0 * v.X.D4 + 2.0 * v.Y.D0 * v.Y.D4 + 2.0 * v.Z.D0 * v.Z.D4;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = _2X_ * v.X.D1D3 + _2Y_ * v.Y.D1D3 + _2Z_ * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D1D4 = _2X_ * v.X.D1D4 + _2Y_ * v.Y.D1D4 + _2Z_ * v.Z.D1D4 + 2.0 * v.X.D1 * v.X.D4 + 2.0 * v.Y.D1 * v.Y.D4 + 2.0 * v.Z.D1 * v.Z.D4;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = _2X_ * v.X.D2D3 + _2Y_ * v.Y.D2D3 + _2Z_ * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D2D4 = _2X_ * v.X.D2D4 + _2Y_ * v.Y.D2D4 + _2Z_ * v.Z.D2D4 + 2.0 * v.X.D2 * v.X.D4 + 2.0 * v.Y.D2 * v.Y.D4 + 2.0 * v.Z.D2 * v.Z.D4;
            result.D3D3 = _2X_ * v.X.D3D3 + _2Y_ * v.Y.D3D3 + _2Z_ * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            result.D3D4 = _2X_ * v.X.D3D4 + _2Y_ * v.Y.D3D4 + _2Z_ * v.Z.D3D4 + 2.0 * v.X.D3 * v.X.D4 + 2.0 * v.Y.D3 * v.Y.D4 + 2.0 * v.Z.D3 * v.Z.D4;
            // D4D4 is the last diagonal entry. The product term doubles the square of each
            // component's D4, so it is never negative for finite inputs.
            result.D4D4 = _2X_ * v.X.D4D4 + _2Y_ * v.Y.D4D4 + _2Z_ * v.Z.D4D4 + 2.0 * v.X.D4 * v.X.D4 + 2.0 * v.Y.D4 * v.Y.D4 + 2.0 * v.Z.D4 * v.Z.D4;
            return result;
        }

        /// <summary>
        /// Second-order squared length in six variables: six gradient fields and twenty-one
        /// second-order fields. Example: Z = 2 with Z.D5 = 1 and Z.D5D5 = -1 gives D5 = 4 and D5D5
        /// = 2·2·(-1) + 2·1·1 = -2, showing that the second derivative can be negative when a
        /// component curves inward.
        /// </summary>
        public static DD6Scalar SquaredNorm(DD6Vector3 v)
        {
            // The value from the Constant parts is unaffected by how many variables the type
            // tracks.
            var result = new DD6Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D0D3 = _2X_ * v.X.D0D3 + _2Y_ * v.Y.D0D3 + _2Z_ * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D0D4 = _2X_ * v.X.D0D4 + _2Y_ * v.Y.D0D4 + _2Z_ * v.Z.D0D4 + 2.0 * v.X.D0 * v.X.D4 + 2.0 * v.Y.D0 * v.Y.D4 + 2.0 * v.Z.D0 * v.Z.D4;
            // D0D5 ends the row of pairs for variable 0; each later row starts at its own
            // diagonal.
            result.D0D5 = _2X_ * v.X.D0D5 + _2Y_ * v.Y.D0D5 + _2Z_ * v.Z.D0D5 + 2.0 * v.X.D0 * v.X.D5 + 2.0 * v.Y.D0 * v.Y.D5 + 2.0 * v.Z.D0 * v.Z.D5;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = _2X_ * v.X.D1D3 + _2Y_ * v.Y.D1D3 + _2Z_ * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D1D4 = _2X_ * v.X.D1D4 + _2Y_ * v.Y.D1D4 + _2Z_ * v.Z.D1D4 + 2.0 * v.X.D1 * v.X.D4 + 2.0 * v.Y.D1 * v.Y.D4 + 2.0 * v.Z.D1 * v.Z.D4;
            result.D1D5 = _2X_ * v.X.D1D5 + _2Y_ * v.Y.D1D5 + _2Z_ * v.Z.D1D5 + 2.0 * v.X.D1 * v.X.D5 + 2.0 * v.Y.D1 * v.Y.D5 + 2.0 * v.Z.D1 * v.Z.D5;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = _2X_ * v.X.D2D3 + _2Y_ * v.Y.D2D3 + _2Z_ * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D2D4 = _2X_ * v.X.D2D4 + _2Y_ * v.Y.D2D4 + _2Z_ * v.Z.D2D4 + 2.0 * v.X.D2 * v.X.D4 + 2.0 * v.Y.D2 * v.Y.D4 + 2.0 * v.Z.D2 * v.Z.D4;
            result.D2D5 = _2X_ * v.X.D2D5 + _2Y_ * v.Y.D2D5 + _2Z_ * v.Z.D2D5 + 2.0 * v.X.D2 * v.X.D5 + 2.0 * v.Y.D2 * v.Y.D5 + 2.0 * v.Z.D2 * v.Z.D5;
            result.D3D3 = _2X_ * v.X.D3D3 + _2Y_ * v.Y.D3D3 + _2Z_ * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            result.D3D4 = _2X_ * v.X.D3D4 + _2Y_ * v.Y.D3D4 + _2Z_ * v.Z.D3D4 + 2.0 * v.X.D3 * v.X.D4 + 2.0 * v.Y.D3 * v.Y.D4 + 2.0 * v.Z.D3 * v.Z.D4;
            result.D3D5 = _2X_ * v.X.D3D5 + _2Y_ * v.Y.D3D5 + _2Z_ * v.Z.D3D5 + 2.0 * v.X.D3 * v.X.D5 + 2.0 * v.Y.D3 * v.Y.D5 + 2.0 * v.Z.D3 * v.Z.D5;
            result.D4D4 = _2X_ * v.X.D4D4 + _2Y_ * v.Y.D4D4 + _2Z_ * v.Z.D4D4 + 2.0 * v.X.D4 * v.X.D4 + 2.0 * v.Y.D4 * v.Y.D4 + 2.0 * v.Z.D4 * v.Z.D4;
            result.D4D5 = _2X_ * v.X.D4D5 + _2Y_ * v.Y.D4D5 + _2Z_ * v.Z.D4D5 + 2.0 * v.X.D4 * v.X.D5 + 2.0 * v.Y.D4 * v.Y.D5 + 2.0 * v.Z.D4 * v.Z.D5;
            result.D5D5 = _2X_ * v.X.D5D5 + _2Y_ * v.Y.D5D5 + _2Z_ * v.Z.D5D5 + 2.0 * v.X.D5 * v.X.D5 + 2.0 * v.Y.D5 * v.Y.D5 + 2.0 * v.Z.D5 * v.Z.D5;
            return result;
        }

        /// <summary>
        /// Second-order squared length in seven variables: seven gradient fields and twenty-eight
        /// second-order fields. The number of second-order lines is n(n+1)/2 for n variables, so
        /// going from six to seven variables adds one gradient line and seven second-order lines.
        /// </summary>
        public static DD7Scalar SquaredNorm(DD7Vector3 v)
        {
            var result = new DD7Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D0D3 = _2X_ * v.X.D0D3 + _2Y_ * v.Y.D0D3 + _2Z_ * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D0D4 = _2X_ * v.X.D0D4 + _2Y_ * v.Y.D0D4 + _2Z_ * v.Z.D0D4 + 2.0 * v.X.D0 * v.X.D4 + 2.0 * v.Y.D0 * v.Y.D4 + 2.0 * v.Z.D0 * v.Z.D4;
            result.D0D5 = _2X_ * v.X.D0D5 + _2Y_ * v.Y.D0D5 + _2Z_ * v.Z.D0D5 + 2.0 * v.X.D0 * v.X.D5 + 2.0 * v.Y.D0 * v.Y.D5 + 2.0 * v.Z.D0 * v.Z.D5;
            // D0D6 is the last pair of the first row; the rows that follow each start one index
            // later and end at index 6.
            result.D0D6 = _2X_ * v.X.D0D6 + _2Y_ * v.Y.D0D6 + _2Z_ * v.Z.D0D6 + 2.0 * v.X.D0 * v.X.D6 + 2.0 * v.Y.D0 * v.Y.D6 + 2.0 * v.Z.D0 * v.Z.D6;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = _2X_ * v.X.D1D3 + _2Y_ * v.Y.D1D3 + _2Z_ * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D1D4 = _2X_ * v.X.D1D4 + _2Y_ * v.Y.D1D4 + _2Z_ * v.Z.D1D4 + 2.0 * v.X.D1 * v.X.D4 + 2.0 * v.Y.D1 * v.Y.D4 + 2.0 * v.Z.D1 * v.Z.D4;
            result.D1D5 = _2X_ * v.X.D1D5 + _2Y_ * v.Y.D1D5 + _2Z_ * v.Z.D1D5 + 2.0 * v.X.D1 * v.X.D5 + 2.0 * v.Y.D1 * v.Y.D5 + 2.0 * v.Z.D1 * v.Z.D5;
            result.D1D6 = _2X_ * v.X.D1D6 + _2Y_ * v.Y.D1D6 + _2Z_ * v.Z.D1D6 + 2.0 * v.X.D1 * v.X.D6 + 2.0 * v.Y.D1 * v.Y.D6 + 2.0 * v.Z.D1 * v.Z.D6;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = _2X_ * v.X.D2D3 + _2Y_ * v.Y.D2D3 + _2Z_ * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D2D4 = _2X_ * v.X.D2D4 + _2Y_ * v.Y.D2D4 + _2Z_ * v.Z.D2D4 + 2.0 * v.X.D2 * v.X.D4 + 2.0 * v.Y.D2 * v.Y.D4 + 2.0 * v.Z.D2 * v.Z.D4;
            result.D2D5 = _2X_ * v.X.D2D5 + _2Y_ * v.Y.D2D5 + _2Z_ * v.Z.D2D5 + 2.0 * v.X.D2 * v.X.D5 + 2.0 * v.Y.D2 * v.Y.D5 + 2.0 * v.Z.D2 * v.Z.D5;
            result.D2D6 = _2X_ * v.X.D2D6 + _2Y_ * v.Y.D2D6 + _2Z_ * v.Z.D2D6 + 2.0 * v.X.D2 * v.X.D6 + 2.0 * v.Y.D2 * v.Y.D6 + 2.0 * v.Z.D2 * v.Z.D6;
            result.D3D3 = _2X_ * v.X.D3D3 + _2Y_ * v.Y.D3D3 + _2Z_ * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            result.D3D4 = _2X_ * v.X.D3D4 + _2Y_ * v.Y.D3D4 + _2Z_ * v.Z.D3D4 + 2.0 * v.X.D3 * v.X.D4 + 2.0 * v.Y.D3 * v.Y.D4 + 2.0 * v.Z.D3 * v.Z.D4;
            result.D3D5 = _2X_ * v.X.D3D5 + _2Y_ * v.Y.D3D5 + _2Z_ * v.Z.D3D5 + 2.0 * v.X.D3 * v.X.D5 + 2.0 * v.Y.D3 * v.Y.D5 + 2.0 * v.Z.D3 * v.Z.D5;
            result.D3D6 = _2X_ * v.X.D3D6 + _2Y_ * v.Y.D3D6 + _2Z_ * v.Z.D3D6 + 2.0 * v.X.D3 * v.X.D6 + 2.0 * v.Y.D3 * v.Y.D6 + 2.0 * v.Z.D3 * v.Z.D6;
            result.D4D4 = _2X_ * v.X.D4D4 + _2Y_ * v.Y.D4D4 + _2Z_ * v.Z.D4D4 + 2.0 * v.X.D4 * v.X.D4 + 2.0 * v.Y.D4 * v.Y.D4 + 2.0 * v.Z.D4 * v.Z.D4;
            result.D4D5 = _2X_ * v.X.D4D5 + _2Y_ * v.Y.D4D5 + _2Z_ * v.Z.D4D5 + 2.0 * v.X.D4 * v.X.D5 + 2.0 * v.Y.D4 * v.Y.D5 + 2.0 * v.Z.D4 * v.Z.D5;
            result.D4D6 = _2X_ * v.X.D4D6 + _2Y_ * v.Y.D4D6 + _2Z_ * v.Z.D4D6 + 2.0 * v.X.D4 * v.X.D6 + 2.0 * v.Y.D4 * v.Y.D6 + 2.0 * v.Z.D4 * v.Z.D6;
            result.D5D5 = _2X_ * v.X.D5D5 + _2Y_ * v.Y.D5D5 + _2Z_ * v.Z.D5D5 + 2.0 * v.X.D5 * v.X.D5 + 2.0 * v.Y.D5 * v.Y.D5 + 2.0 * v.Z.D5 * v.Z.D5;
            result.D5D6 = _2X_ * v.X.D5D6 + _2Y_ * v.Y.D5D6 + _2Z_ * v.Z.D5D6 + 2.0 * v.X.D5 * v.X.D6 + 2.0 * v.Y.D5 * v.Y.D6 + 2.0 * v.Z.D5 * v.Z.D6;
            // D6D6 closes the second-order fields for seven variables.
            result.D6D6 = _2X_ * v.X.D6D6 + _2Y_ * v.Y.D6D6 + _2Z_ * v.Z.D6D6 + 2.0 * v.X.D6 * v.X.D6 + 2.0 * v.Y.D6 * v.Y.D6 + 2.0 * v.Z.D6 * v.Z.D6;
            return result;
        }

        /// <summary>
        /// Second-order squared length in eight variables: eight gradient fields and thirty-six
        /// second-order fields. Example: X = 1 with X.D2 = X.D5 = 1 and second derivatives 0 gives
        /// D2 = D5 = 2 and D2D2 = D2D5 = D5D5 = 2, with the other pairs 0.
        /// </summary>
        public static DD8Scalar SquaredNorm(DD8Vector3 v)
        {
            var result = new DD8Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D0D3 = _2X_ * v.X.D0D3 + _2Y_ * v.Y.D0D3 + _2Z_ * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D0D4 = _2X_ * v.X.D0D4 + _2Y_ * v.Y.D0D4 + _2Z_ * v.Z.D0D4 + 2.0 * v.X.D0 * v.X.D4 + 2.0 * v.Y.D0 * v.Y.D4 + 2.0 * v.Z.D0 * v.Z.D4;
            result.D0D5 = _2X_ * v.X.D0D5 + _2Y_ * v.Y.D0D5 + _2Z_ * v.Z.D0D5 + 2.0 * v.X.D0 * v.X.D5 + 2.0 * v.Y.D0 * v.Y.D5 + 2.0 * v.Z.D0 * v.Z.D5;
            result.D0D6 = _2X_ * v.X.D0D6 + _2Y_ * v.Y.D0D6 + _2Z_ * v.Z.D0D6 + 2.0 * v.X.D0 * v.X.D6 + 2.0 * v.Y.D0 * v.Y.D6 + 2.0 * v.Z.D0 * v.Z.D6;
            result.D0D7 = _2X_ * v.X.D0D7 + _2Y_ * v.Y.D0D7 + _2Z_ * v.Z.D0D7 + 2.0 * v.X.D0 * v.X.D7 + 2.0 * v.Y.D0 * v.Y.D7 + 2.0 * v.Z.D0 * v.Z.D7;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = _2X_ * v.X.D1D3 + _2Y_ * v.Y.D1D3 + _2Z_ * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D1D4 = _2X_ * v.X.D1D4 + _2Y_ * v.Y.D1D4 + _2Z_ * v.Z.D1D4 + 2.0 * v.X.D1 * v.X.D4 + 2.0 * v.Y.D1 * v.Y.D4 + 2.0 * v.Z.D1 * v.Z.D4;
            result.D1D5 = _2X_ * v.X.D1D5 + _2Y_ * v.Y.D1D5 + _2Z_ * v.Z.D1D5 + 2.0 * v.X.D1 * v.X.D5 + 2.0 * v.Y.D1 * v.Y.D5 + 2.0 * v.Z.D1 * v.Z.D5;
            result.D1D6 = _2X_ * v.X.D1D6 + _2Y_ * v.Y.D1D6 + _2Z_ * v.Z.D1D6 + 2.0 * v.X.D1 * v.X.D6 + 2.0 * v.Y.D1 * v.Y.D6 + 2.0 * v.Z.D1 * v.Z.D6;
            result.D1D7 = _2X_ * v.X.D1D7 + _2Y_ * v.Y.D1D7 + _2Z_ * v.Z.D1D7 + 2.0 * v.X.D1 * v.X.D7 + 2.0 * v.Y.D1 * v.Y.D7 + 2.0 * v.Z.D1 * v.Z.D7;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = _2X_ * v.X.D2D3 + _2Y_ * v.Y.D2D3 + _2Z_ * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D2D4 = _2X_ * v.X.D2D4 + _2Y_ * v.Y.D2D4 + _2Z_ * v.Z.D2D4 + 2.0 * v.X.D2 * v.X.D4 + 2.0 * v.Y.D2 * v.Y.D4 + 2.0 * v.Z.D2 * v.Z.D4;
            // D2D5 in the example above is 2·X.D2·X.D5 = 2, since X.D2D5 is 0 and the Y and Z
            // components do not depend on variables 2 or 5.
            result.D2D5 = _2X_ * v.X.D2D5 + _2Y_ * v.Y.D2D5 + _2Z_ * v.Z.D2D5 + 2.0 * v.X.D2 * v.X.D5 + 2.0 * v.Y.D2 * v.Y.D5 + 2.0 * v.Z.D2 * v.Z.D5;
            result.D2D6 = _2X_ * v.X.D2D6 + _2Y_ * v.Y.D2D6 + _2Z_ * v.Z.D2D6 + 2.0 * v.X.D2 * v.X.D6 + 2.0 * v.Y.D2 * v.Y.D6 + 2.0 * v.Z.D2 * v.Z.D6;
            result.D2D7 = _2X_ * v.X.D2D7 + _2Y_ * v.Y.D2D7 + _2Z_ * v.Z.D2D7 + 2.0 * v.X.D2 * v.X.D7 + 2.0 * v.Y.D2 * v.Y.D7 + 2.0 * v.Z.D2 * v.Z.D7;
            result.D3D3 = _2X_ * v.X.D3D3 + _2Y_ * v.Y.D3D3 + _2Z_ * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            result.D3D4 = _2X_ * v.X.D3D4 + _2Y_ * v.Y.D3D4 + _2Z_ * v.Z.D3D4 + 2.0 * v.X.D3 * v.X.D4 + 2.0 * v.Y.D3 * v.Y.D4 + 2.0 * v.Z.D3 * v.Z.D4;
            result.D3D5 = _2X_ * v.X.D3D5 + _2Y_ * v.Y.D3D5 + _2Z_ * v.Z.D3D5 + 2.0 * v.X.D3 * v.X.D5 + 2.0 * v.Y.D3 * v.Y.D5 + 2.0 * v.Z.D3 * v.Z.D5;
            result.D3D6 = _2X_ * v.X.D3D6 + _2Y_ * v.Y.D3D6 + _2Z_ * v.Z.D3D6 + 2.0 * v.X.D3 * v.X.D6 + 2.0 * v.Y.D3 * v.Y.D6 + 2.0 * v.Z.D3 * v.Z.D6;
            result.D3D7 = _2X_ * v.X.D3D7 + _2Y_ * v.Y.D3D7 + _2Z_ * v.Z.D3D7 + 2.0 * v.X.D3 * v.X.D7 + 2.0 * v.Y.D3 * v.Y.D7 + 2.0 * v.Z.D3 * v.Z.D7;
            result.D4D4 = _2X_ * v.X.D4D4 + _2Y_ * v.Y.D4D4 + _2Z_ * v.Z.D4D4 + 2.0 * v.X.D4 * v.X.D4 + 2.0 * v.Y.D4 * v.Y.D4 + 2.0 * v.Z.D4 * v.Z.D4;
            result.D4D5 = _2X_ * v.X.D4D5 + _2Y_ * v.Y.D4D5 + _2Z_ * v.Z.D4D5 + 2.0 * v.X.D4 * v.X.D5 + 2.0 * v.Y.D4 * v.Y.D5 + 2.0 * v.Z.D4 * v.Z.D5;
            result.D4D6 = _2X_ * v.X.D4D6 + _2Y_ * v.Y.D4D6 + _2Z_ * v.Z.D4D6 + 2.0 * v.X.D4 * v.X.D6 + 2.0 * v.Y.D4 * v.Y.D6 + 2.0 * v.Z.D4 * v.Z.D6;
            result.D4D7 = _2X_ * v.X.D4D7 + _2Y_ * v.Y.D4D7 + _2Z_ * v.Z.D4D7 + 2.0 * v.X.D4 * v.X.D7 + 2.0 * v.Y.D4 * v.Y.D7 + 2.0 * v.Z.D4 * v.Z.D7;
            result.D5D5 = _2X_ * v.X.D5D5 + _2Y_ * v.Y.D5D5 + _2Z_ * v.Z.D5D5 + 2.0 * v.X.D5 * v.X.D5 + 2.0 * v.Y.D5 * v.Y.D5 + 2.0 * v.Z.D5 * v.Z.D5;
            result.D5D6 = _2X_ * v.X.D5D6 + _2Y_ * v.Y.D5D6 + _2Z_ * v.Z.D5D6 + 2.0 * v.X.D5 * v.X.D6 + 2.0 * v.Y.D5 * v.Y.D6 + 2.0 * v.Z.D5 * v.Z.D6;
            result.D5D7 = _2X_ * v.X.D5D7 + _2Y_ * v.Y.D5D7 + _2Z_ * v.Z.D5D7 + 2.0 * v.X.D5 * v.X.D7 + 2.0 * v.Y.D5 * v.Y.D7 + 2.0 * v.Z.D5 * v.Z.D7;
            result.D6D6 = _2X_ * v.X.D6D6 + _2Y_ * v.Y.D6D6 + _2Z_ * v.Z.D6D6 + 2.0 * v.X.D6 * v.X.D6 + 2.0 * v.Y.D6 * v.Y.D6 + 2.0 * v.Z.D6 * v.Z.D6;
            result.D6D7 = _2X_ * v.X.D6D7 + _2Y_ * v.Y.D6D7 + _2Z_ * v.Z.D6D7 + 2.0 * v.X.D6 * v.X.D7 + 2.0 * v.Y.D6 * v.Y.D7 + 2.0 * v.Z.D6 * v.Z.D7;
            // D7D7 closes the thirty-six second-order fields for eight variables.
            result.D7D7 = _2X_ * v.X.D7D7 + _2Y_ * v.Y.D7D7 + _2Z_ * v.Z.D7D7 + 2.0 * v.X.D7 * v.X.D7 + 2.0 * v.Y.D7 * v.Y.D7 + 2.0 * v.Z.D7 * v.Z.D7;
            return result;
        }

        /// <summary>
        /// Second-order squared length in nine variables: nine gradient fields and forty-five
        /// second-order fields. Example: v = (2, 3, 6) with Y.D8 = 1 and all other derivatives 0
        /// gives value 49, D8 = 6 and D8D8 = 2, with every other second-order field 0.
        /// </summary>
        public static DD9Scalar SquaredNorm(DD9Vector3 v)
        {
            var result = new DD9Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            result.D8 = _2X_ * v.X.D8 + _2Y_ * v.Y.D8 + _2Z_ * v.Z.D8;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D0D3 = _2X_ * v.X.D0D3 + _2Y_ * v.Y.D0D3 + _2Z_ * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D0D4 = _2X_ * v.X.D0D4 + _2Y_ * v.Y.D0D4 + _2Z_ * v.Z.D0D4 + 2.0 * v.X.D0 * v.X.D4 + 2.0 * v.Y.D0 * v.Y.D4 + 2.0 * v.Z.D0 * v.Z.D4;
            result.D0D5 = _2X_ * v.X.D0D5 + _2Y_ * v.Y.D0D5 + _2Z_ * v.Z.D0D5 + 2.0 * v.X.D0 * v.X.D5 + 2.0 * v.Y.D0 * v.Y.D5 + 2.0 * v.Z.D0 * v.Z.D5;
            result.D0D6 = _2X_ * v.X.D0D6 + _2Y_ * v.Y.D0D6 + _2Z_ * v.Z.D0D6 + 2.0 * v.X.D0 * v.X.D6 + 2.0 * v.Y.D0 * v.Y.D6 + 2.0 * v.Z.D0 * v.Z.D6;
            result.D0D7 = _2X_ * v.X.D0D7 + _2Y_ * v.Y.D0D7 + _2Z_ * v.Z.D0D7 + 2.0 * v.X.D0 * v.X.D7 + 2.0 * v.Y.D0 * v.Y.D7 + 2.0 * v.Z.D0 * v.Z.D7;
            // D0D8 ends the first row of nine pairs; the rows that follow have eight, seven and so
            // on down to one pair.
            result.D0D8 = _2X_ * v.X.D0D8 + _2Y_ * v.Y.D0D8 + _2Z_ * v.Z.D0D8 + 2.0 * v.X.D0 * v.X.D8 + 2.0 * v.Y.D0 * v.Y.D8 + 2.0 * v.Z.D0 * v.Z.D8;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = _2X_ * v.X.D1D3 + _2Y_ * v.Y.D1D3 + _2Z_ * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D1D4 = _2X_ * v.X.D1D4 + _2Y_ * v.Y.D1D4 + _2Z_ * v.Z.D1D4 + 2.0 * v.X.D1 * v.X.D4 + 2.0 * v.Y.D1 * v.Y.D4 + 2.0 * v.Z.D1 * v.Z.D4;
            result.D1D5 = _2X_ * v.X.D1D5 + _2Y_ * v.Y.D1D5 + _2Z_ * v.Z.D1D5 + 2.0 * v.X.D1 * v.X.D5 + 2.0 * v.Y.D1 * v.Y.D5 + 2.0 * v.Z.D1 * v.Z.D5;
            result.D1D6 = _2X_ * v.X.D1D6 + _2Y_ * v.Y.D1D6 + _2Z_ * v.Z.D1D6 + 2.0 * v.X.D1 * v.X.D6 + 2.0 * v.Y.D1 * v.Y.D6 + 2.0 * v.Z.D1 * v.Z.D6;
            result.D1D7 = _2X_ * v.X.D1D7 + _2Y_ * v.Y.D1D7 + _2Z_ * v.Z.D1D7 + 2.0 * v.X.D1 * v.X.D7 + 2.0 * v.Y.D1 * v.Y.D7 + 2.0 * v.Z.D1 * v.Z.D7;
            result.D1D8 = _2X_ * v.X.D1D8 + _2Y_ * v.Y.D1D8 + _2Z_ * v.Z.D1D8 + 2.0 * v.X.D1 * v.X.D8 + 2.0 * v.Y.D1 * v.Y.D8 + 2.0 * v.Z.D1 * v.Z.D8;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = _2X_ * v.X.D2D3 + _2Y_ * v.Y.D2D3 + _2Z_ * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D2D4 = _2X_ * v.X.D2D4 + _2Y_ * v.Y.D2D4 + _2Z_ * v.Z.D2D4 + 2.0 * v.X.D2 * v.X.D4 + 2.0 * v.Y.D2 * v.Y.D4 + 2.0 * v.Z.D2 * v.Z.D4;
            result.D2D5 = _2X_ * v.X.D2D5 + _2Y_ * v.Y.D2D5 + _2Z_ * v.Z.D2D5 + 2.0 * v.X.D2 * v.X.D5 + 2.0 * v.Y.D2 * v.Y.D5 + 2.0 * v.Z.D2 * v.Z.D5;
            result.D2D6 = _2X_ * v.X.D2D6 + _2Y_ * v.Y.D2D6 + _2Z_ * v.Z.D2D6 + 2.0 * v.X.D2 * v.X.D6 + 2.0 * v.Y.D2 * v.Y.D6 + 2.0 * v.Z.D2 * v.Z.D6;
            result.D2D7 = _2X_ * v.X.D2D7 + _2Y_ * v.Y.D2D7 + _2Z_ * v.Z.D2D7 + 2.0 * v.X.D2 * v.X.D7 + 2.0 * v.Y.D2 * v.Y.D7 + 2.0 * v.Z.D2 * v.Z.D7;
            result.D2D8 = _2X_ * v.X.D2D8 + _2Y_ * v.Y.D2D8 + _2Z_ * v.Z.D2D8 + 2.0 * v.X.D2 * v.X.D8 + 2.0 * v.Y.D2 * v.Y.D8 + 2.0 * v.Z.D2 * v.Z.D8;
            result.D3D3 = _2X_ * v.X.D3D3 + _2Y_ * v.Y.D3D3 + _2Z_ * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            result.D3D4 = _2X_ * v.X.D3D4 + _2Y_ * v.Y.D3D4 + _2Z_ * v.Z.D3D4 + 2.0 * v.X.D3 * v.X.D4 + 2.0 * v.Y.D3 * v.Y.D4 + 2.0 * v.Z.D3 * v.Z.D4;
            result.D3D5 = _2X_ * v.X.D3D5 + _2Y_ * v.Y.D3D5 + _2Z_ * v.Z.D3D5 + 2.0 * v.X.D3 * v.X.D5 + 2.0 * v.Y.D3 * v.Y.D5 + 2.0 * v.Z.D3 * v.Z.D5;
            result.D3D6 = _2X_ * v.X.D3D6 + _2Y_ * v.Y.D3D6 + _2Z_ * v.Z.D3D6 + 2.0 * v.X.D3 * v.X.D6 + 2.0 * v.Y.D3 * v.Y.D6 + 2.0 * v.Z.D3 * v.Z.D6;
            result.D3D7 = _2X_ * v.X.D3D7 + _2Y_ * v.Y.D3D7 + _2Z_ * v.Z.D3D7 + 2.0 * v.X.D3 * v.X.D7 + 2.0 * v.Y.D3 * v.Y.D7 + 2.0 * v.Z.D3 * v.Z.D7;
            result.D3D8 = _2X_ * v.X.D3D8 + _2Y_ * v.Y.D3D8 + _2Z_ * v.Z.D3D8 + 2.0 * v.X.D3 * v.X.D8 + 2.0 * v.Y.D3 * v.Y.D8 + 2.0 * v.Z.D3 * v.Z.D8;
            result.D4D4 = _2X_ * v.X.D4D4 + _2Y_ * v.Y.D4D4 + _2Z_ * v.Z.D4D4 + 2.0 * v.X.D4 * v.X.D4 + 2.0 * v.Y.D4 * v.Y.D4 + 2.0 * v.Z.D4 * v.Z.D4;
            result.D4D5 = _2X_ * v.X.D4D5 + _2Y_ * v.Y.D4D5 + _2Z_ * v.Z.D4D5 + 2.0 * v.X.D4 * v.X.D5 + 2.0 * v.Y.D4 * v.Y.D5 + 2.0 * v.Z.D4 * v.Z.D5;
            result.D4D6 = _2X_ * v.X.D4D6 + _2Y_ * v.Y.D4D6 + _2Z_ * v.Z.D4D6 + 2.0 * v.X.D4 * v.X.D6 + 2.0 * v.Y.D4 * v.Y.D6 + 2.0 * v.Z.D4 * v.Z.D6;
            result.D4D7 = _2X_ * v.X.D4D7 + _2Y_ * v.Y.D4D7 + _2Z_ * v.Z.D4D7 + 2.0 * v.X.D4 * v.X.D7 + 2.0 * v.Y.D4 * v.Y.D7 + 2.0 * v.Z.D4 * v.Z.D7;
            result.D4D8 = _2X_ * v.X.D4D8 + _2Y_ * v.Y.D4D8 + _2Z_ * v.Z.D4D8 + 2.0 * v.X.D4 * v.X.D8 + 2.0 * v.Y.D4 * v.Y.D8 + 2.0 * v.Z.D4 * v.Z.D8;
            result.D5D5 = _2X_ * v.X.D5D5 + _2Y_ * v.Y.D5D5 + _2Z_ * v.Z.D5D5 + 2.0 * v.X.D5 * v.X.D5 + 2.0 * v.Y.D5 * v.Y.D5 + 2.0 * v.Z.D5 * v.Z.D5;
            result.D5D6 = _2X_ * v.X.D5D6 + _2Y_ * v.Y.D5D6 + _2Z_ * v.Z.D5D6 + 2.0 * v.X.D5 * v.X.D6 + 2.0 * v.Y.D5 * v.Y.D6 + 2.0 * v.Z.D5 * v.Z.D6;
            result.D5D7 = _2X_ * v.X.D5D7 + _2Y_ * v.Y.D5D7 + _2Z_ * v.Z.D5D7 + 2.0 * v.X.D5 * v.X.D7 + 2.0 * v.Y.D5 * v.Y.D7 + 2.0 * v.Z.D5 * v.Z.D7;
            result.D5D8 = _2X_ * v.X.D5D8 + _2Y_ * v.Y.D5D8 + _2Z_ * v.Z.D5D8 + 2.0 * v.X.D5 * v.X.D8 + 2.0 * v.Y.D5 * v.Y.D8 + 2.0 * v.Z.D5 * v.Z.D8;
            result.D6D6 = _2X_ * v.X.D6D6 + _2Y_ * v.Y.D6D6 + _2Z_ * v.Z.D6D6 + 2.0 * v.X.D6 * v.X.D6 + 2.0 * v.Y.D6 * v.Y.D6 + 2.0 * v.Z.D6 * v.Z.D6;
            result.D6D7 = _2X_ * v.X.D6D7 + _2Y_ * v.Y.D6D7 + _2Z_ * v.Z.D6D7 + 2.0 * v.X.D6 * v.X.D7 + 2.0 * v.Y.D6 * v.Y.D7 + 2.0 * v.Z.D6 * v.Z.D7;
            result.D6D8 = _2X_ * v.X.D6D8 + _2Y_ * v.Y.D6D8 + _2Z_ * v.Z.D6D8 + 2.0 * v.X.D6 * v.X.D8 + 2.0 * v.Y.D6 * v.Y.D8 + 2.0 * v.Z.D6 * v.Z.D8;
            result.D7D7 = _2X_ * v.X.D7D7 + _2Y_ * v.Y.D7D7 + _2Z_ * v.Z.D7D7 + 2.0 * v.X.D7 * v.X.D7 + 2.0 * v.Y.D7 * v.Y.D7 + 2.0 * v.Z.D7 * v.Z.D7;
            result.D7D8 = _2X_ * v.X.D7D8 + _2Y_ * v.Y.D7D8 + _2Z_ * v.Z.D7D8 + 2.0 * v.X.D7 * v.X.D8 + 2.0 * v.Y.D7 * v.Y.D8 + 2.0 * v.Z.D7 * v.Z.D8;
            // D8D8 closes the forty-five second-order fields for nine variables.
            result.D8D8 = _2X_ * v.X.D8D8 + _2Y_ * v.Y.D8D8 + _2Z_ * v.Z.D8D8 + 2.0 * v.X.D8 * v.X.D8 + 2.0 * v.Y.D8 * v.Y.D8 + 2.0 * v.Z.D8 * v.Z.D8;
            return result;
        }

        /// <summary>
        /// Second-order squared length in ten variables: ten gradient fields and fifty-five
        /// second-order fields. Example: X = 1 with X.D0 = X.D9 = 1 and second derivatives 0 gives
        /// D0 = D9 = 2 and D0D9 = 2·1·0 + 2·1·1 = 2, the cross term between the first and last
        /// variables.
        /// </summary>
        public static DD10Scalar SquaredNorm(DD10Vector3 v)
        {
            var result = new DD10Scalar(v.X.Constant * v.X.Constant + v.Y.Constant * v.Y.Constant + v.Z.Constant * v.Z.Constant);
            var _2X_ = 2.0 * v.X.Constant;
            var _2Y_ = 2.0 * v.Y.Constant;
            var _2Z_ = 2.0 * v.Z.Constant;
            result.D0 = _2X_ * v.X.D0 + _2Y_ * v.Y.D0 + _2Z_ * v.Z.D0;
            result.D1 = _2X_ * v.X.D1 + _2Y_ * v.Y.D1 + _2Z_ * v.Z.D1;
            result.D2 = _2X_ * v.X.D2 + _2Y_ * v.Y.D2 + _2Z_ * v.Z.D2;
            result.D3 = _2X_ * v.X.D3 + _2Y_ * v.Y.D3 + _2Z_ * v.Z.D3;
            result.D4 = _2X_ * v.X.D4 + _2Y_ * v.Y.D4 + _2Z_ * v.Z.D4;
            result.D5 = _2X_ * v.X.D5 + _2Y_ * v.Y.D5 + _2Z_ * v.Z.D5;
            result.D6 = _2X_ * v.X.D6 + _2Y_ * v.Y.D6 + _2Z_ * v.Z.D6;
            result.D7 = _2X_ * v.X.D7 + _2Y_ * v.Y.D7 + _2Z_ * v.Z.D7;
            result.D8 = _2X_ * v.X.D8 + _2Y_ * v.Y.D8 + _2Z_ * v.Z.D8;
            result.D9 = _2X_ * v.X.D9 + _2Y_ * v.Y.D9 + _2Z_ * v.Z.D9;
            result.D0D0 = _2X_ * v.X.D0D0 + _2Y_ * v.Y.D0D0 + _2Z_ * v.Z.D0D0 + 2.0 * v.X.D0 * v.X.D0 + 2.0 * v.Y.D0 * v.Y.D0 + 2.0 * v.Z.D0 * v.Z.D0;
            result.D0D1 = _2X_ * v.X.D0D1 + _2Y_ * v.Y.D0D1 + _2Z_ * v.Z.D0D1 + 2.0 * v.X.D0 * v.X.D1 + 2.0 * v.Y.D0 * v.Y.D1 + 2.0 * v.Z.D0 * v.Z.D1;
            result.D0D2 = _2X_ * v.X.D0D2 + _2Y_ * v.Y.D0D2 + _2Z_ * v.Z.D0D2 + 2.0 * v.X.D0 * v.X.D2 + 2.0 * v.Y.D0 * v.Y.D2 + 2.0 * v.Z.D0 * v.Z.D2;
            result.D0D3 = _2X_ * v.X.D0D3 + _2Y_ * v.Y.D0D3 + _2Z_ * v.Z.D0D3 + 2.0 * v.X.D0 * v.X.D3 + 2.0 * v.Y.D0 * v.Y.D3 + 2.0 * v.Z.D0 * v.Z.D3;
            result.D0D4 = _2X_ * v.X.D0D4 + _2Y_ * v.Y.D0D4 + _2Z_ * v.Z.D0D4 + 2.0 * v.X.D0 * v.X.D4 + 2.0 * v.Y.D0 * v.Y.D4 + 2.0 * v.Z.D0 * v.Z.D4;
            result.D0D5 = _2X_ * v.X.D0D5 + _2Y_ * v.Y.D0D5 + _2Z_ * v.Z.D0D5 + 2.0 * v.X.D0 * v.X.D5 + 2.0 * v.Y.D0 * v.Y.D5 + 2.0 * v.Z.D0 * v.Z.D5;
            result.D0D6 = _2X_ * v.X.D0D6 + _2Y_ * v.Y.D0D6 + _2Z_ * v.Z.D0D6 + 2.0 * v.X.D0 * v.X.D6 + 2.0 * v.Y.D0 * v.Y.D6 + 2.0 * v.Z.D0 * v.Z.D6;
            result.D0D7 = _2X_ * v.X.D0D7 + _2Y_ * v.Y.D0D7 + _2Z_ * v.Z.D0D7 + 2.0 * v.X.D0 * v.X.D7 + 2.0 * v.Y.D0 * v.Y.D7 + 2.0 * v.Z.D0 * v.Z.D7;
            result.D0D8 = _2X_ * v.X.D0D8 + _2Y_ * v.Y.D0D8 + _2Z_ * v.Z.D0D8 + 2.0 * v.X.D0 * v.X.D8 + 2.0 * v.Y.D0 * v.Y.D8 + 2.0 * v.Z.D0 * v.Z.D8;
            // D0D9 is the cross term in the example above; it pairs X.D0 with X.D9, and likewise
            // for Y and Z.
            result.D0D9 = _2X_ * v.X.D0D9 + _2Y_ * v.Y.D0D9 + _2Z_ * v.Z.D0D9 + 2.0 * v.X.D0 * v.X.D9 + 2.0 * v.Y.D0 * v.Y.D9 + 2.0 * v.Z.D0 * v.Z.D9;
            result.D1D1 = _2X_ * v.X.D1D1 + _2Y_ * v.Y.D1D1 + _2Z_ * v.Z.D1D1 + 2.0 * v.X.D1 * v.X.D1 + 2.0 * v.Y.D1 * v.Y.D1 + 2.0 * v.Z.D1 * v.Z.D1;
            result.D1D2 = _2X_ * v.X.D1D2 + _2Y_ * v.Y.D1D2 + _2Z_ * v.Z.D1D2 + 2.0 * v.X.D1 * v.X.D2 + 2.0 * v.Y.D1 * v.Y.D2 + 2.0 * v.Z.D1 * v.Z.D2;
            result.D1D3 = _2X_ * v.X.D1D3 + _2Y_ * v.Y.D1D3 + _2Z_ * v.Z.D1D3 + 2.0 * v.X.D1 * v.X.D3 + 2.0 * v.Y.D1 * v.Y.D3 + 2.0 * v.Z.D1 * v.Z.D3;
            result.D1D4 = _2X_ * v.X.D1D4 + _2Y_ * v.Y.D1D4 + _2Z_ * v.Z.D1D4 + 2.0 * v.X.D1 * v.X.D4 + 2.0 * v.Y.D1 * v.Y.D4 + 2.0 * v.Z.D1 * v.Z.D4;
            result.D1D5 = _2X_ * v.X.D1D5 + _2Y_ * v.Y.D1D5 + _2Z_ * v.Z.D1D5 + 2.0 * v.X.D1 * v.X.D5 + 2.0 * v.Y.D1 * v.Y.D5 + 2.0 * v.Z.D1 * v.Z.D5;
            result.D1D6 = _2X_ * v.X.D1D6 + _2Y_ * v.Y.D1D6 + _2Z_ * v.Z.D1D6 + 2.0 * v.X.D1 * v.X.D6 + 2.0 * v.Y.D1 * v.Y.D6 + 2.0 * v.Z.D1 * v.Z.D6;
            result.D1D7 = _2X_ * v.X.D1D7 + _2Y_ * v.Y.D1D7 + _2Z_ * v.Z.D1D7 + 2.0 * v.X.D1 * v.X.D7 + 2.0 * v.Y.D1 * v.Y.D7 + 2.0 * v.Z.D1 * v.Z.D7;
            result.D1D8 = _2X_ * v.X.D1D8 + _2Y_ * v.Y.D1D8 + _2Z_ * v.Z.D1D8 + 2.0 * v.X.D1 * v.X.D8 + 2.0 * v.Y.D1 * v.Y.D8 + 2.0 * v.Z.D1 * v.Z.D8;
            result.D1D9 = _2X_ * v.X.D1D9 + _2Y_ * v.Y.D1D9 + _2Z_ * v.Z.D1D9 + 2.0 * v.X.D1 * v.X.D9 + 2.0 * v.Y.D1 * v.Y.D9 + 2.0 * v.Z.D1 * v.Z.D9;
            result.D2D2 = _2X_ * v.X.D2D2 + _2Y_ * v.Y.D2D2 + _2Z_ * v.Z.D2D2 + 2.0 * v.X.D2 * v.X.D2 + 2.0 * v.Y.D2 * v.Y.D2 + 2.0 * v.Z.D2 * v.Z.D2;
            result.D2D3 = _2X_ * v.X.D2D3 + _2Y_ * v.Y.D2D3 + _2Z_ * v.Z.D2D3 + 2.0 * v.X.D2 * v.X.D3 + 2.0 * v.Y.D2 * v.Y.D3 + 2.0 * v.Z.D2 * v.Z.D3;
            result.D2D4 = _2X_ * v.X.D2D4 + _2Y_ * v.Y.D2D4 + _2Z_ * v.Z.D2D4 + 2.0 * v.X.D2 * v.X.D4 + 2.0 * v.Y.D2 * v.Y.D4 + 2.0 * v.Z.D2 * v.Z.D4;
            result.D2D5 = _2X_ * v.X.D2D5 + _2Y_ * v.Y.D2D5 + _2Z_ * v.Z.D2D5 + 2.0 * v.X.D2 * v.X.D5 + 2.0 * v.Y.D2 * v.Y.D5 + 2.0 * v.Z.D2 * v.Z.D5;
            result.D2D6 = _2X_ * v.X.D2D6 + _2Y_ * v.Y.D2D6 + _2Z_ * v.Z.D2D6 + 2.0 * v.X.D2 * v.X.D6 + 2.0 * v.Y.D2 * v.Y.D6 + 2.0 * v.Z.D2 * v.Z.D6;
            result.D2D7 = _2X_ * v.X.D2D7 + _2Y_ * v.Y.D2D7 + _2Z_ * v.Z.D2D7 + 2.0 * v.X.D2 * v.X.D7 + 2.0 * v.Y.D2 * v.Y.D7 + 2.0 * v.Z.D2 * v.Z.D7;
            result.D2D8 = _2X_ * v.X.D2D8 + _2Y_ * v.Y.D2D8 + _2Z_ * v.Z.D2D8 + 2.0 * v.X.D2 * v.X.D8 + 2.0 * v.Y.D2 * v.Y.D8 + 2.0 * v.Z.D2 * v.Z.D8;
            result.D2D9 = _2X_ * v.X.D2D9 + _2Y_ * v.Y.D2D9 + _2Z_ * v.Z.D2D9 + 2.0 * v.X.D2 * v.X.D9 + 2.0 * v.Y.D2 * v.Y.D9 + 2.0 * v.Z.D2 * v.Z.D9;
            result.D3D3 = _2X_ * v.X.D3D3 + _2Y_ * v.Y.D3D3 + _2Z_ * v.Z.D3D3 + 2.0 * v.X.D3 * v.X.D3 + 2.0 * v.Y.D3 * v.Y.D3 + 2.0 * v.Z.D3 * v.Z.D3;
            result.D3D4 = _2X_ * v.X.D3D4 + _2Y_ * v.Y.D3D4 + _2Z_ * v.Z.D3D4 + 2.0 * v.X.D3 * v.X.D4 + 2.0 * v.Y.D3 * v.Y.D4 + 2.0 * v.Z.D3 * v.Z.D4;
            result.D3D5 = _2X_ * v.X.D3D5 + _2Y_ * v.Y.D3D5 + _2Z_ * v.Z.D3D5 + 2.0 * v.X.D3 * v.X.D5 + 2.0 * v.Y.D3 * v.Y.D5 + 2.0 * v.Z.D3 * v.Z.D5;
            result.D3D6 = _2X_ * v.X.D3D6 + _2Y_ * v.Y.D3D6 + _2Z_ * v.Z.D3D6 + 2.0 * v.X.D3 * v.X.D6 + 2.0 * v.Y.D3 * v.Y.D6 + 2.0 * v.Z.D3 * v.Z.D6;
            result.D3D7 = _2X_ * v.X.D3D7 + _2Y_ * v.Y.D3D7 + _2Z_ * v.Z.D3D7 + 2.0 * v.X.D3 * v.X.D7 + 2.0 * v.Y.D3 * v.Y.D7 + 2.0 * v.Z.D3 * v.Z.D7;
            result.D3D8 = _2X_ * v.X.D3D8 + _2Y_ * v.Y.D3D8 + _2Z_ * v.Z.D3D8 + 2.0 * v.X.D3 * v.X.D8 + 2.0 * v.Y.D3 * v.Y.D8 + 2.0 * v.Z.D3 * v.Z.D8;
            result.D3D9 = _2X_ * v.X.D3D9 + _2Y_ * v.Y.D3D9 + _2Z_ * v.Z.D3D9 + 2.0 * v.X.D3 * v.X.D9 + 2.0 * v.Y.D3 * v.Y.D9 + 2.0 * v.Z.D3 * v.Z.D9;
            result.D4D4 = _2X_ * v.X.D4D4 + _2Y_ * v.Y.D4D4 + _2Z_ * v.Z.D4D4 + 2.0 * v.X.D4 * v.X.D4 + 2.0 * v.Y.D4 * v.Y.D4 + 2.0 * v.Z.D4 * v.Z.D4;
            result.D4D5 = _2X_ * v.X.D4D5 + _2Y_ * v.Y.D4D5 + _2Z_ * v.Z.D4D5 + 2.0 * v.X.D4 * v.X.D5 + 2.0 * v.Y.D4 * v.Y.D5 + 2.0 * v.Z.D4 * v.Z.D5;
            result.D4D6 = _2X_ * v.X.D4D6 + _2Y_ * v.Y.D4D6 + _2Z_ * v.Z.D4D6 + 2.0 * v.X.D4 * v.X.D6 + 2.0 * v.Y.D4 * v.Y.D6 + 2.0 * v.Z.D4 * v.Z.D6;
            result.D4D7 = _2X_ * v.X.D4D7 + _2Y_ * v.Y.D4D7 + _2Z_ * v.Z.D4D7 + 2.0 * v.X.D4 * v.X.D7 + 2.0 * v.Y.D4 * v.Y.D7 + 2.0 * v.Z.D4 * v.Z.D7;
            result.D4D8 = _2X_ * v.X.D4D8 + _2Y_ * v.Y.D4D8 + _2Z_ * v.Z.D4D8 + 2.0 * v.X.D4 * v.X.D8 + 2.0 * v.Y.D4 * v.Y.D8 + 2.0 * v.Z.D4 * v.Z.D8;
            result.D4D9 = _2X_ * v.X.D4D9 + _2Y_ * v.Y.D4D9 + _2Z_ * v.Z.D4D9 + 2.0 * v.X.D4 * v.X.D9 + 2.0 * v.Y.D4 * v.Y.D9 + 2.0 * v.Z.D4 * v.Z.D9;
            result.D5D5 = _2X_ * v.X.D5D5 + _2Y_ * v.Y.D5D5 + _2Z_ * v.Z.D5D5 + 2.0 * v.X.D5 * v.X.D5 + 2.0 * v.Y.D5 * v.Y.D5 + 2.0 * v.Z.D5 * v.Z.D5;
            result.D5D6 = _2X_ * v.X.D5D6 + _2Y_ * v.Y.D5D6 + _2Z_ * v.Z.D5D6 + 2.0 * v.X.D5 * v.X.D6 + 2.0 * v.Y.D5 * v.Y.D6 + 2.0 * v.Z.D5 * v.Z.D6;
            result.D5D7 = _2X_ * v.X.D5D7 + _2Y_ * v.Y.D5D7 + _2Z_ * v.Z.D5D7 + 2.0 * v.X.D5 * v.X.D7 + 2.0 * v.Y.D5 * v.Y.D7 + 2.0 * v.Z.D5 * v.Z.D7;
            result.D5D8 = _2X_ * v.X.D5D8 + _2Y_ * v.Y.D5D8 + _2Z_ * v.Z.D5D8 + 2.0 * v.X.D5 * v.X.D8 + 2.0 * v.Y.D5 * v.Y.D8 + 2.0 * v.Z.D5 * v.Z.D8;
            result.D5D9 = _2X_ * v.X.D5D9 + _2Y_ * v.Y.D5D9 + _2Z_ * v.Z.D5D9 + 2.0 * v.X.D5 * v.X.D9 + 2.0 * v.Y.D5 * v.Y.D9 + 2.0 * v.Z.D5 * v.Z.D9;
            result.D6D6 = _2X_ * v.X.D6D6 + _2Y_ * v.Y.D6D6 + _2Z_ * v.Z.D6D6 + 2.0 * v.X.D6 * v.X.D6 + 2.0 * v.Y.D6 * v.Y.D6 + 2.0 * v.Z.D6 * v.Z.D6;
            result.D6D7 = _2X_ * v.X.D6D7 + _2Y_ * v.Y.D6D7 + _2Z_ * v.Z.D6D7 + 2.0 * v.X.D6 * v.X.D7 + 2.0 * v.Y.D6 * v.Y.D7 + 2.0 * v.Z.D6 * v.Z.D7;
            result.D6D8 = _2X_ * v.X.D6D8 + _2Y_ * v.Y.D6D8 + _2Z_ * v.Z.D6D8 + 2.0 * v.X.D6 * v.X.D8 + 2.0 * v.Y.D6 * v.Y.D8 + 2.0 * v.Z.D6 * v.Z.D8;
            result.D6D9 = _2X_ * v.X.D6D9 + _2Y_ * v.Y.D6D9 + _2Z_ * v.Z.D6D9 + 2.0 * v.X.D6 * v.X.D9 + 2.0 * v.Y.D6 * v.Y.D9 + 2.0 * v.Z.D6 * v.Z.D9;
            result.D7D7 = _2X_ * v.X.D7D7 + _2Y_ * v.Y.D7D7 + _2Z_ * v.Z.D7D7 + 2.0 * v.X.D7 * v.X.D7 + 2.0 * v.Y.D7 * v.Y.D7 + 2.0 * v.Z.D7 * v.Z.D7;
            result.D7D8 = _2X_ * v.X.D7D8 + _2Y_ * v.Y.D7D8 + _2Z_ * v.Z.D7D8 + 2.0 * v.X.D7 * v.X.D8 + 2.0 * v.Y.D7 * v.Y.D8 + 2.0 * v.Z.D7 * v.Z.D8;
            result.D7D9 = _2X_ * v.X.D7D9 + _2Y_ * v.Y.D7D9 + _2Z_ * v.Z.D7D9 + 2.0 * v.X.D7 * v.X.D9 + 2.0 * v.Y.D7 * v.Y.D9 + 2.0 * v.Z.D7 * v.Z.D9;
            result.D8D8 = _2X_ * v.X.D8D8 + _2Y_ * v.Y.D8D8 + _2Z_ * v.Z.D8D8 + 2.0 * v.X.D8 * v.X.D8 + 2.0 * v.Y.D8 * v.Y.D8 + 2.0 * v.Z.D8 * v.Z.D8;
            result.D8D9 = _2X_ * v.X.D8D9 + _2Y_ * v.Y.D8D9 + _2Z_ * v.Z.D8D9 + 2.0 * v.X.D8 * v.X.D9 + 2.0 * v.Y.D8 * v.Y.D9 + 2.0 * v.Z.D8 * v.Z.D9;
            // D9D9 closes the fifty-five second-order fields; like every diagonal line, it adds
            // twice the squared D9 of each component to 2x·x''.
            result.D9D9 = _2X_ * v.X.D9D9 + _2Y_ * v.Y.D9D9 + _2Z_ * v.Z.D9D9 + 2.0 * v.X.D9 * v.X.D9 + 2.0 * v.Y.D9 * v.Y.D9 + 2.0 * v.Z.D9 * v.Z.D9;
            return result;
        }
    }
}
