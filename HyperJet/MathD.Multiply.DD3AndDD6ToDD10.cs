/*
 * Multiplies second-order derivative-carrying scalars, where each DDn value holds a Constant, n
 * first-derivative parts D0 to D(n-1), and the upper-triangle second-derivative parts DiDj with i
 * ≤ j. Overloads that take a double scale every part of the other operand by that double, since a
 * plain number contributes no derivatives. Overloads that take two DDn values apply the product
 * rule in two stages: value and gradient go into the object initializer, then each Hessian entry
 * is assigned from the inputs' parts. The inputs are only read and no state is shared, so each
 * call depends on its arguments alone and calls can come in any order.
 */
namespace HyperJet
{
    public static partial class MathD
    {
        /// <summary>
        /// Returns the product of two DD6Scalar values, with six gradient parts and 6+5+4+3+2 +1 =
        /// 21 upper-triangle Hessian parts. Neither input is written, so passing the same value
        /// twice gives its square: for Constant 3, D0 1 and all else zero, the result has Constant
        /// 9, D0 3·1 + 3·1 = 6 and D0D0 0 + 0 + 1·1 + 1·1 = 2.
        /// </summary>
        public static DD6Scalar Multiply(DD6Scalar a, DD6Scalar b)
        {
            // first derivative
            var da = b.Constant;
            // da takes b's value and db takes a's value, because in (a·b)' each factor's gradient
            // is weighted by the other factor's value: D0 = b.Constant·a.D0 + a.Constant·b.D0.
            var db = a.Constant;
            // The result's value and gradient come from the constructor and initializer; the
            // Hessian parts are assigned afterwards and read only a and b, never q, so the two
            // stages cannot feed into each other.
            var q = new DD6Scalar(a.Constant * b.Constant)
            {
                D0 = da * a.D0 + db * b.D0,
                D1 = da * a.D1 + db * b.D1,
                D2 = da * a.D2 + db * b.D2,
                D3 = da * a.D3 + db * b.D3,
                D4 = da * a.D4 + db * b.D4,
                D5 = da * a.D5 + db * b.D5,
            };
            // second derivative
            var dda0 = b.D0;
            // The dda locals come in pairs, one pair per gradient index: the even one holds b's
            // part and the odd one a's part, so dda0/dda1 belong to index 0, dda2/dda3 to index 1,
            // and so on. A pair taken from the wrong index would put wrong cross terms into a
            // whole row.
            var dda1 = a.D0;
            var dda2 = b.D1;
            var dda3 = a.D1;
            var dda4 = b.D2;
            var dda5 = a.D2;
            var dda6 = b.D3;
            var dda7 = a.D3;
            var dda8 = b.D4;
            var dda9 = a.D4;
            var dda10 = b.D5;
            var dda11 = a.D5;
            // Each entry is DiDj = b·a.DiDj + a·b.DiDj + b.Di·a.Dj + a.Di·b.Dj. On the diagonal
            // the last two terms are equal, giving 2·a.Di·b.Di. Example: a with Constant 2 and D0
            // 1, b with Constant 5 and D0 3, second parts zero: D0D0 = 0 + 0 + 3·1 + 1·3 = 6.
            q.D0D0 = da * a.D0D0 + db * b.D0D0 + dda0 * a.D0 + dda1 * b.D0;
            q.D0D1 = da * a.D0D1 + db * b.D0D1 + dda0 * a.D1 + dda1 * b.D1;
            q.D0D2 = da * a.D0D2 + db * b.D0D2 + dda0 * a.D2 + dda1 * b.D2;
            q.D0D3 = da * a.D0D3 + db * b.D0D3 + dda0 * a.D3 + dda1 * b.D3;
            q.D0D4 = da * a.D0D4 + db * b.D0D4 + dda0 * a.D4 + dda1 * b.D4;
            q.D0D5 = da * a.D0D5 + db * b.D0D5 + dda0 * a.D5 + dda1 * b.D5;

            // Each row starts on the diagonal; no D1D0 is computed here, because that value equals
            // D0D1, which the row above already holds.
            q.D1D1 = da * a.D1D1 + db * b.D1D1 + dda2 * a.D1 + dda3 * b.D1;
            q.D1D2 = da * a.D1D2 + db * b.D1D2 + dda2 * a.D2 + dda3 * b.D2;
            q.D1D3 = da * a.D1D3 + db * b.D1D3 + dda2 * a.D3 + dda3 * b.D3;
            q.D1D4 = da * a.D1D4 + db * b.D1D4 + dda2 * a.D4 + dda3 * b.D4;
            q.D1D5 = da * a.D1D5 + db * b.D1D5 + dda2 * a.D5 + dda3 * b.D5;
            
            // Row 2 uses dda4/dda5, the pair for index 2, against a.Dj and b.Dj for j from 2 to 5.
            q.D2D2 = da * a.D2D2 + db * b.D2D2 + dda4 * a.D2 + dda5 * b.D2;
            q.D2D3 = da * a.D2D3 + db * b.D2D3 + dda4 * a.D3 + dda5 * b.D3;
            q.D2D4 = da * a.D2D4 + db * b.D2D4 + dda4 * a.D4 + dda5 * b.D4;
            q.D2D5 = da * a.D2D5 + db * b.D2D5 + dda4 * a.D5 + dda5 * b.D5;

            // Row 3 uses dda6/dda7, the pair for index 3.
            q.D3D3 = da * a.D3D3 + db * b.D3D3 + dda6 * a.D3 + dda7 * b.D3;
            q.D3D4 = da * a.D3D4 + db * b.D3D4 + dda6 * a.D4 + dda7 * b.D4;
            q.D3D5 = da * a.D3D5 + db * b.D3D5 + dda6 * a.D5 + dda7 * b.D5;
            
            // Row 4 uses dda8/dda9, the pair for index 4.
            q.D4D4 = da * a.D4D4 + db * b.D4D4 + dda8 * a.D4 + dda9 * b.D4;
            q.D4D5 = da * a.D4D5 + db * b.D4D5 + dda8 * a.D5 + dda9 * b.D5;

            // The last row has only its diagonal entry, with the pair for index 5.
            q.D5D5 = da * a.D5D5 + db * b.D5D5 + dda10 * a.D5 + dda11 * b.D5;

            // All 21 Hessian parts of q have been assigned above, so none keeps a value from
            // construction.
            return q;
        }

