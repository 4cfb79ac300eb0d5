/*
 * Bundles three DD8Scalar components as X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD8Vector3
    {
        public DD8Scalar X;
        public DD8Scalar Y;
        public DD8Scalar Z;

        public DD8Vector3(DD8Scalar x, DD8Scalar y, DD8Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
