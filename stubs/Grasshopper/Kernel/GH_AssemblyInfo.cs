// Stand-in for Grasshopper's plug-in description and loading types.
using System;
using System.Drawing;

namespace Grasshopper.Kernel
{
    public abstract class GH_AssemblyInfo
    {
        public virtual string Name => null;
        public virtual Bitmap Icon => null;
        public virtual string Description => null;
        public virtual Guid Id => Guid.Empty;
        public virtual string AuthorName => null;
        public virtual string AuthorContact => null;
    }

    public abstract class GH_AssemblyPriority
    {
        public abstract GH_LoadingInstruction PriorityLoad();
    }

    public enum GH_LoadingInstruction
    {
        Proceed,
        Abort
    }

    public enum GH_ParamAccess
    {
        item,
        list
    }
}
