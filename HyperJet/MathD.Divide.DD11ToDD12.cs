/*
 * Divides second-order derivative scalars by each other or by a plain double, for 11 (DD11Scalar)
 * and 12 (DD12Scalar) variables. Each scalar holds a Constant value, first-order components D0..Dn
 * and second-order components DiDj. Each overload sets the value and first-order components in an
 * object initializer and then fills the second-order components, following the chain rule for a/b:
 * first derivatives scale by -a/b², and second derivatives gain a 2a/b³ product term. Only pairs
 * whose first index is not larger than the second are read or written. A zero divisor constant is
 * not checked, so double arithmetic produces infinities or NaN in the result rather than an
 * exception.
 */
namespace HyperJet;

public static partial class MathD {
    /// <summary>
    /// Computes a/b for a plain numerator: the value is a/b0, each first-order component is
    /// -a·b_i/b0², and each second-order component is -a·b_ij/b0² + 2a·b_i·b_j/b0³. Example: a=1,
    /// b0=2, b.D0=1 and b.D0D0=0 give value 0.5, D0=-0.25 and D0D0=0.25, which are 1/(2+x) and its
    /// first and second derivatives at x=0.
    /// </summary>
    public static DD11Scalar Divide(double a, DD11Scalar b) {
        // bc is the first derivative of a/t at t = b0, that is -a/b0²; it multiplies every first-
        // and second-order component of b. With a=1 and b0=2 it is -0.25.
        double bc = -a / (b.Constant * b.Constant);
        // bc2 is the second derivative of a/t, 2a/b0³, which is 0.25 for a=1 and b0=2. When a is
        // zero and b0 is not, both coefficients are zero, so every derivative component of the
        // result is zero.
        double bc2 = 2.0 * a / (b.Constant * b.Constant * b.Constant);

        // The constructor argument becomes the value, and the initializer sets the eleven
        // first-order components to bc times b's. The second-order components are assigned after
        // construction below.
        DD11Scalar c = new DD11Scalar(a / b.Constant) {
            D0 = bc * b.D0, D1 = bc * b.D1, D2 = bc * b.D2, D3 = bc * b.D3, D4 = bc * b.D4,
            D5 = bc * b.D5, D6 = bc * b.D6, D7 = bc * b.D7, D8 = bc * b.D8, D9 = bc * b.D9,
            D10 = bc * b.D10,
        };

        // fab_i = bc2·b_i is computed once per index, so each entry in row i below needs only one
        // more multiply to form the product term bc2·b_i·b_j.
        double fab0 = bc2 * b.D0;
        double fab1 = bc2 * b.D1;
        double fab2 = bc2 * b.D2;
        double fab3 = bc2 * b.D3;
        double fab4 = bc2 * b.D4;
        double fab5 = bc2 * b.D5;
        double fab6 = bc2 * b.D6;
        double fab7 = bc2 * b.D7;
        double fab8 = bc2 * b.D8;
        double fab9 = bc2 * b.D9;
        double fab10 = bc2 * b.D10;
        // Each entry combines b's own second-order component, scaled by bc, with the product term
        // fab_i·b_j. Because only i ≤ j is stored, the product b_i·b_j appears exactly once per
        // entry. In the example, D0D0 = -0.25·0 + 0.25·1 = 0.25.
        c.D0D0 = bc * b.D0D0 + fab0 * b.D0;
        c.D0D1 = bc * b.D0D1 + fab0 * b.D1;
        c.D0D2 = bc * b.D0D2 + fab0 * b.D2;
        c.D0D3 = bc * b.D0D3 + fab0 * b.D3;
        c.D0D4 = bc * b.D0D4 + fab0 * b.D4;
        c.D0D5 = bc * b.D0D5 + fab0 * b.D5;
        c.D0D6 = bc * b.D0D6 + fab0 * b.D6;
        c.D0D7 = bc * b.D0D7 + fab0 * b.D7;
        c.D0D8 = bc * b.D0D8 + fab0 * b.D8;
        c.D0D9 = bc * b.D0D9 + fab0 * b.D9;
        c.D0D10 = bc * b.D0D10 + fab0 * b.D10;
        // Row 1 starts at the diagonal. There is no D1D0 entry; the pair (0,1) was already set as
        // D0D1 above.
        c.D1D1 = bc * b.D1D1 + fab1 * b.D1;
        c.D1D2 = bc * b.D1D2 + fab1 * b.D2;
        c.D1D3 = bc * b.D1D3 + fab1 * b.D3;
        c.D1D4 = bc * b.D1D4 + fab1 * b.D4;
        c.D1D5 = bc * b.D1D5 + fab1 * b.D5;
        c.D1D6 = bc * b.D1D6 + fab1 * b.D6;
        c.D1D7 = bc * b.D1D7 + fab1 * b.D7;
        c.D1D8 = bc * b.D1D8 + fab1 * b.D8;
        c.D1D9 = bc * b.D1D9 + fab1 * b.D9;
        c.D1D10 = bc * b.D1D10 + fab1 * b.D10;
        c.D2D2 = bc * b.D2D2 + fab2 * b.D2;
        c.D2D3 = bc * b.D2D3 + fab2 * b.D3;
        c.D2D4 = bc * b.D2D4 + fab2 * b.D4;
        c.D2D5 = bc * b.D2D5 + fab2 * b.D5;
        c.D2D6 = bc * b.D2D6 + fab2 * b.D6;
        c.D2D7 = bc * b.D2D7 + fab2 * b.D7;
        c.D2D8 = bc * b.D2D8 + fab2 * b.D8;
        c.D2D9 = bc * b.D2D9 + fab2 * b.D9;
        c.D2D10 = bc * b.D2D10 + fab2 * b.D10;
        c.D3D3 = bc * b.D3D3 + fab3 * b.D3;
        c.D3D4 = bc * b.D3D4 + fab3 * b.D4;
        c.D3D5 = bc * b.D3D5 + fab3 * b.D5;
        c.D3D6 = bc * b.D3D6 + fab3 * b.D6;
        c.D3D7 = bc * b.D3D7 + fab3 * b.D7;
        c.D3D8 = bc * b.D3D8 + fab3 * b.D8;
        c.D3D9 = bc * b.D3D9 + fab3 * b.D9;
        c.D3D10 = bc * b.D3D10 + fab3 * b.D10;
        c.D4D4 = bc * b.D4D4 + fab4 * b.D4;
        c.D4D5 = bc * b.D4D5 + fab4 * b.D5;
        c.D4D6 = bc * b.D4D6 + fab4 * b.D6;
        c.D4D7 = bc * b.D4D7 + fab4 * b.D7;
        c.D4D8 = bc * b.D4D8 + fab4 * b.D8;
        c.D4D9 = bc * b.D4D9 + fab4 * b.D9;
        c.D4D10 = bc * b.D4D10 + fab4 * b.D10;
        c.D5D5 = bc * b.D5D5 + fab5 * b.D5;
        c.D5D6 = bc * b.D5D6 + fab5 * b.D6;
        c.D5D7 = bc * b.D5D7 + fab5 * b.D7;
        c.D5D8 = bc * b.D5D8 + fab5 * b.D8;
        c.D5D9 = bc * b.D5D9 + fab5 * b.D9;
        c.D5D10 = bc * b.D5D10 + fab5 * b.D10;
        c.D6D6 = bc * b.D6D6 + fab6 * b.D6;
        c.D6D7 = bc * b.D6D7 + fab6 * b.D7;
        c.D6D8 = bc * b.D6D8 + fab6 * b.D8;
        c.D6D9 = bc * b.D6D9 + fab6 * b.D9;
        c.D6D10 = bc * b.D6D10 + fab6 * b.D10;
        c.D7D7 = bc * b.D7D7 + fab7 * b.D7;
        c.D7D8 = bc * b.D7D8 + fab7 * b.D8;
        c.D7D9 = bc * b.D7D9 + fab7 * b.D9;
        c.D7D10 = bc * b.D7D10 + fab7 * b.D10;
        c.D8D8 = bc * b.D8D8 + fab8 * b.D8;
        c.D8D9 = bc * b.D8D9 + fab8 * b.D9;
        c.D8D10 = bc * b.D8D10 + fab8 * b.D10;
        c.D9D9 = bc * b.D9D9 + fab9 * b.D9;
        c.D9D10 = bc * b.D9D10 + fab9 * b.D10;
        // D10D10 closes the triangle: rows of 11 down to 1 entries, 66 second-order components in
        // all.
        c.D10D10 = bc * b.D10D10 + fab10 * b.D10;

        return c;
    }

