/*
 * Groups three D10Scalar values as the X, Y and Z components of a vector.
 */
namespace HyperJet
{
    public struct D10Vector3
    {
        public D10Scalar X;
        public D10Scalar Y;
        public D10Scalar Z;

        public D10Vector3(D10Scalar x, D10Scalar y, D10Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
