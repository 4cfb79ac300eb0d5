// Stand-in for Grasshopper's component server: it loads a plug-in assembly as Grasshopper does
// and keeps the category icons and symbols that plug-ins register.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace Grasshopper.Kernel
{
    public class GH_ComponentServer
    {
        public Dictionary<string, Image> CategoryIcons { get; } = new Dictionary<string, Image>();
        public Dictionary<string, char> CategorySymbolNames { get; } = new Dictionary<string, char>();
        public List<GH_AssemblyInfo> Libraries { get; } = new List<GH_AssemblyInfo>();
        public List<GH_Component> Components { get; } = new List<GH_Component>();

        public void AddCategoryIcon(string category, Image icon) => CategoryIcons[category] = icon;

        public void AddCategorySymbolName(string category, char symbol) => CategorySymbolNames[category] = symbol;

        // Creates the assembly's GH_AssemblyInfo, runs each GH_AssemblyPriority, then creates one of each component.
        // An assembly already loaded is not loaded again.
        public GH_AssemblyInfo LoadAssembly(string path)
        {
            Assembly assembly = Assembly.LoadFrom(path);
            GH_AssemblyInfo loaded = Libraries.FirstOrDefault(library => library.GetType().Assembly == assembly);
            if (loaded != null) return loaded;
            Type[] types = assembly.GetExportedTypes().Where(t => !t.IsAbstract).ToArray();
            var info = (GH_AssemblyInfo)Activator.CreateInstance(types.First(t => typeof(GH_AssemblyInfo).IsAssignableFrom(t)));
            Libraries.Add(info);
            foreach (Type type in types.Where(t => typeof(GH_AssemblyPriority).IsAssignableFrom(t)))
                if (((GH_AssemblyPriority)Activator.CreateInstance(type)).PriorityLoad() == GH_LoadingInstruction.Abort) return info;
            foreach (Type type in types.Where(t => typeof(GH_Component).IsAssignableFrom(t)))
                Components.Add((GH_Component)Activator.CreateInstance(type));
            return info;
        }

        // A new instance of the loaded component with this name, as dropped on the canvas.
        public GH_Component Emit(string name) => (GH_Component)Activator.CreateInstance(Components.First(c => c.Name == name).GetType());
    }
}