    /// <summary>
    /// Divides by a plain double. Since b has no derivative components, no cross terms arise: every
    /// component of a, whether value, first-order or second-order, is scaled by 1/b. Example: b=4
    /// turns a.D3=2 into 0.5 and a.D0D1=8 into 2.
    /// </summary>
    public static DD11Scalar Divide(DD11Scalar a, double b)
    {
        // The reciprocal is computed once, so each of the 77 derivative components costs one
        // multiply. If b is zero, ba is infinite, so zero components become NaN and nonzero ones
        // become infinite.
        double ba = 1.0 / b;

        // First-order components, each scaled by the reciprocal.
        double d0 = ba * a.D0;
        double d1 = ba * a.D1;
        double d2 = ba * a.D2;
        double d3 = ba * a.D3;
        double d4 = ba * a.D4;
        double d5 = ba * a.D5;
        double d6 = ba * a.D6;
        double d7 = ba * a.D7;
        double d8 = ba * a.D8;
        double d9 = ba * a.D9;
        double d10 = ba * a.D10;

        // Second-order components are scaled row by row, in the same i ≤ j order the initializer
        // below uses.
        double d0d0 = ba * a.D0D0;
        double d0d1 = ba * a.D0D1;
        double d0d2 = ba * a.D0D2;
        double d0d3 = ba * a.D0D3;
        double d0d4 = ba * a.D0D4;
        double d0d5 = ba * a.D0D5;
        double d0d6 = ba * a.D0D6;
        double d0d7 = ba * a.D0D7;
        double d0d8 = ba * a.D0D8;
        double d0d9 = ba * a.D0D9;
        double d0d10 = ba * a.D0D10;

        double d1d1 = ba * a.D1D1;
        double d1d2 = ba * a.D1D2;
        double d1d3 = ba * a.D1D3;
        double d1d4 = ba * a.D1D4;
        double d1d5 = ba * a.D1D5;
        double d1d6 = ba * a.D1D6;
        double d1d7 = ba * a.D1D7;
        double d1d8 = ba * a.D1D8;
        double d1d9 = ba * a.D1D9;
        double d1d10 = ba * a.D1D10;

        double d2d2 = ba * a.D2D2;
        double d2d3 = ba * a.D2D3;
        double d2d4 = ba * a.D2D4;
        double d2d5 = ba * a.D2D5;
        double d2d6 = ba * a.D2D6;
        double d2d7 = ba * a.D2D7;
        double d2d8 = ba * a.D2D8;
        double d2d9 = ba * a.D2D9;
        double d2d10 = ba * a.D2D10;

        double d3d3 = ba * a.D3D3;
        double d3d4 = ba * a.D3D4;
        double d3d5 = ba * a.D3D5;
        double d3d6 = ba * a.D3D6;
        double d3d7 = ba * a.D3D7;
        double d3d8 = ba * a.D3D8;
        double d3d9 = ba * a.D3D9;
        double d3d10 = ba * a.D3D10;

        double d4d4 = ba * a.D4D4;
        double d4d5 = ba * a.D4D5;
        double d4d6 = ba * a.D4D6;
        double d4d7 = ba * a.D4D7;
        double d4d8 = ba * a.D4D8;
        double d4d9 = ba * a.D4D9;
        double d4d10 = ba * a.D4D10;

        double d5d5 = ba * a.D5D5;
        double d5d6 = ba * a.D5D6;
        double d5d7 = ba * a.D5D7;
        double d5d8 = ba * a.D5D8;
        double d5d9 = ba * a.D5D9;
        double d5d10 = ba * a.D5D10;

        double d6d6 = ba * a.D6D6;
        double d6d7 = ba * a.D6D7;
        double d6d8 = ba * a.D6D8;
        double d6d9 = ba * a.D6D9;
        double d6d10 = ba * a.D6D10;

        double d7d7 = ba * a.D7D7;
        double d7d8 = ba * a.D7D8;
        double d7d9 = ba * a.D7D9;
        double d7d10 = ba * a.D7D10;
        double d8d8 = ba * a.D8D8;
        double d8d9 = ba * a.D8D9;
        double d8d10 = ba * a.D8D10;

        double d9d9 = ba * a.D9D9;
        double d9d10 = ba * a.D9D10;
        double d10d10 = ba * a.D10D10;

        // The value uses a.Constant / b directly rather than the reciprocal. It can therefore
        // differ in the last bit from a.Constant * ba, while all derivative components use ba.
        return new DD11Scalar (a.Constant / b) {
            D0 = d0, D1 = d1, D2 = d2, D3 = d3, D4 = d4,
            D5 = d5, D6 = d6, D7 = d7, D8 = d8, D9 = d9,
            D10 = d10,
            D0D0 = d0d0, D0D1 = d0d1, D0D2 = d0d2, D0D3 = d0d3, D0D4 = d0d4,
            D0D5 = d0d5, D0D6 = d0d6, D0D7 = d0d7, D0D8 = d0d8, D0D9 = d0d9,
            D0D10 = d0d10,
            D1D1 = d1d1, D1D2 = d1d2, D1D3 = d1d3, D1D4 = d1d4, D1D5 = d1d5,
            D1D6 = d1d6, D1D7 = d1d7, D1D8 = d1d8, D1D9 = d1d9, D1D10 = d1d10,
            D2D2 = d2d2, D2D3 = d2d3, D2D4 = d2d4, D2D5 = d2d5, D2D6 = d2d6,
            D2D7 = d2d7, D2D8 = d2d8, D2D9 = d2d9, D2D10 = d2d10,
            D3D3 = d3d3, D3D4 = d3d4, D3D5 = d3d5, D3D6 = d3d6, D3D7 = d3d7,
            D3D8 = d3d8, D3D9 = d3d9, D3D10 = d3d10,
            D4D4 = d4d4, D4D5 = d4d5, D4D6 = d4d6, D4D7 = d4d7, D4D8 = d4d8,
            D4D9 = d4d9, D4D10 = d4d10,
            D5D5 = d5d5, D5D6 = d5d6, D5D7 = d5d7, D5D8 = d5d8, D5D9 = d5d9,
            D5D10 = d5d10,
            D6D6 = d6d6, D6D7 = d6d7, D6D8 = d6d8, D6D9 = d6d9, D6D10 = d6d10,
            D7D7 = d7d7, D7D8 = d7d8, D7D9 = d7d9, D7D10 = d7d10,
            D8D8 = d8d8, D8D9 = d8d9, D8D10 = d8d10,
            D9D9 = d9d9, D9D10 = d9d10,
            D10D10 = d10d10,
        };
    }


