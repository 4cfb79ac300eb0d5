/*
 * Bundles three DD6Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD6Vector3
    {
        public DD6Scalar X;
        public DD6Scalar Y;
        public DD6Scalar Z;

        public DD6Vector3(DD6Scalar x, DD6Scalar y, DD6Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