        /// <summary>
        /// Multiplies a plain double by a DD7Scalar. Because a constant has zero derivatives, the
        /// product rule leaves no cross terms and each part of the result is a times the matching
        /// part of b. With a = 0 and finite parts in b, every part becomes zero; an infinite or NaN
        /// part of b gives NaN in that slot under IEEE arithmetic.
        /// </summary>
        public static DD7Scalar Multiply(double a, DD7Scalar b)
        {
            // da is the same value as a and scales the 7 gradient parts and all 28 upper-triangle
            // Hessian parts.
            var da = a;
            // The scaled value goes through the constructor and every derivative part through the
            // initializer, so the whole result is built in one expression.
            return new DD7Scalar(a * b.Constant)
            {
                D0 = da * b.D0,
                D1 = da * b.D1,
                D2 = da * b.D2,
                D3 = da * b.D3,
                D4 = da * b.D4,
                D5 = da * b.D5,
                D6 = da * b.D6,
                
                D0D0 = da * b.D0D0,
                D0D1 = da * b.D0D1,
                D0D2 = da * b.D0D2,
                D0D3 = da * b.D0D3,
                D0D4 = da * b.D0D4,
                D0D5 = da * b.D0D5,
                D0D6 = da * b.D0D6,

                D1D1 = da * b.D1D1,
                D1D2 = da * b.D1D2,
                D1D3 = da * b.D1D3,
                D1D4 = da * b.D1D4,
                D1D5 = da * b.D1D5,
                D1D6 = da * b.D1D6,

                D2D2 = da * b.D2D2,
                D2D3 = da * b.D2D3,
                D2D4 = da * b.D2D4,
                D2D5 = da * b.D2D5,
                D2D6 = da * b.D2D6,
                
                D3D3 = da * b.D3D3,
                D3D4 = da * b.D3D4,
                D3D5 = da * b.D3D5,
                D3D6 = da * b.D3D6,

                D4D4 = da * b.D4D4,
                D4D5 = da * b.D4D5,
                D4D6 = da * b.D4D6,

                D5D5 = da * b.D5D5,
                D5D6 = da * b.D5D6,

                D6D6 = da * b.D6D6,
            };
        }

        /// <summary>
        /// Same scaling as the double-first overload, with the double on the right. Double
        /// multiplication is commutative, so Multiply(x, 2.0) and Multiply(2.0, x) give the same
        /// parts.
        /// </summary>
        public static DD7Scalar Multiply(DD7Scalar a, double b)
        {
            // da takes the double b, which scales each part of a.
            var da = b;
            return new DD7Scalar(a.Constant * b)
            {
                D0 = da * a.D0,
                D1 = da * a.D1,
                D2 = da * a.D2,
                D3 = da * a.D3,
                D4 = da * a.D4,
                D5 = da * a.D5,
                D6 = da * a.D6,
                
                D0D0 = da * a.D0D0,
                D0D1 = da * a.D0D1,
                D0D2 = da * a.D0D2,
                D0D3 = da * a.D0D3,
                D0D4 = da * a.D0D4,
                D0D5 = da * a.D0D5,
                D0D6 = da * a.D0D6,

                D1D1 = da * a.D1D1,
                D1D2 = da * a.D1D2,
                D1D3 = da * a.D1D3,
                D1D4 = da * a.D1D4,
                D1D5 = da * a.D1D5,
                D1D6 = da * a.D1D6,

                D2D2 = da * a.D2D2,
                D2D3 = da * a.D2D3,
                D2D4 = da * a.D2D4,
                D2D5 = da * a.D2D5,
                D2D6 = da * a.D2D6,
                
                D3D3 = da * a.D3D3,
                D3D4 = da * a.D3D4,
                D3D5 = da * a.D3D5,
                D3D6 = da * a.D3D6,

                D4D4 = da * a.D4D4,
                D4D5 = da * a.D4D5,
                D4D6 = da * a.D4D6,

                D5D5 = da * a.D5D5,
                D5D6 = da * a.D5D6,

                D6D6 = da * a.D6D6,
            };
        }

