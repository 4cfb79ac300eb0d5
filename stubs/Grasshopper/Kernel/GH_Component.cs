// Stand-in for Grasshopper's GH_Component: parameter registration, and the host's part that
// solves a component (data collection, longest-list item matching, runtime messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    public abstract class GH_Component
    {
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
        {
            Name = name;
            NickName = nickname;
            Description = description;
            Category = category;
            SubCategory = subCategory;
            RegisterInputParams(new GH_InputParamManager(this));
            RegisterOutputParams(new GH_OutputParamManager(this));
        }

        public string Name { get; }
        public string NickName { get; }
        public string Description { get; }
        public string Category { get; }
        public string SubCategory { get; }
        public string Message { get; set; }
        public GH_ComponentParamServer Params { get; } = new GH_ComponentParamServer();
        /// <summary>
        /// Warnings and Errors are plain string lists here. Grasshopper instead keeps runtime
        /// messages by level, adds them with AddRuntimeMessage and reads them with RuntimeMessages.
        /// </summary>
        public List<string> Warnings { get; } = new List<string>();
        public List<string> Errors { get; } = new List<string>();
        public bool Expired { get; private set; } = true;
        internal GH_Document Document { get; set; }

        public abstract Guid ComponentGuid { get; }
        protected virtual Bitmap Icon => null;
        public Bitmap Icon_24x24 => Icon;

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected abstract void SolveInstance(IGH_DataAccess DA);
        protected virtual void AfterSolveInstance() { }

        public GH_Document OnPingDocument() => Document;

        public void ExpireSolution(bool recompute)
        {
            Expire();
            if (recompute) Document?.NewSolution(false);
        }

        // Expires this component and everything downstream of it.
        internal void Expire()
        {
            Expired = true;
            foreach (GH_Param output in Params.Output)
            {
                output.VolatileData.Clear();
                foreach (GH_Param recipient in output.Recipients) recipient.Owner.Expire();
            }
        }

        internal void Solve()
        {
            foreach (GH_Param source in Params.Input.SelectMany(input => input.Sources))
                if (source.Owner.Expired) source.Owner.Solve();

            Expired = false;
            Warnings.Clear();
            Errors.Clear();
            foreach (GH_Param output in Params.Output) output.VolatileData.Clear();
            foreach (GH_Param input in Params.Input) input.CollectData();

            GH_Param missing = Params.Input.FirstOrDefault(input => !input.Optional && input.VolatileData.Count == 0);
            if (missing != null)
            {
                Warnings.Add($"Input parameter {missing.Name} failed to collect data");
            }
            else
            {
                // This stub counts iterations only from item inputs over one flat list.
                // Grasshopper matches data trees branch by branch, so list inputs with several
                // branches also add iterations there.
                int iterations = Params.Input.Where(input => input.Access == GH_ParamAccess.item).Select(input => input.VolatileData.Count).DefaultIfEmpty(1).Max();
                for (int i = 0; i < Math.Max(1, iterations); i++)
                {
                    try
                    {
                        SolveInstance(new GH_DataAccess(this, i));
                    }
                    catch (Exception e)
                    {
                        Errors.Add(e.Message);
                    }
                }
            }
            AfterSolveInstance();
        }

        public abstract class GH_ParamManager
        {
            readonly GH_Component owner;
            readonly List<GH_Param> parameters;

            internal GH_ParamManager(GH_Component owner, List<GH_Param> parameters)
            {
                this.owner = owner;
                this.parameters = parameters;
            }

            public GH_Param this[int index] => parameters[index];

            protected int Add(string name, string nickname, string description, GH_ParamAccess access, params object[] defaults)
            {
                // The nickname and description are dropped here, unlike Grasshopper, where each
                // parameter keeps both.
                var parameter = new GH_Param(owner, name, access);
                parameter.PersistentData.AddRange(defaults);
                parameters.Add(parameter);
                return parameters.Count - 1;
            }
        }

        public class GH_InputParamManager : GH_ParamManager
        {
            internal GH_InputParamManager(GH_Component owner) : base(owner, owner.Params.Input) { }

            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, bool @default) => Add(name, nickname, description, access, @default);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access, int @default) => Add(name, nickname, description, access, @default);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddLineParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access, Color @default) => Add(name, nickname, description, access, @default);
        }

        public class GH_OutputParamManager : GH_ParamManager
        {
            internal GH_OutputParamManager(GH_Component owner) : base(owner, owner.Params.Output) { }

            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
            public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(name, nickname, description, access);
        }
    }

    public class GH_ComponentParamServer
    {
        public List<GH_Param> Input { get; } = new List<GH_Param>();
        public List<GH_Param> Output { get; } = new List<GH_Param>();
    }

    public interface IGH_DataAccess
    {
        bool GetData<T>(int index, ref T destination);
        bool GetDataList<T>(int index, List<T> list);
        bool SetData(int index, object data);
        bool SetDataList(int index, IEnumerable data);
    }

    // One SolveInstance call: item inputs give their item of this iteration (the last one when
    // they run short), list inputs all their items.
    class GH_DataAccess : IGH_DataAccess
    {
        readonly GH_Component component;
        readonly int iteration;

        public GH_DataAccess(GH_Component component, int iteration)
        {
            this.component = component;
            this.iteration = iteration;
        }

        static bool TryCast<T>(object value, out T result)
        {
            result = default;
            if (value is T t) result = t;
            else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T))) result = (T)Convert.ChangeType(value, typeof(T));
            else return false;
            return true;
        }

        public bool GetData<T>(int index, ref T destination)
        {
            List<GH_ObjectWrapper> data = component.Params.Input[index].VolatileData;
            if (data.Count == 0 || !TryCast(data[Math.Min(iteration, data.Count - 1)].Value, out T value)) return false;
            destination = value;
            return true;
        }

        public bool GetDataList<T>(int index, List<T> list)
        {
            foreach (GH_ObjectWrapper item in component.Params.Input[index].VolatileData)
                if (TryCast(item.Value, out T value)) list.Add(value);
            return list.Count > 0;
        }

        public bool SetData(int index, object data)
        {
            component.Params.Output[index].VolatileData.Add(new GH_ObjectWrapper(data));
            return true;
        }

        public bool SetDataList(int index, IEnumerable data)
        {
            foreach (object item in data) SetData(index, item);
            return true;
        }
    }
}
