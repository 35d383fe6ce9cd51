/*
 * Checks that an assembly opened elsewhere for reading still loads through LoadAssemblyCopy.
 */
using System.IO;
using GraphicsBuilder;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class CodeUtilitiesTests
    {
        [Fact]
        public void AnAssemblyThatIsOpenForReadingElsewhereStillLoads()
        {
            string path = typeof(GraphicsBuilderClass).Assembly.Location;
            // FileShare.Read denies write access to other openers while the name is checked.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Equal("Interop.GraphicsBuilder", CodeUtilities.LoadAssemblyCopy(path).GetName().Name);
            }
        }
    }
}
