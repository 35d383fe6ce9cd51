/*
 * Writes a small INI by hand, then reads and sets values through ScadaProduct and CodeUtilities
 * and compares the whole file text afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// The product INI, read and written through the Windows INI functions (stubs/win32 here).
    /// </summary>
    public class IniFileTests : IDisposable
    {
        /// <summary>
        /// Each test gets a unique file, which Dispose deletes again.
        /// </summary>
        private readonly string iniPath = Path.Combine(Path.GetTempPath(), "IniFileTests-" + Guid.NewGuid() + ".ini");

        public void Dispose()
        {
            File.Delete(iniPath);
        }

        [Fact]
        public void SectionsAndKeysMatchWhateverTheirCaseAndWritesCreateThem()
        {
            File.WriteAllText(iniPath, "[ctedit]\r\nbin=C:\\Torleren\\bin\r\nLastDatabase=old\r\n\r\n[CtExplore]\r\nShowSystemProjects=0\r\n");
            ScadaProduct product = new ScadaProduct();
            product.INIPath = iniPath;

            // The section and key differ in case from the file's spelling, and a nonzero return
            // means the value was written.
            Assert.NotEqual(0, product.SetINIString("CtEdit", "LASTDATABASE", "example"));
            product.SetINIString("CtEdit", "Run", "C:\\Projects\\example");
            product.SetINIString("Animator", "FastDisplay", "0");

            Assert.Equal("C:\\Torleren\\bin", product.GetINIString("CTEDIT", "Bin", ""));
            Assert.Equal("example", CodeUtilities.GetINIString("ctedit", "lastdatabase", "", iniPath));
            Assert.Equal("0", product.GetINIString("ctexplore", "showsystemprojects", "1"));
            // The existing key keeps its spelling with the new value. A new key goes at the end of
            // its section, before the blank line, and a new section goes at the end of the file.
            Assert.Equal("[ctedit]\r\nbin=C:\\Torleren\\bin\r\nLastDatabase=example\r\nRun=C:\\Projects\\example\r\n\r\n" +
                         "[CtExplore]\r\nShowSystemProjects=0\r\n[Animator]\r\nFastDisplay=0\r\n", File.ReadAllText(iniPath));
        }

        [Fact]
        public void AMissingKeyGivesTheDefaultAndAMissingFileGivesNothing()
        {
            File.WriteAllText(iniPath, "[CtExplore]\r\n");
            ScadaProduct product = new ScadaProduct();
            product.INIPath = iniPath;

            Assert.Equal("0", product.GetINIString("CtExplore", "ShowSystemProjects", "0"));
            File.Delete(iniPath);
            // With the file gone, the read gives an empty string rather than the default, and the
            // write returns 0 without creating the file.
            Assert.Equal("", product.GetINIString("CtExplore", "ShowSystemProjects", "0"));
            Assert.Equal(0, product.SetINIString("CtExplore", "ShowSystemProjects", "1"));
            Assert.False(File.Exists(iniPath));
        }
    }
}