        /// <summary>
        /// Product rule for two DD7Scalar values: 7 gradient parts and 7+6+…+1 = 28 upper-triangle
        /// Hessian parts, each row i starting at DiDi.
        /// </summary>
        public static DD7Scalar Multiply(DD7Scalar a, DD7Scalar b)
        {
            // first derivative
            var da = b.Constant;
            // If one factor's Constant is zero, the other factor's gradient drops out of the first
            // derivative. The Hessian cross terms can still be nonzero: for a = 0 with D0 = 1 and
            // b = 0 with D1 = 1, the gradient is zero but D0D1 = 1.
            var db = a.Constant;
            // The gradient is built first in the initializer; the second-derivative block below
            // reads only a and b.
            var q = new DD7Scalar(a.Constant * b.Constant)
            {
                D0 = da * a.D0 + db * b.D0,
                D1 = da * a.D1 + db * b.D1,
                D2 = da * a.D2 + db * b.D2,
                D3 = da * a.D3 + db * b.D3,
                D4 = da * a.D4 + db * b.D4,
                D5 = da * a.D5 + db * b.D5,
                D6 = da * a.D6 + db * b.D6,
            };
            // second derivative
            var dda0 = b.D0;
            // Pairs dda0/dda1 up to dda12/dda13 cover indices 0 to 6: even locals hold b's
            // gradient and odd ones hold a's.
            var dda1 = a.D0;
            var dda2 = b.D1;
            var dda3 = a.D1;
            var dda4 = b.D2;
            var dda5 = a.D2;
            var dda6 = b.D3;
            var dda7 = a.D3;
            var dda8 = b.D4;
            var dda9 = a.D4;
            var dda10 = b.D5;
            var dda11 = a.D5;
            var dda12 = b.D6;
            var dda13 = a.D6;
            // Same rule as before: b·a.DiDj + a·b.DiDj + b.Di·a.Dj + a.Di·b.Dj. With a = b = x,
            // Constant 4 and D0 1, D0D0 = 1·1 + 1·1 = 2.
            q.D0D0 = da * a.D0D0 + db * b.D0D0 + dda0 * a.D0 + dda1 * b.D0;
            q.D0D1 = da * a.D0D1 + db * b.D0D1 + dda0 * a.D1 + dda1 * b.D1;
            q.D0D2 = da * a.D0D2 + db * b.D0D2 + dda0 * a.D2 + dda1 * b.D2;
            q.D0D3 = da * a.D0D3 + db * b.D0D3 + dda0 * a.D3 + dda1 * b.D3;
            q.D0D4 = da * a.D0D4 + db * b.D0D4 + dda0 * a.D4 + dda1 * b.D4;
            q.D0D5 = da * a.D0D5 + db * b.D0D5 + dda0 * a.D5 + dda1 * b.D5;
            // The D6 column is the last entry of each row and pairs the row's dda values with a.D6
            // and b.D6.
            q.D0D6 = da * a.D0D6 + db * b.D0D6 + dda0 * a.D6 + dda1 * b.D6;

            q.D1D1 = da * a.D1D1 + db * b.D1D1 + dda2 * a.D1 + dda3 * b.D1;
            q.D1D2 = da * a.D1D2 + db * b.D1D2 + dda2 * a.D2 + dda3 * b.D2;
            q.D1D3 = da * a.D1D3 + db * b.D1D3 + dda2 * a.D3 + dda3 * b.D3;
            q.D1D4 = da * a.D1D4 + db * b.D1D4 + dda2 * a.D4 + dda3 * b.D4;
            q.D1D5 = da * a.D1D5 + db * b.D1D5 + dda2 * a.D5 + dda3 * b.D5;
            q.D1D6 = da * a.D1D6 + db * b.D1D6 + dda2 * a.D6 + dda3 * b.D6;

            q.D2D2 = da * a.D2D2 + db * b.D2D2 + dda4 * a.D2 + dda5 * b.D2;
            q.D2D3 = da * a.D2D3 + db * b.D2D3 + dda4 * a.D3 + dda5 * b.D3;
            q.D2D4 = da * a.D2D4 + db * b.D2D4 + dda4 * a.D4 + dda5 * b.D4;
            q.D2D5 = da * a.D2D5 + db * b.D2D5 + dda4 * a.D5 + dda5 * b.D5;
            q.D2D6 = da * a.D2D6 + db * b.D2D6 + dda4 * a.D6 + dda5 * b.D6;

            q.D3D3 = da * a.D3D3 + db * b.D3D3 + dda6 * a.D3 + dda7 * b.D3;
            q.D3D4 = da * a.D3D4 + db * b.D3D4 + dda6 * a.D4 + dda7 * b.D4;
            q.D3D5 = da * a.D3D5 + db * b.D3D5 + dda6 * a.D5 + dda7 * b.D5;
            q.D3D6 = da * a.D3D6 + db * b.D3D6 + dda6 * a.D6 + dda7 * b.D6;

            q.D4D4 = da * a.D4D4 + db * b.D4D4 + dda8 * a.D4 + dda9 * b.D4;
            q.D4D5 = da * a.D4D5 + db * b.D4D5 + dda8 * a.D5 + dda9 * b.D5;
            q.D4D6 = da * a.D4D6 + db * b.D4D6 + dda8 * a.D6 + dda9 * b.D6;

            q.D5D5 = da * a.D5D5 + db * b.D5D5 + dda10 * a.D5 + dda11 * b.D5;
            q.D5D6 = da * a.D5D6 + db * b.D5D6 + dda10 * a.D6 + dda11 * b.D6;

            // The final diagonal uses dda12/dda13, the pair for index 6. Seven rows of shrinking
            // length give 28 entries.
            q.D6D6 = da * a.D6D6 + db * b.D6D6 + dda12 * a.D6 + dda13 * b.D6;


            // q now holds the value, 7 gradient parts and all 28 Hessian parts of a·b.
            return q;
        }

        /// <summary>
        /// Scales a DD8Scalar by a double: the value, 8 gradient parts and 8+7+…+1 = 36
        /// upper-triangle Hessian parts are each multiplied by a.
        /// </summary>
        public static DD8Scalar Multiply(double a, DD8Scalar b)
        {
            // da is the same value as a and is the only factor here; b's parts are never combined
            // with each other.
            var da = a;
            // The product a·b.Constant becomes the new value, and the initializer lists every
            // derivative part so that all are scaled.
            return new DD8Scalar(a * b.Constant)
            {
                D0 = da * b.D0,
                D1 = da * b.D1,
                D2 = da * b.D2,
                D3 = da * b.D3,
                D4 = da * b.D4,
                D5 = da * b.D5,
                D6 = da * b.D6,
                D7 = da * b.D7,

                D0D0 = da * b.D0D0,
                D0D1 = da * b.D0D1,
                D0D2 = da * b.D0D2,
                D0D3 = da * b.D0D3,
                D0D4 = da * b.D0D4,
                D0D5 = da * b.D0D5,
                D0D6 = da * b.D0D6,
                D0D7 = da * b.D0D7,

                D1D1 = da * b.D1D1,
                D1D2 = da * b.D1D2,
                D1D3 = da * b.D1D3,
                D1D4 = da * b.D1D4,
                D1D5 = da * b.D1D5,
                D1D6 = da * b.D1D6,
                D1D7 = da * b.D1D7,

                D2D2 = da * b.D2D2,
                D2D3 = da * b.D2D3,
                D2D4 = da * b.D2D4,
                D2D5 = da * b.D2D5,
                D2D6 = da * b.D2D6,
                D2D7 = da * b.D2D7,

                D3D3 = da * b.D3D3,
                D3D4 = da * b.D3D4,
                D3D5 = da * b.D3D5,
                D3D6 = da * b.D3D6,
                D3D7 = da * b.D3D7,

                D4D4 = da * b.D4D4,
                D4D5 = da * b.D4D5,
                D4D6 = da * b.D4D6,
                D4D7 = da * b.D4D7,

                D5D5 = da * b.D5D5,
                D5D6 = da * b.D5D6,
                D5D7 = da * b.D5D7,

                D6D6 = da * b.D6D6,
                D6D7 = da * b.D6D7,

                D7D7 = da * b.D7D7,

            };
        }

