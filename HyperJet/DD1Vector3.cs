/*
 * Bundles three DD1Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD1Vector3
    {
        public DD1Scalar X;
        public DD1Scalar Y;
        public DD1Scalar Z;

        public DD1Vector3(DD1Scalar x, DD1Scalar y, DD1Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
