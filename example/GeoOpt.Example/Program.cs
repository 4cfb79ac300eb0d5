/*
 * Loads GeoOpt.dll through the component server and prints its name and description, the
 * Dragonfly3D category symbol, and every component's subcategory, name and icon size. It then
 * builds the arch from components the server emits and solves it twice, once before and once after
 * Run, printing the Model message each time. Finally it prints every Model and Display output and
 * the Model's warnings and errors.
 */
using System;
using System.IO;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;

namespace GeoOpt.Example
{
    // The host's part: loads GeoOpt.dll as Grasshopper does, lists what it offers, then builds
    // and solves the arch definition.
    public static class Program
    {
        public static void Main()
        {
            GH_ComponentServer server = Instances.ComponentServer;
            GH_AssemblyInfo info = server.LoadAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeoOpt.dll"));
            Console.WriteLine($"{info.Name}: {info.Description}");
            Console.WriteLine($"Category Dragonfly3D, symbol '{server.CategorySymbolNames["Dragonfly3D"]}'");
            // Sorting and printing use the trimmed subcategory, so surrounding spaces affect
            // neither the order nor the 12-wide column.
            foreach (GH_Component component in server.Components.OrderBy(c => c.SubCategory.Trim()).ThenBy(c => c.Name))
                Console.WriteLine($"  {component.SubCategory.Trim(),-12} {component.Name,-18} icon {component.Icon_24x24.Width}x{component.Icon_24x24.Height}");

            var arch = new Arch(server.Emit);
            arch.Document.NewSolution(true);
            Console.WriteLine($"isRunning false: {arch.Model.Message}");
            // Run sets input 4 true and expires Model, and the document keeps solving while
            // solutions are scheduled. The run has therefore stopped before the next line reads
            // Message.
            arch.Run();
            Console.WriteLine($"isRunning true:  {arch.Model.Message}");

            foreach (GH_Param output in arch.Model.Params.Output.Concat(arch.Display.Params.Output))
                Console.WriteLine($"{output.Name}: {string.Join("; ", output.VolatileData.Select(item => item.Value is Rhino.Geometry.Line line ? $"{line.From} -> {line.To}" : item.Value.ToString()))}");
            foreach (string message in arch.Model.Warnings.Concat(arch.Model.Errors))
                Console.WriteLine($"Model: {message}");
        }
    }
}
