/*
 * Bundles three DD3Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD3Vector3
    {
        public DD3Scalar X;
        public DD3Scalar Y;
        public DD3Scalar Z;

        public DD3Vector3(DD3Scalar x, DD3Scalar y, DD3Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
