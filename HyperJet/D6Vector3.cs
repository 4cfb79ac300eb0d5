/*
 * Groups three D6Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D6Vector3
    {
        public D6Scalar X;
        public D6Scalar Y;
        public D6Scalar Z;

        public D6Vector3(D6Scalar x, D6Scalar y, D6Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
