/*
 * Bundles three DD4Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD4Vector3
    {
        public DD4Scalar X;
        public DD4Scalar Y;
        public DD4Scalar Z;

        public DD4Vector3(DD4Scalar x, DD4Scalar y, DD4Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
