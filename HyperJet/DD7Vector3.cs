/*
 * Bundles three DD7Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD7Vector3
    {
        public DD7Scalar X;
        public DD7Scalar Y;
        public DD7Scalar Z;

        public DD7Vector3(DD7Scalar x, DD7Scalar y, DD7Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
