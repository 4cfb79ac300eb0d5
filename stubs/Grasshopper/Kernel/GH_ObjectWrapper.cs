// Stand-in for Grasshopper's generic goo: the wrapper in which items travel between parameters.
namespace Grasshopper.Kernel.Types
{
    public class GH_ObjectWrapper
    {
        public GH_ObjectWrapper(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }
}
