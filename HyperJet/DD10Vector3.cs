/*
 * Groups three DD10Scalar values, each with gradient and second derivatives, as X, Y and Z.
 */
namespace HyperJet
{
    public struct DD10Vector3
    {
        public DD10Scalar X;
        public DD10Scalar Y;
        public DD10Scalar Z;

        public DD10Vector3(DD10Scalar x, DD10Scalar y, DD10Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
