/*
 * Round-trips program-file sets through an archive: two sets are exported from the program's store
 * and one is imported into a separate global store. A log zip is also built to check its entry
 * names, comment and sizes. A subclass of the import form opens up its protected list and
 * enumeration, and calls its private import step by reflection. Both tests restore what they
 * changed in finally blocks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class ListOperationTests
    {
        /// <summary>
        /// Opens the import form's list and its import step, which the dialog otherwise runs
        /// behind a progress box.
        /// </summary>
        private class ImportForm : FrmCommonFilesImport
        {
            public ImportForm(string fileName) : base(fileName, null)
            {
            }

            public CheckedListBox List
            {
                get { return itemListBox; }
            }

            public void Enumerate()
            {
                EnumerateListItems();
            }

            public void Import()
            {
                BackgroundWorkerEx worker = new BackgroundWorkerEx();
                worker.WorkerReportsProgress = true;
                // The step gets no sender and a work argument holding just the worker, which
                // reports progress.
                typeof(FrmCommonFilesImport).GetMethod("ImportCommonFiles", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(this, new object[] { null, new DoWorkEventArgs(new object[] { worker }) });
            }
        }

        private static string NewTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void WriteFile(string path, string text)
        {
            // Creates any missing parent folders first, so paths such as EM_BIN/Torleren32.exe can
            // be written directly.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        [Fact]
        public void ExportedSetImportsBackToItsOwnFolderWithoutTheSetWhoseNameItPrefixes()
        {
            // Export takes entry names relative to the store, so the sets must be in it.
            string store = ProductManager.Instance.BaseStorageFolder;
            // Remembered so that the store folder is removed afterwards only if this test created
            // it.
            bool storeExisted = Directory.Exists(store);
            string set = "7.20_Test_(7.20.1234.000)";
            // The second set's name starts with the first's, so the import must not take its
            // entries as part of the first set.
            string longerSet = set + "_old";
            string target = NewTempFolder();
            string ecf = Path.Combine(NewTempFolder(), "sets.ecf");
            string oldGlobalStore = Settings.Default.GlobalStorePath;
            try
            {
                WriteFile(Path.Combine(Path.Combine(store, set), "CiDebugHelp.dll"), "live");
                WriteFile(Path.Combine(Path.Combine(store, set), Path.Combine("EM_BIN", "Torleren32.exe")), "bin");
                WriteFile(Path.Combine(Path.Combine(store, longerSet), "CiDebugHelp.dll"), "old");

                Assert.True(new ECFArchive().Export(ecf, new[] { Path.Combine(store, set), Path.Combine(store, longerSet) }, "7.20", "7.20"));
                // The comment lists the version and set count, then each set with its underscores
                // shown as spaces.
                Assert.Equal("Scada Program Files Set\n7.20 (2 set(s)):\n\n7.20 Test (7.20.1234.000)\n7.20 Test (7.20.1234.000) old",
                             new ZipFile(ecf).ZipFileComment);

                // Import the first set only, into a store of its own (the global store option).
                Settings.Default.GlobalStorePath = target;
                using (ImportForm form = new ImportForm(ecf))
                {
                    form.Enumerate();
                    // The list uses the same spaced names, in archive order.
                    Assert.Equal(new object[] { "7.20 Test (7.20.1234.000)", "7.20 Test (7.20.1234.000) old" }, new ArrayList(form.List.Items).ToArray());
                    // A set is listed checked when a known product has its version.
                    form.List.SetItemChecked(0, true);
                    // Both checks are set explicitly, so the result does not depend on which
                    // versions are known.
                    form.List.SetItemChecked(1, false);
                    ((CheckBox)form.Controls["checkToGlobalStore"]).Checked = true;
                    form.Import();
                }

                Assert.Equal("live", File.ReadAllText(Path.Combine(Path.Combine(target, set), "CiDebugHelp.dll")));
                Assert.Equal("bin", File.ReadAllText(Path.Combine(Path.Combine(target, set), Path.Combine("EM_BIN", "Torleren32.exe"))));
                // Only the chosen set's folder exists in the target, holding its two files,
                // including the one in the EM_BIN subfolder. Nothing from the longer-named set
                // came along.
                Assert.Equal(new[] { Path.Combine(target, set) }, Directory.GetDirectories(target));
                Assert.Equal(2, Directory.GetFiles(target, "*", SearchOption.AllDirectories).Length);
            }
            finally
            {
                Settings.Default.GlobalStorePath = oldGlobalStore;
                Directory.Delete(Path.Combine(store, set), true);
                Directory.Delete(Path.Combine(store, longerSet), true);
                if (!storeExisted)
                {
                    // The delete is non-recursive, since the store should be empty once both sets
                    // are removed.
                    Directory.Delete(store);
                }
                Directory.Delete(target, true);
                // The archive lives in its own temporary folder, which is removed whole.
                Directory.Delete(Path.GetDirectoryName(ecf), true);
            }
        }

        [Fact]
        public void LogZipHoldsEachFileUnderItsParentFolderWithTheComment()
        {
            // As the log collection builds it: each entry is <parent folder>/<file name>.
            string folder = NewTempFolder();
            string ini = Path.Combine(Path.Combine(folder, "config"), "torleren.ini");
            string log = Path.Combine(Path.Combine(folder, "Logs"), "syslog.dat");
            WriteFile(ini, "[ctedit]\r\n");
            WriteFile(log, new string('x', 250000));
            string zip = Path.Combine(folder, "logs.zip");
            try
            {
                DiskArchive archive = new DiskArchive(null, true);
                Assert.True(archive.Start(zip));
                foreach (string file in new[] { ini, log })
                {
                    // Each entry name is the file's parent folder name joined to the file name, as
                    // in config/torleren.ini.
                    Assert.True(archive.AddFile(file, Path.Combine(Path.GetFileName(Path.GetDirectoryName(file)), Path.GetFileName(file))));
                }
                // The comment is set before Finish.
                archive.ArchiveComment = "Environment Manager Automated Log File Collection";
                Assert.True(archive.Finish());

                using (ZipFile read = new ZipFile(zip))
                {
                    Assert.Equal("Environment Manager Automated Log File Collection", read.ZipFileComment);
                    Assert.Equal(2, read.Count);
                    Assert.Equal("config/torleren.ini", read[0].Name);
                    Assert.Equal("Logs/syslog.dat", read[1].Name);
                    Assert.Equal(250000, read[1].Size);
                    // TestArchive(true) reads every entry and checks its data, so a damaged
                    // 250000-byte entry would fail.
                    Assert.True(read.TestArchive(true));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
