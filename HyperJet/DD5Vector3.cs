/*
 * Bundles three DD5Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD5Vector3
    {
        public DD5Scalar X;
        public DD5Scalar Y;
        public DD5Scalar Z;

        public DD5Vector3(DD5Scalar x, DD5Scalar y, DD5Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
