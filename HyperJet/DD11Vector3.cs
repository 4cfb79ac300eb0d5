/*
 * Groups three DD11Scalar values, each with gradient and second derivatives, as X, Y and Z.
 */
namespace HyperJet
{
    public struct DD11Vector3
    {
        public DD11Scalar X;
        public DD11Scalar Y;
        public DD11Scalar Z;

        public DD11Vector3(DD11Scalar x, DD11Scalar y, DD11Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