        /// <summary>
        /// Right-hand double version of the DD8 scaling: each part of a is multiplied by b, and the
        /// parts match the left-hand overload because double multiplication commutes.
        /// </summary>
        public static DD8Scalar Multiply(DD8Scalar a, double b)
        {
            // da takes the double b.
            var da = b;
            // The value is a.Constant·b and each derivative field is da times the matching field
            // of a.
            return new DD8Scalar(a.Constant * b)
            {
                D0 = da * a.D0,
                D1 = da * a.D1,
                D2 = da * a.D2,
                D3 = da * a.D3,
                D4 = da * a.D4,
                D5 = da * a.D5,
                D6 = da * a.D6,
                D7 = da * a.D7,

                D0D0 = da * a.D0D0,
                D0D1 = da * a.D0D1,
                D0D2 = da * a.D0D2,
                D0D3 = da * a.D0D3,
                D0D4 = da * a.D0D4,
                D0D5 = da * a.D0D5,
                D0D6 = da * a.D0D6,
                D0D7 = da * a.D0D7,

                D1D1 = da * a.D1D1,
                D1D2 = da * a.D1D2,
                D1D3 = da * a.D1D3,
                D1D4 = da * a.D1D4,
                D1D5 = da * a.D1D5,
                D1D6 = da * a.D1D6,
                D1D7 = da * a.D1D7,

                D2D2 = da * a.D2D2,
                D2D3 = da * a.D2D3,
                D2D4 = da * a.D2D4,
                D2D5 = da * a.D2D5,
                D2D6 = da * a.D2D6,
                D2D7 = da * a.D2D7,

                D3D3 = da * a.D3D3,
                D3D4 = da * a.D3D4,
                D3D5 = da * a.D3D5,
                D3D6 = da * a.D3D6,
                D3D7 = da * a.D3D7,

                D4D4 = da * a.D4D4,
                D4D5 = da * a.D4D5,
                D4D6 = da * a.D4D6,
                D4D7 = da * a.D4D7,

                D5D5 = da * a.D5D5,
                D5D6 = da * a.D5D6,
                D5D7 = da * a.D5D7,

                D6D6 = da * a.D6D6,
                D6D7 = da * a.D6D7,

                D7D7 = da * a.D7D7,
            };
        }

