/*
 * Groups three D7Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D7Vector3
    {
        public D7Scalar X;
        public D7Scalar Y;
        public D7Scalar Z;

        public D7Vector3(D7Scalar x, D7Scalar y, D7Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
