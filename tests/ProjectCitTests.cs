/*
 * Before each test the embedded project.cit fixture is decoded from base64 and decompressed into a
 * uniquely named temp file, which is deleted afterwards. The tests check three things.
 * ProjectCitManager reads each stream into its properties. A changed Name written with WriteFields
 * survives closing and reopening while untouched fields keep their values. A file that is not a
 * compound file is rejected with InvalidDataException.
 */
using System;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// project.cit, a compound file, read and written through ProjectCitManager (ole32 is
    /// stubs/win32 here).
    /// </summary>
    public class ProjectCitTests : IDisposable
    {
        /// <summary>
        /// A project.cit (gzip, base64) made with libgsf's `gsf createole` from these streams:
        /// Name "Example", CompState "COMPILED", Desc "A description", MajorRev "1", MinorRev
        /// "23", Date "2026-01-01", Time "12:00", Version "7.20", Style "standard", Res 2,
        /// ShowTitle 1, Background 5, Privilege "admin", ProjectOID "OID-1".
        /// </summary>
        private const string ProjectCit =
            "H4sICKWhHmsCA3Byb2plY3QuY2l0AO2W3UoCURDHZ3W19SssoouufAFjNSjoIqjWCyHTLLrobnHF1lqV1T68CLrvJeoRepJ6gaAe" +
            "JLfZ9SycCqI5R4jEvx7EwfF3ZnbOmXl+Wnh9eFx5gy/agiiMvATEOZuCKxp+yQJEmG3keZ5vmsPlzfSvVLo2nd55E0S1W63Uynsl" +
            "Q9R/O2c1+w3X7g3sbkfAvwByKq5J+uvF9bxewLeYf6G4qesS/I3Voow79AdmxzJdS9Q/Ipl/RdI/JulvWo7dkfCvlo28bA3+pfy7" +
            "W2TNNB2qQxdfA8hBCTr46cKQVD/LEFPC/0oS/G7ZILEPJjgg3n+SEAn44ezx029P7m8OtLsXJZxVgv6F0TvQg0OM3cRF3ckS42cI" +
            "fH8DGrMZSOxDQzp+hcD37+wMs1Uw6jbmwIU67uSSzF9k/BiBH+Xu/QrYWHfy/AiBr3J9yxB66t/zHyXwY4HfWEcY/yTqP0Hgx7m+" +
            "eYxsFyvQxmcg0gezjK8S+P7ZU5nNP3dDOBfOQJrxNQJf485fPTh/4tIYP07gJz7Ff4qZvwrqYCCQh/D+SRP4SY6/g/XfgDNoYRV0" +
            "4QJrwCLe/2P+PIGf4vg15Np47u0g9pZw/CkCP83Vfy2Iu43cBua/CmUwhOIP9Rt+ZgJz66SkcDOgyvYVZ7b32Xg09foAb+VzjQAS" +
            "AAA=";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test works on its own copy of the
        /// file under a new GUID.
        /// </summary>
        private readonly string citPath = Path.Combine(Path.GetTempPath(), "ProjectCitTests-" + Guid.NewGuid() + ".cit");

        public ProjectCitTests()
        {
            // Disposing the GZipStream also disposes the MemoryStream it wraps. The output file is
            // closed before any test opens it.
            using (GZipStream zip = new GZipStream(new MemoryStream(Convert.FromBase64String(ProjectCit)), CompressionMode.Decompress))
            using (FileStream file = File.Create(citPath))
                zip.CopyTo(file);
        }

        public void Dispose()
        {
            File.Delete(citPath);
        }

        [Fact]
        public void ReadsTheFields()
        {
            ProjectCitManager cit = new ProjectCitManager(citPath);

            Assert.Equal("Example", cit.Name);
            Assert.Equal("COMPILED", cit.CompilationState);
            Assert.Equal("A description", cit.Description);
            Assert.Equal("23", cit.MinorRevision);
            Assert.Equal("7.20", cit.Version);
            // Resolution and Background come back as numbers and ShowTitle as a flag, read from
            // streams holding 2, 5 and 1.
            Assert.Equal(2, cit.Resolution);
            Assert.True(cit.ShowTitle);
            Assert.Equal(5, cit.Background);
            Assert.Equal("admin", cit.Privilege);
            Assert.Equal("OID-1", cit.ProjectID);
        }

        [Fact]
        public void AWrittenNameReachesTheFile()
        {
            ProjectCitManager cit = new ProjectCitManager(citPath);
            cit.Name = "Example restored";
            cit.WriteFields();
            // The manager is closed before a second one reads the file. CompState and Background
            // are read back to show the rewrite kept the fields that were not changed.
            cit.Close();

            ProjectCitManager reread = new ProjectCitManager(citPath);
            Assert.Equal("Example restored", reread.Name);
            Assert.Equal("COMPILED", reread.CompilationState);
            Assert.Equal(5, reread.Background);
        }

        [Fact]
        public void AFileThatIsNoCompoundFileIsInvalidData()
        {
            // Plain text replaces the fixture, so the constructor itself must throw.
            File.WriteAllText(citPath, "not a compound file");

            Assert.Throws<InvalidDataException>(() => new ProjectCitManager(citPath));
        }
    }
}
