/*
 * Groups three D2Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D2Vector3
    {
        public D2Scalar X;
        public D2Scalar Y;
        public D2Scalar Z;

        public D2Vector3(D2Scalar x, D2Scalar y, D2Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
