// Stand-in for a Grasshopper parameter: persistent data set by the user, wires from sources,
// and the volatile data of the last solution.
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    public class GH_Param
    {
        public GH_Param(GH_Component owner, string name, GH_ParamAccess access)
        {
            Owner = owner;
            Name = name;
            Access = access;
        }

        public GH_Component Owner { get; }
        public string Name { get; }
        public GH_ParamAccess Access { get; }
        public bool Optional { get; set; }
        public List<object> PersistentData { get; } = new List<object>();
        public List<GH_Param> Sources { get; } = new List<GH_Param>();
        internal List<GH_Param> Recipients { get; } = new List<GH_Param>();
        /// <summary>
        /// Volatile data is a flat list in this stub; in Grasshopper it is a data tree of paths and
        /// branches.
        /// </summary>
        public List<GH_ObjectWrapper> VolatileData { get; } = new List<GH_ObjectWrapper>();

        public void AddSource(GH_Param source)
        {
            Sources.Add(source);
            source.Recipients.Add(this);
        }

        public void SetPersistentData(params object[] values)
        {
            PersistentData.Clear();
            PersistentData.AddRange(values);
        }

        // The sources' volatile data, else the persistent data.
        internal void CollectData()
        {
            VolatileData.Clear();
            if (Sources.Count > 0)
                foreach (GH_Param source in Sources) VolatileData.AddRange(source.VolatileData);
            else
                VolatileData.AddRange(PersistentData.Select(value => new GH_ObjectWrapper(value)));
        }
    }
}
