/*
 * Holds three DD9Scalar components, X, Y and Z, set together by the constructor.
 */
namespace HyperJet
{
    public struct DD9Vector3
    {
        public DD9Scalar X;
        public DD9Scalar Y;
        public DD9Scalar Z;

        public DD9Vector3(DD9Scalar x, DD9Scalar y, DD9Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
