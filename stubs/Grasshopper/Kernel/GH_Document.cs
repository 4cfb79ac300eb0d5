// Stand-in for Grasshopper's document: it holds the components, solves what is expired, and
// runs the solutions that components schedule.
using System.Collections.Generic;
using System.Linq;

namespace Grasshopper.Kernel
{
    public class GH_Document
    {
        public delegate void GH_ScheduleDelegate(GH_Document doc);

        readonly List<GH_Component> objects = new List<GH_Component>();
        readonly List<GH_ScheduleDelegate> scheduled = new List<GH_ScheduleDelegate>();
        bool solving;

        public void AddObject(GH_Component component)
        {
            component.Document = this;
            objects.Add(component);
        }

        // Solves the expired components; then, for as long as solutions get scheduled, calls the
        // callbacks and solves again.
        public void NewSolution(bool expireAllObjects)
        {
            if (solving) return;
            if (expireAllObjects)
                foreach (GH_Component component in objects) component.Expire();
            solving = true;
            try
            {
                while (true)
                {
                    foreach (GH_Component component in objects.ToList())
                        if (component.Expired) component.Solve();
                    List<GH_ScheduleDelegate> callbacks = scheduled.ToList();
                    scheduled.Clear();
                    if (callbacks.Count == 0) break;
                    foreach (GH_ScheduleDelegate callback in callbacks) callback(this);
                }
            }
            finally
            {
                solving = false;
            }
        }

        public void ScheduleSolution(int delay, GH_ScheduleDelegate callback)
        {
            scheduled.Add(callback);
        }
    }
}
