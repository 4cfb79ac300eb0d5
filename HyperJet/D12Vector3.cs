/*
 * Groups three D12Scalar values, each with a gradient, as X, Y and Z.
 */
namespace HyperJet
{
    public struct D12Vector3
    {
        public D12Scalar X;
        public D12Scalar Y;
        public D12Scalar Z;

        public D12Vector3(D12Scalar x, D12Scalar y, D12Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
