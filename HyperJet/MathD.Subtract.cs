/*
 * Overloads of Subtract for the D10, D11 and D12 scalar types and the DD1 through DD9 scalar
 * types. Each builds a new value by passing the difference of the Constant parts to a target-typed
 * constructor, then fills every other listed component through an object initializer. Two operand
 * shapes recur: a double mixed with a scalar, and two scalars of the same type. A double acts as a
 * scalar whose other components are all zero, so it changes only Constant, except that in the
 * leading-double form the other components are also negated. The methods read their operands only,
 * share no state and need no call order.
 */
namespace HyperJet;

public static partial class MathD
{
    #region METHODS FOR SUBTRACTION
    /// <summary>
    /// Subtracting a plain double moves only Constant, and the ten components D0 to D9 are copied
    /// from a unchanged. Example: Constant 5, D3 = 2 and b = 1.5 give Constant 3.5, with D3 still
    /// 2.
    /// </summary>
    public static D10Scalar Subtract(D10Scalar a, double b)
    {
        // Constant goes through the constructor and the rest through the initializer, which runs
        // after the constructor. The values listed here are therefore the ones the returned object
        // holds for those members.
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,
            D5 = a.D5,
            D6 = a.D6,
            D7 = a.D7,
            D8 = a.D8,
            D9 = a.D9
        };
    }

    /// <summary>
    /// The two-scalar form subtracts every part slot by slot, a minus b, with no mixing between
    /// slots. Example: a.Constant 7, b.Constant 4, a.D0 1 and b.D0 3 give Constant 3 and D0 -2.
    /// Swapping the arguments negates every slot.
    /// </summary>
    public static D10Scalar Subtract(D10Scalar a, D10Scalar b)
    {
        // Each difference is plain double arithmetic. It can overflow to an infinity for large
        // values of opposite sign. A NaN in either operand gives NaN in that slot only, and no
        // exception is thrown.
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,
            D5 = a.D5 - b.D5,
            D6 = a.D6 - b.D6,
            D7 = a.D7 - b.D7,
            D8 = a.D8 - b.D8,
            D9 = a.D9 - b.D9
        };
    }

    /// <summary>
    /// In the leading-double form, Constant is a minus b.Constant and each of the eleven components
    /// D0 to D10 is the negation of b's. Example: a = 5, b.Constant 2 and b.D10 3 give Constant 3
    /// and D10 -3.
    /// </summary>
    public static D11Scalar Subtract(double a, D11Scalar b)
    {
        // Components use unary minus rather than 0 - x. The two agree except for zero: negating
        // 0.0 gives -0.0, while 0 - 0.0 gives 0.0. The difference only shows in sign-sensitive
        // operations such as dividing by that slot.
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,
            D4 = -b.D4,
            D5 = -b.D5,
            D6 = -b.D6,
            D7 = -b.D7,
            D8 = -b.D8,
            D9 = -b.D9,
            D10 = -b.D10
        };
    }

    /// <summary>
    /// This has the same shape as the D10Scalar double overload, widened to eleven components. With
    /// b = 0 the result equals a slot for slot, and b = NaN makes only Constant NaN.
    /// </summary>
    public static D11Scalar Subtract(D11Scalar a, double b)
    {
        // The double b never appears in the initializer, which is how it acts like a scalar whose
        // D0 to D10 are zero.
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,
            D5 = a.D5,
            D6 = a.D6,
            D7 = a.D7,
            D8 = a.D8,
            D9 = a.D9,
            D10 = a.D10
        };
    }

    /// <summary>
    /// This is a slot-by-slot difference over Constant and D0 to D10. Subtracting a value from
    /// itself gives zero in every slot unless a slot holds an infinity or NaN, where x - x is NaN.
    /// </summary>
    public static D11Scalar Subtract(D11Scalar a, D11Scalar b)
    {
        // Constant is set through the constructor argument. The eleven initializer assignments are
        // independent of each other, so their order does not change the result.
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,
            D5 = a.D5 - b.D5,
            D6 = a.D6 - b.D6,
            D7 = a.D7 - b.D7,
            D8 = a.D8 - b.D8,
            D9 = a.D9 - b.D9,
            D10 = a.D10 - b.D10
        };
    }

    /// <summary>
    /// This is the twelve-component counterpart of the double-first overloads above: Constant
    /// becomes a - b.Constant and D0 to D11 are each negated. With a = 0 the result is the negation
    /// of b in every slot, except that a zero Constant stays 0.0, since 0 - 0.0 is 0.0.
    /// </summary>
    public static D12Scalar Subtract(double a, D12Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,
            D4 = -b.D4,
            D5 = -b.D5,
            D6 = -b.D6,
            D7 = -b.D7,
            D8 = -b.D8,
            D9 = -b.D9,
            D10 = -b.D10,
            D11 = -b.D11
        };
    }

    /// <summary>
    /// This copies D0 to D11 from a and shifts only Constant. A NaN or infinity in b therefore
    /// reaches Constant alone and leaves every component as a had it.
    /// </summary>
    public static D12Scalar Subtract(D12Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,
            D5 = a.D5,
            D6 = a.D6,
            D7 = a.D7,
            D8 = a.D8,
            D9 = a.D9,
            D10 = a.D10,
            D11 = a.D11
        };
    }

    /// <summary>
    /// This is a twelve-slot elementwise difference: thirteen doubles in all, Constant plus D0 to
    /// D11, each computed from the same slot of a and b.
    /// </summary>
    public static D12Scalar Subtract(D12Scalar a, D12Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,
            D5 = a.D5 - b.D5,
            D6 = a.D6 - b.D6,
            D7 = a.D7 - b.D7,
            D8 = a.D8 - b.D8,
            D9 = a.D9 - b.D9,
            D10 = a.D10 - b.D10,
            D11 = a.D11 - b.D11
        };
    }

    /// <summary>
    /// This is the first overload for the DD types, whose components come in two groups. There are
    /// single-index ones (here only D0) and index-pair ones (here only D0D0). Example: a = 1,
    /// b.Constant 4, b.D0 2 and b.D0D0 -6 give Constant -3, D0 -2 and D0D0 6.
    /// </summary>
    public static DD1Scalar Subtract(double a, DD1Scalar b)
    {
        // The blank line separates the single-index group from the pair group and has no effect on
        // behavior.
        return new(a - b.Constant)
        {
            D0 = -b.D0,

            D0D0 = -b.D0D0
        };
    }

    /// <summary>
    /// Constant becomes a.Constant minus b, while D0 and D0D0 pass through from a unchanged. The
    /// pair group, like the single group, takes nothing from the double.
    /// </summary>
    public static DD1Scalar Subtract(DD1Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,

            D0D0 = a.D0D0
        };
    }

    /// <summary>
    /// Constant, D0 and D0D0 are each subtracted slot by slot. Nothing from the single group feeds
    /// into the pair group or back.
    /// </summary>
    public static DD1Scalar Subtract(DD1Scalar a, DD1Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,

            D0D0 = a.D0D0 - b.D0D0
        };
    }

    /// <summary>
    /// With two indices the pair group holds D0D0, D0D1 and D1D1. Only pairs whose first index is
    /// not above the second are listed, so three pair slots sit beside two single slots. All five
    /// are negated.
    /// </summary>
    public static DD2Scalar Subtract(double a, DD2Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D1D1 = -b.D1D1
        };
    }

    /// <summary>
    /// Constant is shifted by b, and the two single and three pair components of a are carried
    /// through unchanged.
    /// </summary>
    public static DD2Scalar Subtract(DD2Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D1D1 = a.D1D1
        };
    }

    /// <summary>
    /// This is an elementwise difference over Constant, two single slots and three pair slots. D0D1
    /// is computed once, from the D0D1 of each operand, and no mirrored entry is written.
    /// </summary>
    public static DD2Scalar Subtract(DD2Scalar a, DD2Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D1D1 = a.D1D1 - b.D1D1
        };
    }

    /// <summary>
    /// Three indices give three single slots and six pair slots, D0D0, D0D1, D0D2, D1D1, D1D2 and
    /// D2D2. For n indices the initializer lists n single and n(n+1)/2 pair slots, here 3 + 6 = 9,
    /// all negated.
    /// </summary>
    public static DD3Scalar Subtract(double a, DD3Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D0D2 = -b.D0D2,
            D1D1 = -b.D1D1,
            D1D2 = -b.D1D2,
            D2D2 = -b.D2D2
        };
    }

    /// <summary>
    /// Nine components are copied from a, and only Constant moves, by exactly b. For b = 0 the
    /// result matches a slot for slot.
    /// </summary>
    public static DD3Scalar Subtract(DD3Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D0D2 = a.D0D2,
            D1D1 = a.D1D1,
            D1D2 = a.D1D2,
            D2D2 = a.D2D2
        };
    }

    /// <summary>
    /// This is the slot-by-slot difference for the three-index layout: Constant plus nine
    /// components, each the value in a minus the matching value in b.
    /// </summary>
    public static DD3Scalar Subtract(DD3Scalar a, DD3Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D0D2 = a.D0D2 - b.D0D2,
            D1D1 = a.D1D1 - b.D1D1,
            D1D2 = a.D1D2 - b.D1D2,
            D2D2 = a.D2D2 - b.D2D2
        };
    }

    /// <summary>
    /// Four indices give 4 single slots plus 4·5/2 = 10 pair slots: 14 negated components beside
    /// Constant = a - b.Constant. Pair slots run row by row: D0D0 to D0D3, then D1D1 to D1D3, and
    /// so on, each row starting where both indices are equal.
    /// </summary>
    public static DD4Scalar Subtract(double a, DD4Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D0D2 = -b.D0D2,
            D0D3 = -b.D0D3,
            D1D1 = -b.D1D1,
            D1D2 = -b.D1D2,
            D1D3 = -b.D1D3,
            D2D2 = -b.D2D2,
            D2D3 = -b.D2D3,
            D3D3 = -b.D3D3
        };
    }

    /// <summary>
    /// The double reaches only Constant. All 14 components of a are copied, so a NaN already in a
    /// component stays there.
    /// </summary>
    public static DD4Scalar Subtract(DD4Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D0D2 = a.D0D2,
            D0D3 = a.D0D3,
            D1D1 = a.D1D1,
            D1D2 = a.D1D2,
            D1D3 = a.D1D3,
            D2D2 = a.D2D2,
            D2D3 = a.D2D3,
            D3D3 = a.D3D3
        };
    }

    /// <summary>
    /// This is an elementwise difference across 15 slots. An object initializer sets only the
    /// members it names, so each slot the result should carry needs its own line here.
    /// </summary>
    public static DD4Scalar Subtract(DD4Scalar a, DD4Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D0D2 = a.D0D2 - b.D0D2,
            D0D3 = a.D0D3 - b.D0D3,
            D1D1 = a.D1D1 - b.D1D1,
            D1D2 = a.D1D2 - b.D1D2,
            D1D3 = a.D1D3 - b.D1D3,
            D2D2 = a.D2D2 - b.D2D2,
            D2D3 = a.D2D3 - b.D2D3,
            D3D3 = a.D3D3 - b.D3D3
        };
    }

    /// <summary>
    /// Five indices give 5 single plus 15 pair slots, 20 negated components. Example: b.D2D4 = 0.5
    /// becomes -0.5, and a is combined only with b.Constant.
    /// </summary>
    public static DD5Scalar Subtract(double a, DD5Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,
            D4 = -b.D4,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D0D2 = -b.D0D2,
            D0D3 = -b.D0D3,
            D0D4 = -b.D0D4,
            D1D1 = -b.D1D1,
            D1D2 = -b.D1D2,
            D1D3 = -b.D1D3,
            D1D4 = -b.D1D4,
            D2D2 = -b.D2D2,
            D2D3 = -b.D2D3,
            D2D4 = -b.D2D4,
            D3D3 = -b.D3D3,
            D3D4 = -b.D3D4,
            D4D4 = -b.D4D4
        };
    }

    /// <summary>
    /// Constant becomes a.Constant - b, and the 20 components are copied from a as they are.
    /// </summary>
    public static DD5Scalar Subtract(DD5Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D0D2 = a.D0D2,
            D0D3 = a.D0D3,
            D0D4 = a.D0D4,
            D1D1 = a.D1D1,
            D1D2 = a.D1D2,
            D1D3 = a.D1D3,
            D1D4 = a.D1D4,
            D2D2 = a.D2D2,
            D2D3 = a.D2D3,
            D2D4 = a.D2D4,
            D3D3 = a.D3D3,
            D3D4 = a.D3D4,
            D4D4 = a.D4D4
        };
    }

    /// <summary>
    /// All 21 slots are subtracted independently, and rounding happens separately in each one. A
    /// result near zero in one slot does not affect any other.
    /// </summary>
    public static DD5Scalar Subtract(DD5Scalar a, DD5Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D0D2 = a.D0D2 - b.D0D2,
            D0D3 = a.D0D3 - b.D0D3,
            D0D4 = a.D0D4 - b.D0D4,
            D1D1 = a.D1D1 - b.D1D1,
            D1D2 = a.D1D2 - b.D1D2,
            D1D3 = a.D1D3 - b.D1D3,
            D1D4 = a.D1D4 - b.D1D4,
            D2D2 = a.D2D2 - b.D2D2,
            D2D3 = a.D2D3 - b.D2D3,
            D2D4 = a.D2D4 - b.D2D4,
            D3D3 = a.D3D3 - b.D3D3,
            D3D4 = a.D3D4 - b.D3D4,
            D4D4 = a.D4D4 - b.D4D4
        };
    }

    /// <summary>
    /// Six indices give 6 + 21 = 27 negated components, and Constant is a - b.Constant. Example: a
    /// = 10 and b.Constant 10 give Constant 0, while the components are the negations of b's.
    /// </summary>
    public static DD6Scalar Subtract(double a, DD6Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,
            D4 = -b.D4,
            D5 = -b.D5,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D0D2 = -b.D0D2,
            D0D3 = -b.D0D3,
            D0D4 = -b.D0D4,
            D0D5 = -b.D0D5,
            D1D1 = -b.D1D1,
            D1D2 = -b.D1D2,
            D1D3 = -b.D1D3,
            D1D4 = -b.D1D4,
            D1D5 = -b.D1D5,
            D2D2 = -b.D2D2,
            D2D3 = -b.D2D3,
            D2D4 = -b.D2D4,
            D2D5 = -b.D2D5,
            D3D3 = -b.D3D3,
            D3D4 = -b.D3D4,
            D3D5 = -b.D3D5,
            D4D4 = -b.D4D4,
            D4D5 = -b.D4D5,
            D5D5 = -b.D5D5
        };
    }

    /// <summary>
    /// All 27 components are copied from a, and only Constant is shifted by b.
    /// </summary>
    public static DD6Scalar Subtract(DD6Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,
            D5 = a.D5,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D0D2 = a.D0D2,
            D0D3 = a.D0D3,
            D0D4 = a.D0D4,
            D0D5 = a.D0D5,
            D1D1 = a.D1D1,
            D1D2 = a.D1D2,
            D1D3 = a.D1D3,
            D1D4 = a.D1D4,
            D1D5 = a.D1D5,
            D2D2 = a.D2D2,
            D2D3 = a.D2D3,
            D2D4 = a.D2D4,
            D2D5 = a.D2D5,
            D3D3 = a.D3D3,
            D3D4 = a.D3D4,
            D3D5 = a.D3D5,
            D4D4 = a.D4D4,
            D4D5 = a.D4D5,
            D5D5 = a.D5D5
        };
    }

    /// <summary>
    /// This is an elementwise difference over 28 slots. Argument order matters: Subtract(a, b) and
    /// Subtract(b, a) differ by sign in every slot.
    /// </summary>
    public static DD6Scalar Subtract(DD6Scalar a, DD6Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,
            D5 = a.D5 - b.D5,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D0D2 = a.D0D2 - b.D0D2,
            D0D3 = a.D0D3 - b.D0D3,
            D0D4 = a.D0D4 - b.D0D4,
            D0D5 = a.D0D5 - b.D0D5,
            D1D1 = a.D1D1 - b.D1D1,
            D1D2 = a.D1D2 - b.D1D2,
            D1D3 = a.D1D3 - b.D1D3,
            D1D4 = a.D1D4 - b.D1D4,
            D1D5 = a.D1D5 - b.D1D5,
            D2D2 = a.D2D2 - b.D2D2,
            D2D3 = a.D2D3 - b.D2D3,
            D2D4 = a.D2D4 - b.D2D4,
            D2D5 = a.D2D5 - b.D2D5,
            D3D3 = a.D3D3 - b.D3D3,
            D3D4 = a.D3D4 - b.D3D4,
            D3D5 = a.D3D5 - b.D3D5,
            D4D4 = a.D4D4 - b.D4D4,
            D4D5 = a.D4D5 - b.D4D5,
            D5D5 = a.D5D5 - b.D5D5
        };
    }

    /// <summary>
    /// Seven indices give 7 single and 28 pair slots, 35 negated components. The pair rows run D0D0
    /// to D0D6, then D1D1 to D1D6, down to D6D6 alone.
    /// </summary>
    public static DD7Scalar Subtract(double a, DD7Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,
            D4 = -b.D4,
            D5 = -b.D5,
            D6 = -b.D6,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D0D2 = -b.D0D2,
            D0D3 = -b.D0D3,
            D0D4 = -b.D0D4,
            D0D5 = -b.D0D5,
            D0D6 = -b.D0D6,
            D1D1 = -b.D1D1,
            D1D2 = -b.D1D2,
            D1D3 = -b.D1D3,
            D1D4 = -b.D1D4,
            D1D5 = -b.D1D5,
            D1D6 = -b.D1D6,
            D2D2 = -b.D2D2,
            D2D3 = -b.D2D3,
            D2D4 = -b.D2D4,
            D2D5 = -b.D2D5,
            D2D6 = -b.D2D6,
            D3D3 = -b.D3D3,
            D3D4 = -b.D3D4,
            D3D5 = -b.D3D5,
            D3D6 = -b.D3D6,
            D4D4 = -b.D4D4,
            D4D5 = -b.D4D5,
            D4D6 = -b.D4D6,
            D5D5 = -b.D5D5,
            D5D6 = -b.D5D6,
            D6D6 = -b.D6D6
        };
    }

    /// <summary>
    /// This copies 35 components from a and shifts Constant by b, so a NaN b makes only Constant
    /// NaN.
    /// </summary>
    public static DD7Scalar Subtract(DD7Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,
            D5 = a.D5,
            D6 = a.D6,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D0D2 = a.D0D2,
            D0D3 = a.D0D3,
            D0D4 = a.D0D4,
            D0D5 = a.D0D5,
            D0D6 = a.D0D6,
            D1D1 = a.D1D1,
            D1D2 = a.D1D2,
            D1D3 = a.D1D3,
            D1D4 = a.D1D4,
            D1D5 = a.D1D5,
            D1D6 = a.D1D6,
            D2D2 = a.D2D2,
            D2D3 = a.D2D3,
            D2D4 = a.D2D4,
            D2D5 = a.D2D5,
            D2D6 = a.D2D6,
            D3D3 = a.D3D3,
            D3D4 = a.D3D4,
            D3D5 = a.D3D5,
            D3D6 = a.D3D6,
            D4D4 = a.D4D4,
            D4D5 = a.D4D5,
            D4D6 = a.D4D6,
            D5D5 = a.D5D5,
            D5D6 = a.D5D6,
            D6D6 = a.D6D6
        };
    }

    /// <summary>
    /// All 36 slots are subtracted one by one, and each line reads the same named member of both
    /// operands.
    /// </summary>
    public static DD7Scalar Subtract(DD7Scalar a, DD7Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,
            D5 = a.D5 - b.D5,
            D6 = a.D6 - b.D6,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D0D2 = a.D0D2 - b.D0D2,
            D0D3 = a.D0D3 - b.D0D3,
            D0D4 = a.D0D4 - b.D0D4,
            D0D5 = a.D0D5 - b.D0D5,
            D0D6 = a.D0D6 - b.D0D6,
            D1D1 = a.D1D1 - b.D1D1,
            D1D2 = a.D1D2 - b.D1D2,
            D1D3 = a.D1D3 - b.D1D3,
            D1D4 = a.D1D4 - b.D1D4,
            D1D5 = a.D1D5 - b.D1D5,
            D1D6 = a.D1D6 - b.D1D6,
            D2D2 = a.D2D2 - b.D2D2,
            D2D3 = a.D2D3 - b.D2D3,
            D2D4 = a.D2D4 - b.D2D4,
            D2D5 = a.D2D5 - b.D2D5,
            D2D6 = a.D2D6 - b.D2D6,
            D3D3 = a.D3D3 - b.D3D3,
            D3D4 = a.D3D4 - b.D3D4,
            D3D5 = a.D3D5 - b.D3D5,
            D3D6 = a.D3D6 - b.D3D6,
            D4D4 = a.D4D4 - b.D4D4,
            D4D5 = a.D4D5 - b.D4D5,
            D4D6 = a.D4D6 - b.D4D6,
            D5D5 = a.D5D5 - b.D5D5,
            D5D6 = a.D5D6 - b.D5D6,
            D6D6 = a.D6D6 - b.D6D6
        };
    }

    /// <summary>
    /// Eight indices give 8 + 36 = 44 negated components. Example: b.D7D7 = -2 becomes 2, and b.D0
    /// = 0.0 becomes -0.0.
    /// </summary>
    public static DD8Scalar Subtract(double a, DD8Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,
            D4 = -b.D4,
            D5 = -b.D5,
            D6 = -b.D6,
            D7 = -b.D7,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D0D2 = -b.D0D2,
            D0D3 = -b.D0D3,
            D0D4 = -b.D0D4,
            D0D5 = -b.D0D5,
            D0D6 = -b.D0D6,
            D0D7 = -b.D0D7,
            D1D1 = -b.D1D1,
            D1D2 = -b.D1D2,
            D1D3 = -b.D1D3,
            D1D4 = -b.D1D4,
            D1D5 = -b.D1D5,
            D1D6 = -b.D1D6,
            D1D7 = -b.D1D7,
            D2D2 = -b.D2D2,
            D2D3 = -b.D2D3,
            D2D4 = -b.D2D4,
            D2D5 = -b.D2D5,
            D2D6 = -b.D2D6,
            D2D7 = -b.D2D7,
            D3D3 = -b.D3D3,
            D3D4 = -b.D3D4,
            D3D5 = -b.D3D5,
            D3D6 = -b.D3D6,
            D3D7 = -b.D3D7,
            D4D4 = -b.D4D4,
            D4D5 = -b.D4D5,
            D4D6 = -b.D4D6,
            D4D7 = -b.D4D7,
            D5D5 = -b.D5D5,
            D5D6 = -b.D5D6,
            D5D7 = -b.D5D7,
            D6D6 = -b.D6D6,
            D6D7 = -b.D6D7,
            D7D7 = -b.D7D7
        };
    }

    /// <summary>
    /// The 44 components are copied from a, and Constant becomes a.Constant - b.
    /// </summary>
    public static DD8Scalar Subtract(DD8Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,
            D5 = a.D5,
            D6 = a.D6,
            D7 = a.D7,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D0D2 = a.D0D2,
            D0D3 = a.D0D3,
            D0D4 = a.D0D4,
            D0D5 = a.D0D5,
            D0D6 = a.D0D6,
            D0D7 = a.D0D7,
            D1D1 = a.D1D1,
            D1D2 = a.D1D2,
            D1D3 = a.D1D3,
            D1D4 = a.D1D4,
            D1D5 = a.D1D5,
            D1D6 = a.D1D6,
            D1D7 = a.D1D7,
            D2D2 = a.D2D2,
            D2D3 = a.D2D3,
            D2D4 = a.D2D4,
            D2D5 = a.D2D5,
            D2D6 = a.D2D6,
            D2D7 = a.D2D7,
            D3D3 = a.D3D3,
            D3D4 = a.D3D4,
            D3D5 = a.D3D5,
            D3D6 = a.D3D6,
            D3D7 = a.D3D7,
            D4D4 = a.D4D4,
            D4D5 = a.D4D5,
            D4D6 = a.D4D6,
            D4D7 = a.D4D7,
            D5D5 = a.D5D5,
            D5D6 = a.D5D6,
            D5D7 = a.D5D7,
            D6D6 = a.D6D6,
            D6D7 = a.D6D7,
            D7D7 = a.D7D7
        };
    }

    /// <summary>
    /// All 45 slots, Constant plus 8 single and 36 pair components, are subtracted pairwise in the
    /// order a minus b.
    /// </summary>
    public static DD8Scalar Subtract(DD8Scalar a, DD8Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,
            D5 = a.D5 - b.D5,
            D6 = a.D6 - b.D6,
            D7 = a.D7 - b.D7,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D0D2 = a.D0D2 - b.D0D2,
            D0D3 = a.D0D3 - b.D0D3,
            D0D4 = a.D0D4 - b.D0D4,
            D0D5 = a.D0D5 - b.D0D5,
            D0D6 = a.D0D6 - b.D0D6,
            D0D7 = a.D0D7 - b.D0D7,
            D1D1 = a.D1D1 - b.D1D1,
            D1D2 = a.D1D2 - b.D1D2,
            D1D3 = a.D1D3 - b.D1D3,
            D1D4 = a.D1D4 - b.D1D4,
            D1D5 = a.D1D5 - b.D1D5,
            D1D6 = a.D1D6 - b.D1D6,
            D1D7 = a.D1D7 - b.D1D7,
            D2D2 = a.D2D2 - b.D2D2,
            D2D3 = a.D2D3 - b.D2D3,
            D2D4 = a.D2D4 - b.D2D4,
            D2D5 = a.D2D5 - b.D2D5,
            D2D6 = a.D2D6 - b.D2D6,
            D2D7 = a.D2D7 - b.D2D7,
            D3D3 = a.D3D3 - b.D3D3,
            D3D4 = a.D3D4 - b.D3D4,
            D3D5 = a.D3D5 - b.D3D5,
            D3D6 = a.D3D6 - b.D3D6,
            D3D7 = a.D3D7 - b.D3D7,
            D4D4 = a.D4D4 - b.D4D4,
            D4D5 = a.D4D5 - b.D4D5,
            D4D6 = a.D4D6 - b.D4D6,
            D4D7 = a.D4D7 - b.D4D7,
            D5D5 = a.D5D5 - b.D5D5,
            D5D6 = a.D5D6 - b.D5D6,
            D5D7 = a.D5D7 - b.D5D7,
            D6D6 = a.D6D6 - b.D6D6,
            D6D7 = a.D6D7 - b.D6D7,
            D7D7 = a.D7D7 - b.D7D7
        };
    }

    /// <summary>
    /// Nine indices make the largest layout here: 9 single and 45 pair slots, 54 negated
    /// components, plus Constant a - b.Constant.
    /// </summary>
    public static DD9Scalar Subtract(double a, DD9Scalar b)
    {
        return new(a - b.Constant)
        {
            D0 = -b.D0,
            D1 = -b.D1,
            D2 = -b.D2,
            D3 = -b.D3,
            D4 = -b.D4,
            D5 = -b.D5,
            D6 = -b.D6,
            D7 = -b.D7,
            D8 = -b.D8,

            D0D0 = -b.D0D0,
            D0D1 = -b.D0D1,
            D0D2 = -b.D0D2,
            D0D3 = -b.D0D3,
            D0D4 = -b.D0D4,
            D0D5 = -b.D0D5,
            D0D6 = -b.D0D6,
            D0D7 = -b.D0D7,
            D0D8 = -b.D0D8,
            D1D1 = -b.D1D1,
            D1D2 = -b.D1D2,
            D1D3 = -b.D1D3,
            D1D4 = -b.D1D4,
            D1D5 = -b.D1D5,
            D1D6 = -b.D1D6,
            D1D7 = -b.D1D7,
            D1D8 = -b.D1D8,
            D2D2 = -b.D2D2,
            D2D3 = -b.D2D3,
            D2D4 = -b.D2D4,
            D2D5 = -b.D2D5,
            D2D6 = -b.D2D6,
            D2D7 = -b.D2D7,
            D2D8 = -b.D2D8,
            D3D3 = -b.D3D3,
            D3D4 = -b.D3D4,
            D3D5 = -b.D3D5,
            D3D6 = -b.D3D6,
            D3D7 = -b.D3D7,
            D3D8 = -b.D3D8,
            D4D4 = -b.D4D4,
            D4D5 = -b.D4D5,
            D4D6 = -b.D4D6,
            D4D7 = -b.D4D7,
            D4D8 = -b.D4D8,
            D5D5 = -b.D5D5,
            D5D6 = -b.D5D6,
            D5D7 = -b.D5D7,
            D5D8 = -b.D5D8,
            D6D6 = -b.D6D6,
            D6D7 = -b.D6D7,
            D6D8 = -b.D6D8,
            D7D7 = -b.D7D7,
            D7D8 = -b.D7D8,
            D8D8 = -b.D8D8
        };
    }

    /// <summary>
    /// This copies all 54 components from a and changes only Constant, so for b = 0 the result
    /// equals a in every slot.
    /// </summary>
    public static DD9Scalar Subtract(DD9Scalar a, double b)
    {
        return new(a.Constant - b)
        {
            D0 = a.D0,
            D1 = a.D1,
            D2 = a.D2,
            D3 = a.D3,
            D4 = a.D4,
            D5 = a.D5,
            D6 = a.D6,
            D7 = a.D7,
            D8 = a.D8,

            D0D0 = a.D0D0,
            D0D1 = a.D0D1,
            D0D2 = a.D0D2,
            D0D3 = a.D0D3,
            D0D4 = a.D0D4,
            D0D5 = a.D0D5,
            D0D6 = a.D0D6,
            D0D7 = a.D0D7,
            D0D8 = a.D0D8,
            D1D1 = a.D1D1,
            D1D2 = a.D1D2,
            D1D3 = a.D1D3,
            D1D4 = a.D1D4,
            D1D5 = a.D1D5,
            D1D6 = a.D1D6,
            D1D7 = a.D1D7,
            D1D8 = a.D1D8,
            D2D2 = a.D2D2,
            D2D3 = a.D2D3,
            D2D4 = a.D2D4,
            D2D5 = a.D2D5,
            D2D6 = a.D2D6,
            D2D7 = a.D2D7,
            D2D8 = a.D2D8,
            D3D3 = a.D3D3,
            D3D4 = a.D3D4,
            D3D5 = a.D3D5,
            D3D6 = a.D3D6,
            D3D7 = a.D3D7,
            D3D8 = a.D3D8,
            D4D4 = a.D4D4,
            D4D5 = a.D4D5,
            D4D6 = a.D4D6,
            D4D7 = a.D4D7,
            D4D8 = a.D4D8,
            D5D5 = a.D5D5,
            D5D6 = a.D5D6,
            D5D7 = a.D5D7,
            D5D8 = a.D5D8,
            D6D6 = a.D6D6,
            D6D7 = a.D6D7,
            D6D8 = a.D6D8,
            D7D7 = a.D7D7,
            D7D8 = a.D7D8,
            D8D8 = a.D8D8
        };
    }

    /// <summary>
    /// This is an elementwise difference across 55 slots, Constant plus 54 components. A NaN or
    /// overflow in one slot stays confined to that slot.
    /// </summary>
    public static DD9Scalar Subtract(DD9Scalar a, DD9Scalar b)
    {
        return new(a.Constant - b.Constant)
        {
            D0 = a.D0 - b.D0,
            D1 = a.D1 - b.D1,
            D2 = a.D2 - b.D2,
            D3 = a.D3 - b.D3,
            D4 = a.D4 - b.D4,
            D5 = a.D5 - b.D5,
            D6 = a.D6 - b.D6,
            D7 = a.D7 - b.D7,
            D8 = a.D8 - b.D8,

            D0D0 = a.D0D0 - b.D0D0,
            D0D1 = a.D0D1 - b.D0D1,
            D0D2 = a.D0D2 - b.D0D2,
            D0D3 = a.D0D3 - b.D0D3,
            D0D4 = a.D0D4 - b.D0D4,
            D0D5 = a.D0D5 - b.D0D5,
            D0D6 = a.D0D6 - b.D0D6,
            D0D7 = a.D0D7 - b.D0D7,
            D0D8 = a.D0D8 - b.D0D8,
            D1D1 = a.D1D1 - b.D1D1,
            D1D2 = a.D1D2 - b.D1D2,
            D1D3 = a.D1D3 - b.D1D3,
            D1D4 = a.D1D4 - b.D1D4,
            D1D5 = a.D1D5 - b.D1D5,
            D1D6 = a.D1D6 - b.D1D6,
            D1D7 = a.D1D7 - b.D1D7,
            D1D8 = a.D1D8 - b.D1D8,
            D2D2 = a.D2D2 - b.D2D2,
            D2D3 = a.D2D3 - b.D2D3,
            D2D4 = a.D2D4 - b.D2D4,
            D2D5 = a.D2D5 - b.D2D5,
            D2D6 = a.D2D6 - b.D2D6,
            D2D7 = a.D2D7 - b.D2D7,
            D2D8 = a.D2D8 - b.D2D8,
            D3D3 = a.D3D3 - b.D3D3,
            D3D4 = a.D3D4 - b.D3D4,
            D3D5 = a.D3D5 - b.D3D5,
            D3D6 = a.D3D6 - b.D3D6,
            D3D7 = a.D3D7 - b.D3D7,
            D3D8 = a.D3D8 - b.D3D8,
            D4D4 = a.D4D4 - b.D4D4,
            D4D5 = a.D4D5 - b.D4D5,
            D4D6 = a.D4D6 - b.D4D6,
            D4D7 = a.D4D7 - b.D4D7,
            D4D8 = a.D4D8 - b.D4D8,
            D5D5 = a.D5D5 - b.D5D5,
            D5D6 = a.D5D6 - b.D5D6,
            D5D7 = a.D5D7 - b.D5D7,
            D5D8 = a.D5D8 - b.D5D8,
            D6D6 = a.D6D6 - b.D6D6,
            D6D7 = a.D6D7 - b.D6D7,
            D6D8 = a.D6D8 - b.D6D8,
            D7D7 = a.D7D7 - b.D7D7,
            D7D8 = a.D7D8 - b.D7D8,
            D8D8 = a.D8D8 - b.D8D8
        };
    }
    #endregion
}