    /// <summary>
    /// Full quotient of two scalars. The value is a0/b0; each first-order component is a_i/b0 -
    /// a0·b_i/b0²; each second-order component is a_ij/b0 - a0·b_ij/b0² - (a_i·b_j + a_j·b_i)/b0² +
    /// 2a0·b_i·b_j/b0³. Example: a0=3, a.D0=1, b0=2, b.D0=1, with all second-order components zero,
    /// gives D0=-0.25 and D0D0=0.25, the derivatives of (3+x)/(2+x) at x=0.
    /// </summary>
    public static DD11Scalar Divide(DD11Scalar a, DD11Scalar b) {
        // This is the only division; every later coefficient is built from bci by multiplication.
        // A zero b.Constant makes bci infinite and spreads infinities or NaN into all components.
        double bci = 1.0 / b.Constant;
        double b2 = bci*bci;
        // c = -a0/b0² is the factor on b's components in both the first- and second-order terms.
        // In the example it is -3/4 = -0.75.
        double c = -a.Constant*b2;
        // cb2 = -1/b0² weighs the mixed products a_i·b_j and b_i·a_j. In the example it is -0.25.
        double cb2 = -1.0 * b2;
        // cb = -2c/b0 = 2a0/b0³ is the weight of the product b_i·b_j. In the example it is
        // -2·(-0.75)·0.5 = 0.75.
        double cb = -2.0*c*bci;

        // The value is a0 times the reciprocal, and each first-order component follows the
        // quotient rule as bci·a_i + c·b_i. In the example D0 = 0.5·1 + (-0.75)·1 = -0.25.
        DD11Scalar y = new DD11Scalar(a.Constant * bci) {
            D0 = bci*a.D0 + c*b.D0,
            D1 = bci*a.D1 + c*b.D1,
            D2 = bci*a.D2 + c*b.D2,
            D3 = bci*a.D3 + c*b.D3,
            D4 = bci*a.D4 + c*b.D4,
            D5 = bci*a.D5 + c*b.D5,
            D6 = bci*a.D6 + c*b.D6,
            D7 = bci*a.D7 + c*b.D7,
            D8 = bci*a.D8 + c*b.D8,
            D9 = bci*a.D9 + c*b.D9,
            D10 = bci*a.D10 + c*b.D10,
        };
        // Two row factors are prepared for each index i. cb2i = cb2·b_i pairs with a_j, and cb2ia2
        // = cb2·a_i + cb·b_i pairs with b_j. This lets each entry below cover all three product
        // terms with just two extra multiplies.
        double cb20 = cb2*b.D0;
        // In the example, cb20 = -0.25 and cb20a2 = -0.25·1 + 0.75·1 = 0.5.
        double cb20a2 = cb2*a.D0 + cb*b.D0;
        double cb21 = cb2*b.D1;
        double cb21a2 = cb2*a.D1 + cb*b.D1;
        double cb22 = cb2*b.D2;
        double cb22a2 = cb2*a.D2 + cb*b.D2;
        double cb23 = cb2*b.D3;
        double cb23a2 = cb2*a.D3 + cb*b.D3;
        double cb24 = cb2*b.D4;
        double cb24a2 = cb2*a.D4 + cb*b.D4;
        double cb25 = cb2*b.D5;
        double cb25a2 = cb2*a.D5 + cb*b.D5;
        double cb26 = cb2*b.D6;
        double cb26a2 = cb2*a.D6 + cb*b.D6;
        double cb27 = cb2*b.D7;
        double cb27a2 = cb2*a.D7 + cb*b.D7;
        double cb28 = cb2*b.D8;
        double cb28a2 = cb2*a.D8 + cb*b.D8;
        double cb29 = cb2*b.D9;
        double cb29a2 = cb2*a.D9 + cb*b.D9;
        double cb210 = cb2*b.D10;
        double cb210a2 = cb2*a.D10 + cb*b.D10;

        // Each entry adds a's and b's own second-order components to cb2i·a_j + cb2ia2·b_j. That
        // sum expands to -(b_i·a_j + a_i·b_j)/b0² + 2a0·b_i·b_j/b0³. On the diagonal the two mixed
        // terms coincide and add up to twice a_i·b_i/b0², as the second derivative requires.
        // Example: 0 + 0 + (-0.25)·1 + 0.5·1 = 0.25.
        y.D0D0 = bci*a.D0D0 + c*b.D0D0 + cb20*a.D0 + cb20a2*b.D0;
        y.D0D1 = bci*a.D0D1 + c*b.D0D1 + cb20*a.D1 + cb20a2*b.D1;
        y.D0D2 = bci*a.D0D2 + c*b.D0D2 + cb20*a.D2 + cb20a2*b.D2;
        y.D0D3 = bci*a.D0D3 + c*b.D0D3 + cb20*a.D3 + cb20a2*b.D3;
        y.D0D4 = bci*a.D0D4 + c*b.D0D4 + cb20*a.D4 + cb20a2*b.D4;
        y.D0D5 = bci*a.D0D5 + c*b.D0D5 + cb20*a.D5 + cb20a2*b.D5;
        y.D0D6 = bci*a.D0D6 + c*b.D0D6 + cb20*a.D6 + cb20a2*b.D6;
        y.D0D7 = bci*a.D0D7 + c*b.D0D7 + cb20*a.D7 + cb20a2*b.D7;
        y.D0D8 = bci*a.D0D8 + c*b.D0D8 + cb20*a.D8 + cb20a2*b.D8;
        y.D0D9 = bci*a.D0D9 + c*b.D0D9 + cb20*a.D9 + cb20a2*b.D9;
        y.D0D10 = bci*a.D0D10 + c*b.D0D10 + cb20*a.D10 + cb20a2*b.D10;

        // Row 1 uses the factors for index 1 and starts at D1D1, since the pair (0,1) was set
        // above as D0D1.
        y.D1D1 = bci*a.D1D1 + c*b.D1D1 + cb21*a.D1 + cb21a2*b.D1;
        y.D1D2 = bci*a.D1D2 + c*b.D1D2 + cb21*a.D2 + cb21a2*b.D2;
        y.D1D3 = bci*a.D1D3 + c*b.D1D3 + cb21*a.D3 + cb21a2*b.D3;
        y.D1D4 = bci*a.D1D4 + c*b.D1D4 + cb21*a.D4 + cb21a2*b.D4;
        y.D1D5 = bci*a.D1D5 + c*b.D1D5 + cb21*a.D5 + cb21a2*b.D5;
        y.D1D6 = bci*a.D1D6 + c*b.D1D6 + cb21*a.D6 + cb21a2*b.D6;
        y.D1D7 = bci*a.D1D7 + c*b.D1D7 + cb21*a.D7 + cb21a2*b.D7;
        y.D1D8 = bci*a.D1D8 + c*b.D1D8 + cb21*a.D8 + cb21a2*b.D8;
        y.D1D9 = bci*a.D1D9 + c*b.D1D9 + cb21*a.D9 + cb21a2*b.D9;
        y.D1D10 = bci*a.D1D10 + c*b.D1D10 + cb21*a.D10 + cb21a2*b.D10;
        
        y.D2D2 = bci*a.D2D2 + c*b.D2D2 + cb22*a.D2 + cb22a2*b.D2;
        y.D2D3 = bci*a.D2D3 + c*b.D2D3 + cb22*a.D3 + cb22a2*b.D3;
        y.D2D4 = bci*a.D2D4 + c*b.D2D4 + cb22*a.D4 + cb22a2*b.D4;
        y.D2D5 = bci*a.D2D5 + c*b.D2D5 + cb22*a.D5 + cb22a2*b.D5;
        y.D2D6 = bci*a.D2D6 + c*b.D2D6 + cb22*a.D6 + cb22a2*b.D6;
        y.D2D7 = bci*a.D2D7 + c*b.D2D7 + cb22*a.D7 + cb22a2*b.D7;
        y.D2D8 = bci*a.D2D8 + c*b.D2D8 + cb22*a.D8 + cb22a2*b.D8;
        y.D2D9 = bci*a.D2D9 + c*b.D2D9 + cb22*a.D9 + cb22a2*b.D9;
        y.D2D10 = bci*a.D2D10 + c*b.D2D10 + cb22*a.D10 + cb22a2*b.D10;

        y.D3D3 = bci*a.D3D3 + c*b.D3D3 + cb23*a.D3 + cb23a2*b.D3;
        y.D3D4 = bci*a.D3D4 + c*b.D3D4 + cb23*a.D4 + cb23a2*b.D4;
        y.D3D5 = bci*a.D3D5 + c*b.D3D5 + cb23*a.D5 + cb23a2*b.D5;
        y.D3D6 = bci*a.D3D6 + c*b.D3D6 + cb23*a.D6 + cb23a2*b.D6;
        y.D3D7 = bci*a.D3D7 + c*b.D3D7 + cb23*a.D7 + cb23a2*b.D7;
        y.D3D8 = bci*a.D3D8 + c*b.D3D8 + cb23*a.D8 + cb23a2*b.D8;
        y.D3D9 = bci*a.D3D9 + c*b.D3D9 + cb23*a.D9 + cb23a2*b.D9;
        y.D3D10 = bci*a.D3D10 + c*b.D3D10 + cb23*a.D10 + cb23a2*b.D10;

        y.D4D4 = bci*a.D4D4 + c*b.D4D4 + cb24*a.D4 + cb24a2*b.D4;
        y.D4D5 = bci*a.D4D5 + c*b.D4D5 + cb24*a.D5 + cb24a2*b.D5;
        y.D4D6 = bci*a.D4D6 + c*b.D4D6 + cb24*a.D6 + cb24a2*b.D6;
        y.D4D7 = bci*a.D4D7 + c*b.D4D7 + cb24*a.D7 + cb24a2*b.D7;
        y.D4D8 = bci*a.D4D8 + c*b.D4D8 + cb24*a.D8 + cb24a2*b.D8;
        y.D4D9 = bci*a.D4D9 + c*b.D4D9 + cb24*a.D9 + cb24a2*b.D9;
        y.D4D10 = bci*a.D4D10 + c*b.D4D10 + cb24*a.D10 + cb24a2*b.D10;

        y.D5D5 = bci*a.D5D5 + c*b.D5D5 + cb25*a.D5 + cb25a2*b.D5;
        y.D5D6 = bci*a.D5D6 + c*b.D5D6 + cb25*a.D6 + cb25a2*b.D6;
        y.D5D7 = bci*a.D5D7 + c*b.D5D7 + cb25*a.D7 + cb25a2*b.D7;
        y.D5D8 = bci*a.D5D8 + c*b.D5D8 + cb25*a.D8 + cb25a2*b.D8;
        y.D5D9 = bci*a.D5D9 + c*b.D5D9 + cb25*a.D9 + cb25a2*b.D9;
        y.D5D10 = bci*a.D5D10 + c*b.D5D10 + cb25*a.D10 + cb25a2*b.D10;

        y.D6D6 = bci*a.D6D6 + c*b.D6D6 + cb26*a.D6 + cb26a2*b.D6;
        y.D6D7 = bci*a.D6D7 + c*b.D6D7 + cb26*a.D7 + cb26a2*b.D7;
        y.D6D8 = bci*a.D6D8 + c*b.D6D8 + cb26*a.D8 + cb26a2*b.D8;
        y.D6D9 = bci*a.D6D9 + c*b.D6D9 + cb26*a.D9 + cb26a2*b.D9;
        y.D6D10 = bci*a.D6D10 + c*b.D6D10 + cb26*a.D10 + cb26a2*b.D10;

        y.D7D7 = bci*a.D7D7 + c*b.D7D7 + cb27*a.D7 + cb27a2*b.D7;
        y.D7D8 = bci*a.D7D8 + c*b.D7D8 + cb27*a.D8 + cb27a2*b.D8;
        y.D7D9 = bci*a.D7D9 + c*b.D7D9 + cb27*a.D9 + cb27a2*b.D9;
        y.D7D10 = bci*a.D7D10 + c*b.D7D10 + cb27*a.D10 + cb27a2*b.D10;

        y.D8D8 = bci*a.D8D8 + c*b.D8D8 + cb28*a.D8 + cb28a2*b.D8;
        y.D8D9 = bci*a.D8D9 + c*b.D8D9 + cb28*a.D9 + cb28a2*b.D9;
        y.D8D10 = bci*a.D8D10 + c*b.D8D10 + cb28*a.D10 + cb28a2*b.D10;

        y.D9D9 = bci*a.D9D9 + c*b.D9D9 + cb29*a.D9 + cb29a2*b.D9;
        y.D9D10 = bci*a.D9D10 + c*b.D9D10 + cb29*a.D10 + cb29a2*b.D10;

        // This last diagonal entry completes all 66 i ≤ j pairs. Any pair not assigned in these
        // rows would not be set by this method.
        y.D10D10 = bci*a.D10D10 + c*b.D10D10 + cb210*a.D10 + cb210a2*b.D10;

        return y;
    }



