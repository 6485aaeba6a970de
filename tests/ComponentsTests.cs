using System;
using System.IO;
using Valvavel.Core.Components;
using Valvavel.Core.Components.Fragments;
using Xunit;

namespace Tests
{
    public class ComponentsTests
    {
        [Fact]
        public void KernelReadsMatchingFragmentsAndMakesComponents()
        {
            string dir = Path.Combine(Path.GetTempPath(), "frg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.v3.frg"),
                "<fragment><component id='Std.List' type='System.Collections.ArrayList' />" +
                "<component service='System.Collections.IList' type='System.Collections.ArrayList' lifestyle='singleton' /></fragment>");
            File.WriteAllText(Path.Combine(dir, "b.Elster.frg"), "<fragment><component id='Other' type='System.Object' /></fragment>");
            using (var kernel = new Kernel())
            {
                kernel.GetService<IConfigReader>().RegisterFragments(dir, new ConfigurationFileFilter { FileWildcard = "*.v3.frg" });
                Assert.IsType<System.Collections.ArrayList>(kernel["Std.List"]);
                Assert.NotSame(kernel["Std.List"], kernel["Std.List"]);
                Assert.Same(kernel.GetService<System.Collections.IList>(), kernel.GetService<System.Collections.IList>());
                Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => kernel["Other"]);
            }
        }
    }
}
