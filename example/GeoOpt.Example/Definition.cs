using System;
using Grasshopper.Kernel;

namespace GeoOpt.Example
{
    // A definition on a document, built as a user builds it on the canvas: components dropped
    // from the component server, inputs set, wires drawn.
    public class Definition
    {
        readonly Func<string, GH_Component> emit;

        public Definition(Func<string, GH_Component> emit)
        {
            this.emit = emit;
        }

        public GH_Document Document { get; } = new GH_Document();

        // Drops a component on the document and sets the persistent data of the inputs given.
        public GH_Component Add(string name, params object[][] inputs)
        {
            GH_Component component = emit(name);
            for (int i = 0; i < inputs.Length; i++)
                if (inputs[i] != null) component.Params.Input[i].SetPersistentData(inputs[i]);
            Document.AddObject(component);
            return component;
        }

        public static void Wire(GH_Component from, int output, GH_Component to, int input)
        {
            to.Params.Input[input].AddSource(from.Params.Output[output]);
        }

        // Sets a Model's isRunning true; the document then runs the solutions the Model schedules until it stops.
        public static void Run(GH_Component model)
        {
            model.Params.Input[4].SetPersistentData(true);
            model.ExpireSolution(true);
        }
    }
}