    /// <summary>
    /// The 12-variable form of a double divided by a scalar. It uses the same formulas as the
    /// 11-variable overload, extended with D11 and every pair involving index 11: 12 first-order
    /// and 78 second-order components.
    /// </summary>
    public static DD12Scalar Divide(double a, DD12Scalar b) {
        // The coefficients are the same as before, -a/b0² and 2a/b0³. A zero b.Constant makes them
        // infinite or NaN.
        double bc = -a / (b.Constant * b.Constant);
        double bc2 = 2.0 * a / (b.Constant * b.Constant * b.Constant);

        // The initializer now includes D11, so all twelve first-order components are bc times b's.
        DD12Scalar c = new DD12Scalar(a / b.Constant) {
            D0 = bc * b.D0, D1 = bc * b.D1, D2 = bc * b.D2, D3 = bc * b.D3, D4 = bc * b.D4,
            D5 = bc * b.D5, D6 = bc * b.D6, D7 = bc * b.D7, D8 = bc * b.D8, D9 = bc * b.D9,
            D10 = bc * b.D10, D11 = bc * b.D11,
        };

        // One factor per index, including fab11 for the D11D11 entry.
        double fab0 = bc2 * b.D0;
        double fab1 = bc2 * b.D1;
        double fab2 = bc2 * b.D2;
        double fab3 = bc2 * b.D3;
        double fab4 = bc2 * b.D4;
        double fab5 = bc2 * b.D5;
        double fab6 = bc2 * b.D6;
        double fab7 = bc2 * b.D7;
        double fab8 = bc2 * b.D8;
        double fab9 = bc2 * b.D9;
        double fab10 = bc2 * b.D10;
        double fab11 = bc2 * b.D11;
        // The rule per entry is unchanged: bc·b_ij + bc2·b_i·b_j. Each row now runs through column
        // 11.
        c.D0D0 = bc * b.D0D0 + fab0 * b.D0;
        c.D0D1 = bc * b.D0D1 + fab0 * b.D1;
        c.D0D2 = bc * b.D0D2 + fab0 * b.D2;
        c.D0D3 = bc * b.D0D3 + fab0 * b.D3;
        c.D0D4 = bc * b.D0D4 + fab0 * b.D4;
        c.D0D5 = bc * b.D0D5 + fab0 * b.D5;
        c.D0D6 = bc * b.D0D6 + fab0 * b.D6;
        c.D0D7 = bc * b.D0D7 + fab0 * b.D7;
        c.D0D8 = bc * b.D0D8 + fab0 * b.D8;
        c.D0D9 = bc * b.D0D9 + fab0 * b.D9;
        c.D0D10 = bc * b.D0D10 + fab0 * b.D10;
        // Each row ends at its pair with index 11. Leaving one of these out would leave that
        // second-order component unset by this method.
        c.D0D11 = bc * b.D0D11 + fab0 * b.D11;
        c.D1D1 = bc * b.D1D1 + fab1 * b.D1;
        c.D1D2 = bc * b.D1D2 + fab1 * b.D2;
        c.D1D3 = bc * b.D1D3 + fab1 * b.D3;
        c.D1D4 = bc * b.D1D4 + fab1 * b.D4;
        c.D1D5 = bc * b.D1D5 + fab1 * b.D5;
        c.D1D6 = bc * b.D1D6 + fab1 * b.D6;
        c.D1D7 = bc * b.D1D7 + fab1 * b.D7;
        c.D1D8 = bc * b.D1D8 + fab1 * b.D8;
        c.D1D9 = bc * b.D1D9 + fab1 * b.D9;
        c.D1D10 = bc * b.D1D10 + fab1 * b.D10;
        c.D1D11 = bc * b.D1D11 + fab1 * b.D11;
        c.D2D2 = bc * b.D2D2 + fab2 * b.D2;
        c.D2D3 = bc * b.D2D3 + fab2 * b.D3;
        c.D2D4 = bc * b.D2D4 + fab2 * b.D4;
        c.D2D5 = bc * b.D2D5 + fab2 * b.D5;
        c.D2D6 = bc * b.D2D6 + fab2 * b.D6;
        c.D2D7 = bc * b.D2D7 + fab2 * b.D7;
        c.D2D8 = bc * b.D2D8 + fab2 * b.D8;
        c.D2D9 = bc * b.D2D9 + fab2 * b.D9;
        c.D2D10 = bc * b.D2D10 + fab2 * b.D10;
        c.D2D11 = bc * b.D2D11 + fab2 * b.D11;
        c.D3D3 = bc * b.D3D3 + fab3 * b.D3;
        c.D3D4 = bc * b.D3D4 + fab3 * b.D4;
        c.D3D5 = bc * b.D3D5 + fab3 * b.D5;
        c.D3D6 = bc * b.D3D6 + fab3 * b.D6;
        c.D3D7 = bc * b.D3D7 + fab3 * b.D7;
        c.D3D8 = bc * b.D3D8 + fab3 * b.D8;
        c.D3D9 = bc * b.D3D9 + fab3 * b.D9;
        c.D3D10 = bc * b.D3D10 + fab3 * b.D10;
        c.D3D11 = bc * b.D3D11 + fab3 * b.D11;
        c.D4D4 = bc * b.D4D4 + fab4 * b.D4;
        c.D4D5 = bc * b.D4D5 + fab4 * b.D5;
        c.D4D6 = bc * b.D4D6 + fab4 * b.D6;
        c.D4D7 = bc * b.D4D7 + fab4 * b.D7;
        c.D4D8 = bc * b.D4D8 + fab4 * b.D8;
        c.D4D9 = bc * b.D4D9 + fab4 * b.D9;
        c.D4D10 = bc * b.D4D10 + fab4 * b.D10;
        c.D4D11 = bc * b.D4D11 + fab4 * b.D11;
        c.D5D5 = bc * b.D5D5 + fab5 * b.D5;
        c.D5D6 = bc * b.D5D6 + fab5 * b.D6;
        c.D5D7 = bc * b.D5D7 + fab5 * b.D7;
        c.D5D8 = bc * b.D5D8 + fab5 * b.D8;
        c.D5D9 = bc * b.D5D9 + fab5 * b.D9;
        c.D5D10 = bc * b.D5D10 + fab5 * b.D10;
        c.D5D11 = bc * b.D5D11 + fab5 * b.D11;
        c.D6D6 = bc * b.D6D6 + fab6 * b.D6;
        c.D6D7 = bc * b.D6D7 + fab6 * b.D7;
        c.D6D8 = bc * b.D6D8 + fab6 * b.D8;
        c.D6D9 = bc * b.D6D9 + fab6 * b.D9;
        c.D6D10 = bc * b.D6D10 + fab6 * b.D10;
        c.D6D11 = bc * b.D6D11 + fab6 * b.D11;
        c.D7D7 = bc * b.D7D7 + fab7 * b.D7;
        c.D7D8 = bc * b.D7D8 + fab7 * b.D8;
        c.D7D9 = bc * b.D7D9 + fab7 * b.D9;
        c.D7D10 = bc * b.D7D10 + fab7 * b.D10;
        c.D7D11 = bc * b.D7D11 + fab7 * b.D11;
        c.D8D8 = bc * b.D8D8 + fab8 * b.D8;
        c.D8D9 = bc * b.D8D9 + fab8 * b.D9;
        c.D8D10 = bc * b.D8D10 + fab8 * b.D10;
        c.D8D11 = bc * b.D8D11 + fab8 * b.D11;
        c.D9D9 = bc * b.D9D9 + fab9 * b.D9;
        c.D9D10 = bc * b.D9D10 + fab9 * b.D10;
        c.D9D11 = bc * b.D9D11 + fab9 * b.D11;
        c.D10D10 = bc * b.D10D10 + fab10 * b.D10;
        c.D10D11 = bc * b.D10D11 + fab10 * b.D11;
        // The single entry in row 11 brings the total to 78 second-order components, 12·13/2.
        c.D11D11 = bc * b.D11D11 + fab11 * b.D11;
        return c;
    }

