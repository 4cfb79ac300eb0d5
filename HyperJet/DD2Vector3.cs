/*
 * Bundles three DD2Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD2Vector3
    {
        public DD2Scalar X;
        public DD2Scalar Y;
        public DD2Scalar Z;

        public DD2Vector3(DD2Scalar x, DD2Scalar y, DD2Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