        /// <summary>
        /// Product rule for two DD8Scalar values, giving 8 gradient parts and 36 upper-triangle
        /// Hessian parts. The inputs are only read, so Multiply(x, x) gives x squared.
        /// </summary>
        public static DD8Scalar Multiply(DD8Scalar a, DD8Scalar b)
        {
            // first derivative
            var da = b.Constant;
            // da (b's value) weights a's gradient and db (a's value) weights b's gradient.
            // Example: a = 2 with D3 = 1, b = 5 with D3 = 0 gives D3 = 5·1 + 2·0 = 5.
            var db = a.Constant;
            // The value and 8 gradient parts are set here; the second-derivative parts are
            // assigned afterwards.
            var q = new DD8Scalar(a.Constant * b.Constant)
            {
                D0 = da * a.D0 + db * b.D0,
                D1 = da * a.D1 + db * b.D1,
                D2 = da * a.D2 + db * b.D2,
                D3 = da * a.D3 + db * b.D3,
                D4 = da * a.D4 + db * b.D4,
                D5 = da * a.D5 + db * b.D5,
                D6 = da * a.D6 + db * b.D6,
                D7 = da * a.D7 + db * b.D7,
            };
            // second derivative
            var dda0 = b.D0;
            // Pairs dda0/dda1 through dda14/dda15 hold b's and a's gradient for indices 0 to 7, in
            // the order b then a.
            var dda1 = a.D0;
            var dda2 = b.D1;
            var dda3 = a.D1;
            var dda4 = b.D2;
            var dda5 = a.D2;
            var dda6 = b.D3;
            var dda7 = a.D3;
            var dda8 = b.D4;
            var dda9 = a.D4;
            var dda10 = b.D5;
            var dda11 = a.D5;
            var dda12 = b.D6;
            var dda13 = a.D6;
            var dda14 = b.D7;
            var dda15 = a.D7;
            // Each DiDj adds the value-weighted second parts of both factors to the two cross
            // products of their gradients. On the diagonal, for a.D0 = 2 and b.D0 = 3 with zero
            // second parts, D0D0 = 3·2 + 2·3 = 12.
            q.D0D0 = da * a.D0D0 + db * b.D0D0 + dda0 * a.D0 + dda1 * b.D0;
            q.D0D1 = da * a.D0D1 + db * b.D0D1 + dda0 * a.D1 + dda1 * b.D1;
            q.D0D2 = da * a.D0D2 + db * b.D0D2 + dda0 * a.D2 + dda1 * b.D2;
            q.D0D3 = da * a.D0D3 + db * b.D0D3 + dda0 * a.D3 + dda1 * b.D3;
            q.D0D4 = da * a.D0D4 + db * b.D0D4 + dda0 * a.D4 + dda1 * b.D4;
            q.D0D5 = da * a.D0D5 + db * b.D0D5 + dda0 * a.D5 + dda1 * b.D5;
            q.D0D6 = da * a.D0D6 + db * b.D0D6 + dda0 * a.D6 + dda1 * b.D6;
            // The D7 column is the last entry of every row up to this width.
            q.D0D7 = da * a.D0D7 + db * b.D0D7 + dda0 * a.D7 + dda1 * b.D7;

            q.D1D1 = da * a.D1D1 + db * b.D1D1 + dda2 * a.D1 + dda3 * b.D1;
            q.D1D2 = da * a.D1D2 + db * b.D1D2 + dda2 * a.D2 + dda3 * b.D2;
            q.D1D3 = da * a.D1D3 + db * b.D1D3 + dda2 * a.D3 + dda3 * b.D3;
            q.D1D4 = da * a.D1D4 + db * b.D1D4 + dda2 * a.D4 + dda3 * b.D4;
            q.D1D5 = da * a.D1D5 + db * b.D1D5 + dda2 * a.D5 + dda3 * b.D5;
            q.D1D6 = da * a.D1D6 + db * b.D1D6 + dda2 * a.D6 + dda3 * b.D6;
            q.D1D7 = da * a.D1D7 + db * b.D1D7 + dda2 * a.D7 + dda3 * b.D7;

            q.D2D2 = da * a.D2D2 + db * b.D2D2 + dda4 * a.D2 + dda5 * b.D2;
            q.D2D3 = da * a.D2D3 + db * b.D2D3 + dda4 * a.D3 + dda5 * b.D3;
            q.D2D4 = da * a.D2D4 + db * b.D2D4 + dda4 * a.D4 + dda5 * b.D4;
            q.D2D5 = da * a.D2D5 + db * b.D2D5 + dda4 * a.D5 + dda5 * b.D5;
            q.D2D6 = da * a.D2D6 + db * b.D2D6 + dda4 * a.D6 + dda5 * b.D6;
            q.D2D7 = da * a.D2D7 + db * b.D2D7 + dda4 * a.D7 + dda5 * b.D7;

            q.D3D3 = da * a.D3D3 + db * b.D3D3 + dda6 * a.D3 + dda7 * b.D3;
            q.D3D4 = da * a.D3D4 + db * b.D3D4 + dda6 * a.D4 + dda7 * b.D4;
            q.D3D5 = da * a.D3D5 + db * b.D3D5 + dda6 * a.D5 + dda7 * b.D5;
            q.D3D6 = da * a.D3D6 + db * b.D3D6 + dda6 * a.D6 + dda7 * b.D6;
            q.D3D7 = da * a.D3D7 + db * b.D3D7 + dda6 * a.D7 + dda7 * b.D7;

            q.D4D4 = da * a.D4D4 + db * b.D4D4 + dda8 * a.D4 + dda9 * b.D4;
            q.D4D5 = da * a.D4D5 + db * b.D4D5 + dda8 * a.D5 + dda9 * b.D5;
            q.D4D6 = da * a.D4D6 + db * b.D4D6 + dda8 * a.D6 + dda9 * b.D6;
            q.D4D7 = da * a.D4D7 + db * b.D4D7 + dda8 * a.D7 + dda9 * b.D7;

            q.D5D5 = da * a.D5D5 + db * b.D5D5 + dda10 * a.D5 + dda11 * b.D5;
            q.D5D6 = da * a.D5D6 + db * b.D5D6 + dda10 * a.D6 + dda11 * b.D6;
            q.D5D7 = da * a.D5D7 + db * b.D5D7 + dda10 * a.D7 + dda11 * b.D7;

            q.D6D6 = da * a.D6D6 + db * b.D6D6 + dda12 * a.D6 + dda13 * b.D6;
            q.D6D7 = da * a.D6D7 + db * b.D6D7 + dda12 * a.D7 + dda13 * b.D7;

            // The last diagonal uses dda14/dda15, the pair for index 7, and completes 8+7+…+1 = 36
            // entries.
            q.D7D7 = da * a.D7D7 + db * b.D7D7 + dda14 * a.D7 + dda15 * b.D7;

            // Every Hessian part of q has been assigned, and a and b are unchanged.
            return q;
        }

        /// <summary>
        /// Scales a DD9Scalar by a double: the value, 9 gradient parts and 45 upper-triangle
        /// Hessian parts are each multiplied by a.
        /// </summary>
        public static DD9Scalar Multiply(double a, DD9Scalar b)
        {
            // da is the same value as a; a plain double brings no derivatives, so no cross terms
            // appear.
            var da = a;
            // With a = 2 and b having Constant 3, D8 1 and D8D8 4, the result has Constant 6, D8 2
            // and D8D8 8.
            return new DD9Scalar(a * b.Constant)
            {
                D0 = da * b.D0,
                D1 = da * b.D1,
                D2 = da * b.D2,
                D3 = da * b.D3,
                D4 = da * b.D4,
                D5 = da * b.D5,
                D6 = da * b.D6,
                D7 = da * b.D7,
                D8 = da * b.D8,
                
                D0D0 = da * b.D0D0,
                D0D1 = da * b.D0D1,
                D0D2 = da * b.D0D2,
                D0D3 = da * b.D0D3,
                D0D4 = da * b.D0D4,
                D0D5 = da * b.D0D5,
                D0D6 = da * b.D0D6,
                D0D7 = da * b.D0D7,
                D0D8 = da * b.D0D8,
                
                D1D1 = da * b.D1D1,
                D1D2 = da * b.D1D2,
                D1D3 = da * b.D1D3,
                D1D4 = da * b.D1D4,
                D1D5 = da * b.D1D5,
                D1D6 = da * b.D1D6,
                D1D7 = da * b.D1D7,
                D1D8 = da * b.D1D8,
                
                D2D2 = da * b.D2D2,
                D2D3 = da * b.D2D3,
                D2D4 = da * b.D2D4,
                D2D5 = da * b.D2D5,
                D2D6 = da * b.D2D6,
                D2D7 = da * b.D2D7,
                D2D8 = da * b.D2D8,
                
                D3D3 = da * b.D3D3,
                D3D4 = da * b.D3D4,
                D3D5 = da * b.D3D5,
                D3D6 = da * b.D3D6,
                D3D7 = da * b.D3D7,
                D3D8 = da * b.D3D8,
                
                D4D4 = da * b.D4D4,
                D4D5 = da * b.D4D5,
                D4D6 = da * b.D4D6,
                D4D7 = da * b.D4D7,
                D4D8 = da * b.D4D8,
                
                D5D5 = da * b.D5D5,
                D5D6 = da * b.D5D6,
                D5D7 = da * b.D5D7,
                D5D8 = da * b.D5D8,
                
                D6D6 = da * b.D6D6,
                D6D7 = da * b.D6D7,
                D6D8 = da * b.D6D8,
                
                D7D7 = da * b.D7D7,
                D7D8 = da * b.D7D8,
                
                D8D8 = da * b.D8D8,
            };
        }

