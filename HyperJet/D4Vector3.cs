/*
 * Groups three D4Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D4Vector3
    {
        public D4Scalar X;
        public D4Scalar Y;
        public D4Scalar Z;

        public D4Vector3(D4Scalar x, D4Scalar y, D4Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
