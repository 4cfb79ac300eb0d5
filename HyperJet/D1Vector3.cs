/*
 * Groups three D1Scalar values, one derivative each, as X, Y and Z.
 */
namespace HyperJet
{
    public struct D1Vector3
    {
        public D1Scalar X;
        public D1Scalar Y;
        public D1Scalar Z;

        public D1Vector3(D1Scalar x, D1Scalar y, D1Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
