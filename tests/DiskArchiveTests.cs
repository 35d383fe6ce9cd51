using System;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// Zip archives through DiskArchive and ECFArchive.
    /// </summary>
    public class DiskArchiveTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "zip" + Guid.NewGuid().ToString("N"));

        public DiskArchiveTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void RestoreWritesTheWholeOfAnEntryWhoseSizeFollowsItsData()
        {
            byte[] data = new byte[250];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)(i * 7 + 1);
            }
            // Written to a stream that cannot seek, as other tools do, the entry's sizes come in a
            // descriptor after its data; the gzip layer is only there to make the stream unseekable.
            MemoryStream packed = new MemoryStream();
            using (GZipStream unseekable = new GZipStream(packed, CompressionMode.Compress, true))
            using (ZipOutputStream zip = new ZipOutputStream(unseekable))
            {
                zip.PutNextEntry(new ZipEntry("sub/data.bin"));
                zip.Write(data, 0, data.Length);
            }
            string archive = Path.Combine(folder, "other.zip");
            using (GZipStream unpacked = new GZipStream(new MemoryStream(packed.ToArray()), CompressionMode.Decompress))
            using (FileStream file = File.Create(archive))
            {
                unpacked.CopyTo(file);
            }

            // Chunks of 100 bytes: the last read gives only 50.
            Assert.True(new DiskArchive(100).Restore(archive, Path.Combine(folder, "out")));

            Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "out/sub/data.bin")));
        }

        [Fact]
        public void ListingTheEntriesLetsGoOfTheArchive()
        {
            string text = Path.Combine(folder, "a.txt");
            string archive = Path.Combine(folder, "a.zip");
            File.WriteAllText(text, "text");
            DiskArchive writer = new DiskArchive();
            writer.Start(archive);
            writer.AddFile(text, "a.txt");
            writer.Finish();

            Assert.Equal(new[] { "a.txt" }, new DiskArchive().EnumerateEntries(archive));

            using (File.Open(archive, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
            }
        }

        [Fact]
        public void AnExportThatCannotReadAFileLeavesNoPartialArchive()
        {
            // Export takes entry names relative to the store, so the set must be in it.
            string set = Path.Combine(ProductManager.Instance.BaseStorageFolder, "7.20_Locked" + Guid.NewGuid().ToString("N") + "_(7.20.1234.000)");
            Directory.CreateDirectory(set);
            string ecf = Path.Combine(folder, "sets.ecf");
            try
            {
                // A file another program holds open without sharing.
                using (new FileStream(Path.Combine(set, "CiDebugHelp.dll"), FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    Assert.Throws<IOException>(() => new ECFArchive().Export(ecf, new[] { set }, "7.20", "7.20"));
                }

                Assert.False(File.Exists(ecf));
            }
            finally
            {
                Directory.Delete(set, true);
            }
        }
    }
}
