/*
 * Groups three DD12Scalar values as the X, Y and Z components, each assigned by the constructor.
 */
namespace HyperJet
{
    public struct DD12Vector3
    {
        public DD12Scalar X;
        public DD12Scalar Y;
        public DD12Scalar Z;

        public DD12Vector3(DD12Scalar x, DD12Scalar y, DD12Scalar z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
