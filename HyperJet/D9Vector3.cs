/*
 * Groups three D9Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D9Vector3
    {
        public D9Scalar X;
        public D9Scalar Y;
        public D9Scalar Z;

        public D9Vector3(D9Scalar x, D9Scalar y, D9Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
