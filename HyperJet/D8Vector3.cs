/*
 * Groups three D8Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D8Vector3
    {
        public D8Scalar X;
        public D8Scalar Y;
        public D8Scalar Z;

        public D8Vector3(D8Scalar x, D8Scalar y, D8Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
