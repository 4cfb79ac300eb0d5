/*
 * Groups three D5Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D5Vector3
    {
        public D5Scalar X;
        public D5Scalar Y;
        public D5Scalar Z;

        public D5Vector3(D5Scalar x, D5Scalar y, D5Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
