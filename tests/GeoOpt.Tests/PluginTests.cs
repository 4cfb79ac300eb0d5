using System.Linq;
using Grasshopper.Kernel;
using Xunit;

// The host's component server is one for the process, as in Grasshopper: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeoOpt.Tests
{
    public class PluginTests
    {
        // J1: the host loads GeoOpt.dll: its info, the category icon and symbol, and every component with its icon.
        [Fact]
        public void HostLoadsThePlugin()
        {
            GH_ComponentServer server = Grasshopper.Instances.ComponentServer;
            GH_AssemblyInfo info = server.LoadAssembly(typeof(GeoOptInfo).Assembly.Location);

            Assert.Equal("GeoOpt", info.Name);
            Assert.Equal(24, info.Icon.Width);
            Assert.Equal(24, server.CategoryIcons["Dragonfly3D"].Height);
            Assert.Equal('D', server.CategorySymbolNames["Dragonfly3D"]);
            // Names are sorted before comparing, so registration order does not matter, but any
            // extra or missing component fails; this holds only while nothing else loads
            // components into the shared server.
            Assert.Equal(
                new[] { "Angle", "Control Variables", "Display", "Equilibrium", "Length", "Load", "Model", "On Curve", "Support" },
                server.Components.Select(c => c.Name).OrderBy(n => n));
            // Each component icon must be exactly 24 by 24 pixels.
            Assert.All(server.Components, c =>
            {
                Assert.Equal("Dragonfly3D", c.Category);
                Assert.Equal(24, c.Icon_24x24.Width);
                Assert.Equal(24, c.Icon_24x24.Height);
            });
        }
    }
}