        /// <summary>
        /// Right-hand double version of the DD9 scaling; the parts match Multiply(b, a) with the
        /// operands swapped.
        /// </summary>
        public static DD9Scalar Multiply(DD9Scalar a, double b)
        {
            // da takes the double b.
            var da = b;
            // The initializer lists all 9 gradient and 45 Hessian fields, so every part of a is
            // scaled.
            return new DD9Scalar(a.Constant * b)
            {
                D0 = da * a.D0,
                D1 = da * a.D1,
                D2 = da * a.D2,
                D3 = da * a.D3,
                D4 = da * a.D4,
                D5 = da * a.D5,
                D6 = da * a.D6,
                D7 = da * a.D7,
                D8 = da * a.D8,

                D0D0 = da * a.D0D0,
                D0D1 = da * a.D0D1,
                D0D2 = da * a.D0D2,
                D0D3 = da * a.D0D3,
                D0D4 = da * a.D0D4,
                D0D5 = da * a.D0D5,
                D0D6 = da * a.D0D6,
                D0D7 = da * a.D0D7,
                D0D8 = da * a.D0D8,

                D1D1 = da * a.D1D1,
                D1D2 = da * a.D1D2,
                D1D3 = da * a.D1D3,
                D1D4 = da * a.D1D4,
                D1D5 = da * a.D1D5,
                D1D6 = da * a.D1D6,
                D1D7 = da * a.D1D7,
                D1D8 = da * a.D1D8,

                D2D2 = da * a.D2D2,
                D2D3 = da * a.D2D3,
                D2D4 = da * a.D2D4,
                D2D5 = da * a.D2D5,
                D2D6 = da * a.D2D6,
                D2D7 = da * a.D2D7,
                D2D8 = da * a.D2D8,

                D3D3 = da * a.D3D3,
                D3D4 = da * a.D3D4,
                D3D5 = da * a.D3D5,
                D3D6 = da * a.D3D6,
                D3D7 = da * a.D3D7,
                D3D8 = da * a.D3D8,

                D4D4 = da * a.D4D4,
                D4D5 = da * a.D4D5,
                D4D6 = da * a.D4D6,
                D4D7 = da * a.D4D7,
                D4D8 = da * a.D4D8,

                D5D5 = da * a.D5D5,
                D5D6 = da * a.D5D6,
                D5D7 = da * a.D5D7,
                D5D8 = da * a.D5D8,

                D6D6 = da * a.D6D6,
                D6D7 = da * a.D6D7,
                D6D8 = da * a.D6D8,

                D7D7 = da * a.D7D7,
                D7D8 = da * a.D7D8,

                D8D8 = da * a.D8D8,
            };
        }