    /// <summary>
    /// 12-variable division by a plain double. Every component is scaled by 1/b with no cross
    /// terms, as in the 11-variable overload, so the value, 12 first-order and 78 second-order
    /// components are each one product.
    /// </summary>
    public static DD12Scalar Divide(DD12Scalar a, double b)
    {
        // The reciprocal is computed once. A zero b makes it infinite, turning zero components
        // into NaN and nonzero ones into infinities.
        double ba = 1.0 / b;

        double d0 = ba * a.D0;
        double d1 = ba * a.D1;
        double d2 = ba * a.D2;
        double d3 = ba * a.D3;
        double d4 = ba * a.D4;
        double d5 = ba * a.D5;
        double d6 = ba * a.D6;
        double d7 = ba * a.D7;
        double d8 = ba * a.D8;
        double d9 = ba * a.D9;
        double d10 = ba * a.D10;
        // D11 is the first-order component that the 11-variable form lacks.
        double d11 = ba * a.D11;

        double d0d0 = ba * a.D0D0;
        double d0d1 = ba * a.D0D1;
        double d0d2 = ba * a.D0D2;
        double d0d3 = ba * a.D0D3;
        double d0d4 = ba * a.D0D4;
        double d0d5 = ba * a.D0D5;
        double d0d6 = ba * a.D0D6;
        double d0d7 = ba * a.D0D7;
        double d0d8 = ba * a.D0D8;
        double d0d9 = ba * a.D0D9;
        double d0d10 = ba * a.D0D10;
        // Each row of second-order components now ends at index 11.
        double d0d11 = ba * a.D0D11;

        double d1d1 = ba * a.D1D1;
        double d1d2 = ba * a.D1D2;
        double d1d3 = ba * a.D1D3;
        double d1d4 = ba * a.D1D4;
        double d1d5 = ba * a.D1D5;
        double d1d6 = ba * a.D1D6;
        double d1d7 = ba * a.D1D7;
        double d1d8 = ba * a.D1D8;
        double d1d9 = ba * a.D1D9;
        double d1d10 = ba * a.D1D10;
        double d1d11 = ba * a.D1D11;

        double d2d2 = ba * a.D2D2;
        double d2d3 = ba * a.D2D3;
        double d2d4 = ba * a.D2D4;
        double d2d5 = ba * a.D2D5;
        double d2d6 = ba * a.D2D6;
        double d2d7 = ba * a.D2D7;
        double d2d8 = ba * a.D2D8;
        double d2d9 = ba * a.D2D9;
        double d2d10 = ba * a.D2D10;
        double d2d11 = ba * a.D2D11;

        double d3d3 = ba * a.D3D3;
        double d3d4 = ba * a.D3D4;
        double d3d5 = ba * a.D3D5;
        double d3d6 = ba * a.D3D6;
        double d3d7 = ba * a.D3D7;
        double d3d8 = ba * a.D3D8;
        double d3d9 = ba * a.D3D9;
        double d3d10 = ba * a.D3D10;
        double d3d11 = ba * a.D3D11;

        double d4d4 = ba * a.D4D4;
        double d4d5 = ba * a.D4D5;
        double d4d6 = ba * a.D4D6;
        double d4d7 = ba * a.D4D7;
        double d4d8 = ba * a.D4D8;
        double d4d9 = ba * a.D4D9;
        double d4d10 = ba * a.D4D10;
        double d4d11 = ba * a.D4D11;

        double d5d5 = ba * a.D5D5;
        double d5d6 = ba * a.D5D6;
        double d5d7 = ba * a.D5D7;
        double d5d8 = ba * a.D5D8;
        double d5d9 = ba * a.D5D9;
        double d5d10 = ba * a.D5D10;
        double d5d11 = ba * a.D5D11;

        double d6d6 = ba * a.D6D6;
        double d6d7 = ba * a.D6D7;
        double d6d8 = ba * a.D6D8;
        double d6d9 = ba * a.D6D9;
        double d6d10 = ba * a.D6D10;
        double d6d11 = ba * a.D6D11;

        double d7d7 = ba * a.D7D7;
        double d7d8 = ba * a.D7D8;
        double d7d9 = ba * a.D7D9;
        double d7d10 = ba * a.D7D10;
        double d7d11 = ba * a.D7D11;

        double d8d8 = ba * a.D8D8;
        double d8d9 = ba * a.D8D9;
        double d8d10 = ba * a.D8D10;
        double d8d11 = ba * a.D8D11;

        double d9d9 = ba * a.D9D9;
        double d9d10 = ba * a.D9D10;
        double d9d11 = ba * a.D9D11;

        double d10d10 = ba * a.D10D10;
        double d10d11 = ba * a.D10D11;

        // The only entry in row 11.
        double d11d11 = ba * a.D11D11;

        // The value is divided directly, while all derivative components use the reciprocal, as in
        // the 11-variable overload. The initializer lists the components in the same i ≤ j order
        // as the locals above.
        return new DD12Scalar (a.Constant / b) {
            D0 = d0, D1 = d1, D2 = d2, D3 = d3, D4 = d4,
            D5 = d5, D6 = d6, D7 = d7, D8 = d8, D9 = d9,
            D10 = d10, D11 = d11,
            D0D0 = d0d0, D0D1 = d0d1, D0D2 = d0d2, D0D3 = d0d3, D0D4 = d0d4,
            D0D5 = d0d5, D0D6 = d0d6, D0D7 = d0d7, D0D8 = d0d8, D0D9 = d0d9,
            D0D10 = d0d10, D0D11 = d0d11,
            D1D1 = d1d1, D1D2 = d1d2, D1D3 = d1d3, D1D4 = d1d4, D1D5 = d1d5,
            D1D6 = d1d6, D1D7 = d1d7, D1D8 = d1d8, D1D9 = d1d9, D1D10 = d1d10,
            D1D11 = d1d11,
            D2D2 = d2d2, D2D3 = d2d3, D2D4 = d2d4, D2D5 = d2d5, D2D6 = d2d6,
            D2D7 = d2d7, D2D8 = d2d8, D2D9 = d2d9, D2D10 = d2d10, D2D11 = d2d11,
            D3D3 = d3d3, D3D4 = d3d4, D3D5 = d3d5, D3D6 = d3d6, D3D7 = d3d7,
            D3D8 = d3d8, D3D9 = d3d9, D3D10 = d3d10, D3D11 = d3d11,
            D4D4 = d4d4, D4D5 = d4d5, D4D6 = d4d6, D4D7 = d4d7, D4D8 = d4d8,
            D4D9 = d4d9, D4D10 = d4d10, D4D11 = d4d11,
            D5D5 = d5d5, D5D6 = d5d6, D5D7 = d5d7, D5D8 = d5d8, D5D9 = d5d9,
            D5D10 = d5d10, D5D11 = d5d11,
            D6D6 = d6d6, D6D7 = d6d7, D6D8 = d6d8, D6D9 = d6d9, D6D10 = d6d10,
            D6D11 = d6d11,
            D7D7 = d7d7, D7D8 = d7d8, D7D9 = d7d9, D7D10 = d7d10, D7D11 = d7d11,
            D8D8 = d8d8, D8D9 = d8d9, D8D10 = d8d10, D8D11 = d8d11,
            D9D9 = d9d9, D9D10 = d9d10, D9D11 = d9d11,
            D10D10 = d10d10, D10D11 = d10d11,
            D11D11 = d11d11,
        };
    }
}
