using System;
using System.Data;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// Project backup (.ctz) and restore through CTZArchive, on a copy of the stand-in
    /// installation's 7.30 (stubs/standin/layout) whose INI points at the copy.
    /// </summary>
    public class CTZArchiveTests : IDisposable
    {
        // Lower case, as DBFFile lowers the whole path before using it.
        private readonly string root = Path.Combine(Path.GetTempPath(), "ctz" + Guid.NewGuid().ToString("N"));
        private readonly ScadaProduct product;
        private readonly ScadaProject example;

        public CTZArchiveTests()
        {
            // EM_STANDIN must be set; if it is null, Path.Combine throws before any copying
            // starts.
            string standin = Path.Combine(Environment.GetEnvironmentVariable("EM_STANDIN"), "v730");
            // Folders are made before files are copied so every File.Copy target exists; for
            // example, standin "/s/v730" and dir "/s/v730/config" give root + "/config".
            foreach (string dir in Directory.GetDirectories(standin, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(root + dir.Substring(standin.Length));
            foreach (string file in Directory.GetFiles(standin, "*", SearchOption.AllDirectories))
                File.Copy(file, root + file.Substring(standin.Length));
            string ini = Path.Combine(root, "config/torleren.ini");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace(standin, root));

            product = new ScadaProduct(ini);
            example = new ScadaProject("example", Path.Combine(product.UserPath, "example"));
        }

        public void Dispose()
        {
            // xUnit builds a new instance for each test and disposes it afterwards, so each copy
            // is removed recursively after its single test.
            Directory.Delete(root, true);
        }

        private DataRow[] MasterRows(string name)
        {
            // Reads the master DBF as a table and filters it on NAME, so the tests can count one
            // project's master rows.
            return DBFFile.TryAndRead(product.MasterDBFPath).Select("NAME = '" + name + "'");
        }

        [Fact]
        public void BackupThenRestoreUnderAnotherNameWithoutSubDirectoriesBringsTheProjectBack()
        {
            Directory.CreateDirectory(Path.Combine(example.Directory, "extra"));
            File.WriteAllText(Path.Combine(example.Directory, "extra/notes.txt"), "notes");
            string ctz = Path.Combine(root, "example.ctz");

            Assert.True(new CTZArchive().Backup(ctz, example, CTZArchive.OperationFlags.OP_SUBDIRECTORIES));
            using (ZipFile zip = new ZipFile(ctz))
            {
                Assert.StartsWith("Torleren for Windows Backup\nProject: example\nDescription: Stand-in project example\n", zip.ZipFileComment);
                Assert.NotNull(zip.GetEntry("extra/notes.txt"));
            }

            // The sub-folder comes out of the archive and, with sub-directories off, is deleted
            // again with what it holds.
            Assert.True(new CTZArchive().Restore(ctz, "copy", product, CTZArchive.OperationFlags.None));

            string copy = Path.Combine(product.UserPath, "copy");
            Assert.True(File.Exists(Path.Combine(copy, "units.dbf")));
            Assert.False(Directory.Exists(Path.Combine(copy, "extra")));
            // The restored project.cit must carry the new name, not "example".
            Assert.Equal("copy", new ProjectCitManager(Path.Combine(copy, "project.cit")).Name);
            DataRow[] rows = MasterRows("copy");
            Assert.Single(rows);
            // TITLE is expected to equal the description in the backup's comment.
            Assert.Equal("Stand-in project example", rows[0]["TITLE"]);
        }

        [Fact]
        public void BackupLeavesOutCompiledFilesUnlessAskedAndRestoringOverAProjectKeepsOneMasterRow()
        {
            File.WriteAllText(Path.Combine(example.Directory, "rdb.rdb"), "compiled");
            File.WriteAllText(Path.Combine(example.Directory, "project.dbk"), "compiled");
            string ctz = Path.Combine(root, "example.ctz");

            // Without flags, both compiled files are left out; with OP_COMPILED_FILES, rdb.rdb is
            // included but project.dbk still is not.
            Assert.True(new CTZArchive().Backup(ctz, example, CTZArchive.OperationFlags.None));
            using (ZipFile zip = new ZipFile(ctz))
            {
                Assert.Null(zip.GetEntry("rdb.rdb"));
                Assert.Null(zip.GetEntry("project.dbk"));
            }
            File.Delete(ctz);
            Assert.True(new CTZArchive().Backup(ctz, example, CTZArchive.OperationFlags.OP_COMPILED_FILES));
            using (ZipFile zip = new ZipFile(ctz))
            {
                Assert.NotNull(zip.GetEntry("rdb.rdb"));
                Assert.Null(zip.GetEntry("project.dbk"));
            }

            Assert.True(new CTZArchive().Restore(ctz, "again", product, CTZArchive.OperationFlags.None));
            // A second restore over the existing "again" project must not add a second master row.
            Assert.True(new CTZArchive().Restore(ctz, "again", product, CTZArchive.OperationFlags.OP_COMPILED_FILES));
            Assert.Single(MasterRows("again"));
            Assert.True(File.Exists(Path.Combine(product.UserPath, "again/rdb.rdb")));
        }

        [Fact]
        public void RestoreLetsGoOfTheBackupFile()
        {
            string ctz = Path.Combine(root, "example.ctz");
            Assert.True(new CTZArchive().Backup(ctz, example, CTZArchive.OperationFlags.None));
            Assert.True(new CTZArchive().Restore(ctz, "again", product, CTZArchive.OperationFlags.None));

            // Nothing holds the backup open any more, so it can be written over at once.
            using (File.Open(ctz, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
            }
        }
    }
}