        /// <summary>
        /// Product rule for two DD9Scalar values: 9 gradient parts, then 9+8+…+1 = 45
        /// upper-triangle Hessian parts, each row i starting on the diagonal.
        /// </summary>
        public static DD9Scalar Multiply(DD9Scalar a, DD9Scalar b)
        {
            // first derivative
            var da = b.Constant;
            // da is b's value and db is a's value, so the first-derivative part Dk =
            // b.Constant·a.Dk + a.Constant·b.Dk.
            var db = a.Constant;
            // The value and gradient are fixed here before any second-derivative part is assigned.
            var q = new DD9Scalar(a.Constant * b.Constant)
            {
                D0 = da * a.D0 + db * b.D0,
                D1 = da * a.D1 + db * b.D1,
                D2 = da * a.D2 + db * b.D2,
                D3 = da * a.D3 + db * b.D3,
                D4 = da * a.D4 + db * b.D4,
                D5 = da * a.D5 + db * b.D5,
                D6 = da * a.D6 + db * b.D6,
                D7 = da * a.D7 + db * b.D7,
                D8 = da * a.D8 + db * b.D8,
            };
            // second derivative
            var dda0 = b.D0;
            // Pairs dda0/dda1 through dda16/dda17 cover indices 0 to 8, with b's part first and
            // a's part second.
            var dda1 = a.D0;
            var dda2 = b.D1;
            var dda3 = a.D1;
            var dda4 = b.D2;
            var dda5 = a.D2;
            var dda6 = b.D3;
            var dda7 = a.D3;
            var dda8 = b.D4;
            var dda9 = a.D4;
            var dda10 = b.D5;
            var dda11 = a.D5;
            var dda12 = b.D6;
            var dda13 = a.D6;
            var dda14 = b.D7;
            var dda15 = a.D7;
            var dda16 = b.D8;
            var dda17 = a.D8;
            // Each entry follows DiDj = b·a.DiDj + a·b.DiDj + b.Di·a.Dj + a.Di·b.Dj, which is
            // symmetric in i and j, so storing only i ≤ j loses nothing.
            q.D0D0 = da * a.D0D0 + db * b.D0D0 + dda0 * a.D0 + dda1 * b.D0;
            q.D0D1 = da * a.D0D1 + db * b.D0D1 + dda0 * a.D1 + dda1 * b.D1;
            q.D0D2 = da * a.D0D2 + db * b.D0D2 + dda0 * a.D2 + dda1 * b.D2;
            q.D0D3 = da * a.D0D3 + db * b.D0D3 + dda0 * a.D3 + dda1 * b.D3;
            q.D0D4 = da * a.D0D4 + db * b.D0D4 + dda0 * a.D4 + dda1 * b.D4;
            q.D0D5 = da * a.D0D5 + db * b.D0D5 + dda0 * a.D5 + dda1 * b.D5;
            q.D0D6 = da * a.D0D6 + db * b.D0D6 + dda0 * a.D6 + dda1 * b.D6;
            q.D0D7 = da * a.D0D7 + db * b.D0D7 + dda0 * a.D7 + dda1 * b.D7;
            // The D8 column, the last at this width, closes each row with a.D8 and b.D8.
            q.D0D8 = da * a.D0D8 + db * b.D0D8 + dda0 * a.D8 + dda1 * b.D8;

            q.D1D1 = da * a.D1D1 + db * b.D1D1 + dda2 * a.D1 + dda3 * b.D1;
            q.D1D2 = da * a.D1D2 + db * b.D1D2 + dda2 * a.D2 + dda3 * b.D2;
            q.D1D3 = da * a.D1D3 + db * b.D1D3 + dda2 * a.D3 + dda3 * b.D3;
            q.D1D4 = da * a.D1D4 + db * b.D1D4 + dda2 * a.D4 + dda3 * b.D4;
            q.D1D5 = da * a.D1D5 + db * b.D1D5 + dda2 * a.D5 + dda3 * b.D5;
            q.D1D6 = da * a.D1D6 + db * b.D1D6 + dda2 * a.D6 + dda3 * b.D6;
            q.D1D7 = da * a.D1D7 + db * b.D1D7 + dda2 * a.D7 + dda3 * b.D7;
            q.D1D8 = da * a.D1D8 + db * b.D1D8 + dda2 * a.D8 + dda3 * b.D8;

            q.D2D2 = da * a.D2D2 + db * b.D2D2 + dda4 * a.D2 + dda5 * b.D2;
            q.D2D3 = da * a.D2D3 + db * b.D2D3 + dda4 * a.D3 + dda5 * b.D3;
            q.D2D4 = da * a.D2D4 + db * b.D2D4 + dda4 * a.D4 + dda5 * b.D4;
            q.D2D5 = da * a.D2D5 + db * b.D2D5 + dda4 * a.D5 + dda5 * b.D5;
            q.D2D6 = da * a.D2D6 + db * b.D2D6 + dda4 * a.D6 + dda5 * b.D6;
            q.D2D7 = da * a.D2D7 + db * b.D2D7 + dda4 * a.D7 + dda5 * b.D7;
            q.D2D8 = da * a.D2D8 + db * b.D2D8 + dda4 * a.D8 + dda5 * b.D8;

            q.D3D3 = da * a.D3D3 + db * b.D3D3 + dda6 * a.D3 + dda7 * b.D3;
            q.D3D4 = da * a.D3D4 + db * b.D3D4 + dda6 * a.D4 + dda7 * b.D4;
            q.D3D5 = da * a.D3D5 + db * b.D3D5 + dda6 * a.D5 + dda7 * b.D5;
            q.D3D6 = da * a.D3D6 + db * b.D3D6 + dda6 * a.D6 + dda7 * b.D6;
            q.D3D7 = da * a.D3D7 + db * b.D3D7 + dda6 * a.D7 + dda7 * b.D7;
            q.D3D8 = da * a.D3D8 + db * b.D3D8 + dda6 * a.D8 + dda7 * b.D8;

            q.D4D4 = da * a.D4D4 + db * b.D4D4 + dda8 * a.D4 + dda9 * b.D4;
            q.D4D5 = da * a.D4D5 + db * b.D4D5 + dda8 * a.D5 + dda9 * b.D5;
            q.D4D6 = da * a.D4D6 + db * b.D4D6 + dda8 * a.D6 + dda9 * b.D6;
            q.D4D7 = da * a.D4D7 + db * b.D4D7 + dda8 * a.D7 + dda9 * b.D7;
            q.D4D8 = da * a.D4D8 + db * b.D4D8 + dda8 * a.D8 + dda9 * b.D8;

            q.D5D5 = da * a.D5D5 + db * b.D5D5 + dda10 * a.D5 + dda11 * b.D5;
            q.D5D6 = da * a.D5D6 + db * b.D5D6 + dda10 * a.D6 + dda11 * b.D6;
            q.D5D7 = da * a.D5D7 + db * b.D5D7 + dda10 * a.D7 + dda11 * b.D7;
            q.D5D8 = da * a.D5D8 + db * b.D5D8 + dda10 * a.D8 + dda11 * b.D8;

            q.D6D6 = da * a.D6D6 + db * b.D6D6 + dda12 * a.D6 + dda13 * b.D6;
            q.D6D7 = da * a.D6D7 + db * b.D6D7 + dda12 * a.D7 + dda13 * b.D7;
            q.D6D8 = da * a.D6D8 + db * b.D6D8 + dda12 * a.D8 + dda13 * b.D8;

            q.D7D7 = da * a.D7D7 + db * b.D7D7 + dda14 * a.D7 + dda15 * b.D7;
            q.D7D8 = da * a.D7D8 + db * b.D7D8 + dda14 * a.D8 + dda15 * b.D8;

            // The final diagonal uses dda16/dda17, the pair for index 8, and completes the 45
            // entries.
            q.D8D8 = da * a.D8D8 + db * b.D8D8 + dda16 * a.D8 + dda17 * b.D8;

            // q holds the value, 9 gradient parts and 45 Hessian parts of the product.
            return q;
        }
        
