/*
 * Groups three D11Scalar values, each with its own gradient, as X, Y and Z.
 */
namespace HyperJet
{
    public struct D11Vector3
    {
        public D11Scalar X;
        public D11Scalar Y;
        public D11Scalar Z;

        public D11Vector3(D11Scalar x, D11Scalar y, D11Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
