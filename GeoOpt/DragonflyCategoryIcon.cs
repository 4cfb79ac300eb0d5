/*
 * Registers the icon and the one-letter symbol of the Dragonfly3D tab as the assembly loads, then
 * returns Proceed so Grasshopper goes on loading the plug-in.
 */
using System.Drawing;
using Grasshopper.Kernel;

namespace GeoOpt
{
    public class DragonflyCategoryIcon : GH_AssemblyPriority
    {
        public override GH_LoadingInstruction PriorityLoad()
        {
            Image icon = GeoOpt.Properties.Resources.logo24x24;
            Grasshopper.Instances.ComponentServer.AddCategoryIcon("Dragonfly3D", icon);
            Grasshopper.Instances.ComponentServer.AddCategorySymbolName("Dragonfly3D", 'D');
            return GH_LoadingInstruction.Proceed;
        }
    }

}