        /// <summary>
        /// Scales a DD10Scalar by a double: the value, 10 gradient parts and 10+9+…+1 = 55
        /// upper-triangle Hessian parts are each multiplied by a.
        /// </summary>
        public static DD10Scalar Multiply(double a, DD10Scalar b)
        {
            // da is the same value as a and the only factor used.
            var da = a;
            // A single object initializer assigns every derivative field, from D0 through D9D9, so
            // none is left unscaled.
            return new DD10Scalar(a * b.Constant)
            {
                D0 = da * b.D0,
                D1 = da * b.D1,
                D2 = da * b.D2,
                D3 = da * b.D3,
                D4 = da * b.D4,
                D5 = da * b.D5,
                D6 = da * b.D6,
                D7 = da * b.D7,
                D8 = da * b.D8,
                D9 = da * b.D9,

                D0D0 = da * b.D0D0,
                D0D1 = da * b.D0D1,
                D0D2 = da * b.D0D2,
                D0D3 = da * b.D0D3,
                D0D4 = da * b.D0D4,
                D0D5 = da * b.D0D5,
                D0D6 = da * b.D0D6,
                D0D7 = da * b.D0D7,
                D0D8 = da * b.D0D8,
                D0D9 = da * b.D0D9,

                D1D1 = da * b.D1D1,
                D1D2 = da * b.D1D2,
                D1D3 = da * b.D1D3,
                D1D4 = da * b.D1D4,
                D1D5 = da * b.D1D5,
                D1D6 = da * b.D1D6,
                D1D7 = da * b.D1D7,
                D1D8 = da * b.D1D8,
                D1D9 = da * b.D1D9,

                D2D2 = da * b.D2D2,
                D2D3 = da * b.D2D3,
                D2D4 = da * b.D2D4,
                D2D5 = da * b.D2D5,
                D2D6 = da * b.D2D6,
                D2D7 = da * b.D2D7,
                D2D8 = da * b.D2D8,
                D2D9 = da * b.D2D9,

                D3D3 = da * b.D3D3,
                D3D4 = da * b.D3D4,
                D3D5 = da * b.D3D5,
                D3D6 = da * b.D3D6,
                D3D7 = da * b.D3D7,
                D3D8 = da * b.D3D8,
                D3D9 = da * b.D3D9,

                D4D4 = da * b.D4D4,
                D4D5 = da * b.D4D5,
                D4D6 = da * b.D4D6,
                D4D7 = da * b.D4D7,
                D4D8 = da * b.D4D8,
                D4D9 = da * b.D4D9,

                D5D5 = da * b.D5D5,
                D5D6 = da * b.D5D6,
                D5D7 = da * b.D5D7,
                D5D8 = da * b.D5D8,
                D5D9 = da * b.D5D9,

                D6D6 = da * b.D6D6,
                D6D7 = da * b.D6D7,
                D6D8 = da * b.D6D8,
                D6D9 = da * b.D6D9,

                D7D7 = da * b.D7D7,
                D7D8 = da * b.D7D8,
                D7D9 = da * b.D7D9,

                D8D8 = da * b.D8D8,
                D8D9 = da * b.D8D9,

                D9D9 = da * b.D9D9,
            };
        }

        /// <summary>
        /// Scales a DD3Scalar by a double: the value, 3 gradient parts and 3+2+1 = 6 upper-triangle
        /// Hessian parts. For a = −1 every part changes sign, which negates the value and all its
        /// derivatives.
        /// </summary>
        public static DD3Scalar Multiply(double a, DD3Scalar b)
        {
            // da is the same value as a.
            var da = a;
            // The value is a·b.Constant, and the three Hessian rows D0, D1 and D2 start at their
            // diagonal.
            return new DD3Scalar(a * b.Constant)
            {
                D0 = da * b.D0,
                D1 = da * b.D1,
                D2 = da * b.D2,

                D0D0 = da * b.D0D0,
                D0D1 = da * b.D0D1,
                D0D2 = da * b.D0D2,

                D1D1 = da * b.D1D1,
                D1D2 = da * b.D1D2,

                D2D2 = da * b.D2D2,
            };
        }

        /// <summary>
        /// Product rule for two DD3Scalar values, giving 3 gradient parts and 6 Hessian parts. For
        /// a = x + y and b = x − y, with Constants 3 and 1 and gradients (1, 1, 0) and (1, −1, 0):
        /// Constant 3, D0 1·1 + 3·1 = 4, D1 1·1 + 3·(−1) = −2, D0D0 1·1 + 1·1 = 2, D0D1 1·(−1) +
        /// 1·1 = 0, D1D1 (−1)·1 + 1·(−1) = −2.
        /// </summary>
        public static DD3Scalar Multiply(DD3Scalar a, DD3Scalar b)
        {
            // first derivative
            var da = b.Constant;
            // da holds b's value and db holds a's value, each weighting the other factor's
            // gradient.
            var db = a.Constant;
            // The value and three gradient parts are set here; the six Hessian parts follow.
            var q = new DD3Scalar(a.Constant * b.Constant)
            {
                D0 = da * a.D0 + db * b.D0,
                D1 = da * a.D1 + db * b.D1,
                D2 = da * a.D2 + db * b.D2,
            };
            // second derivative
            var dda0 = b.D0;
            // dda0/dda1, dda2/dda3 and dda4/dda5 hold b's and a's gradient for indices 0, 1 and 2.
            var dda1 = a.D0;
            var dda2 = b.D1;
            var dda3 = a.D1;
            var dda4 = b.D2;
            var dda5 = a.D2;
            // Row D0 pairs dda0/dda1 with a's and b's parts for j = 0, 1 and 2.
            q.D0D0 = da * a.D0D0 + db * b.D0D0 + dda0 * a.D0 + dda1 * b.D0;
            q.D0D1 = da * a.D0D1 + db * b.D0D1 + dda0 * a.D1 + dda1 * b.D1;
            q.D0D2 = da * a.D0D2 + db * b.D0D2 + dda0 * a.D2 + dda1 * b.D2;

            // Row D1 starts at the diagonal and uses dda2/dda3.
            q.D1D1 = da * a.D1D1 + db * b.D1D1 + dda2 * a.D1 + dda3 * b.D1;
            q.D1D2 = da * a.D1D2 + db * b.D1D2 + dda2 * a.D2 + dda3 * b.D2;

            // The last diagonal uses dda4/dda5, which completes the 6 entries.
            q.D2D2 = da * a.D2D2 + db * b.D2D2 + dda4 * a.D2 + dda5 * b.D2;

            // All Hessian parts of q have been assigned from a and b, and neither input has been
            // changed.
            return q;
        }
    }
}
