/*
 * Groups three D3Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D3Vector3
    {
        public D3Scalar X;
        public D3Scalar Y;
        public D3Scalar Z;

        public D3Vector3(D3Scalar x, D3Scalar y, D3Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
