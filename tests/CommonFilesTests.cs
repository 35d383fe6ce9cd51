using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// The export and import steps of the program-file set dialogs, which the dialogs run behind a
    /// progress box, on a set of their own in the program's store.
    /// </summary>
    public class CommonFilesTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string temp = Path.Combine(Path.GetTempPath(), "sets" + Guid.NewGuid().ToString("N"));
        private readonly string setName = "7.20_Test" + Guid.NewGuid().ToString("N") + "_(7.20.1234.000)";
        private readonly string set;

        public CommonFilesTests()
        {
            // Export takes entry names relative to the store, so the set must be in it.
            set = Path.Combine(ProductManager.Instance.BaseStorageFolder, setName);
            Directory.CreateDirectory(set);
            File.WriteAllText(Path.Combine(set, "CiDebugHelp.dll"), "live");
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            Directory.Delete(set, true);
            Directory.Delete(temp, true);
        }

        private static BackgroundWorkerEx Worker()
        {
            BackgroundWorkerEx worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            return worker;
        }

        /// <summary>
        /// The export dialog with the test's set checked.
        /// </summary>
        private FrmCommonFilesExport ExportForm()
        {
            FrmCommonFilesExport form = new FrmCommonFilesExport();
            typeof(FrmCommonFilesExport).GetField("setFolders", Private).SetValue(form, new[] { set });
            ((CheckedListBox)typeof(FrmListOperation).GetField("itemListBox", Private).GetValue(form)).Items.Add(setName, true);
            return form;
        }

        /// <summary>
        /// Exports to the path and returns the error message the dialog then shows, empty for success.
        /// </summary>
        private static string Export(FrmCommonFilesExport form, string path, BackgroundWorkerEx worker)
        {
            typeof(FrmCommonFilesExport).GetField("exportFilePath", Private).SetValue(form, path);
            typeof(FrmCommonFilesExport).GetMethod("ExportCommonFiles", Private).Invoke(form, new object[] { null, new DoWorkEventArgs(new object[] { worker, null }) });
            return (string)typeof(FrmCommonFilesExport).GetField("exportErrorMsg", Private).GetValue(form);
        }

        private static string Import(FrmCommonFilesImport form)
        {
            typeof(FrmCommonFilesImport).GetMethod("ImportCommonFiles", Private).Invoke(form, new object[] { null, new DoWorkEventArgs(new object[] { Worker(), null }) });
            return (string)typeof(FrmCommonFilesImport).GetField("importErrorMsg", Private).GetValue(form);
        }

        [Fact]
        public void ExportThatSucceedsAfterAFailedOneIsReportedAsASuccess()
        {
            using (FrmCommonFilesExport form = ExportForm())
            {
                Assert.NotEqual("", Export(form, Path.Combine(temp, "missing", "sets.ecf"), Worker()));

                string ecf = Path.Combine(temp, "sets.ecf");
                Assert.Equal("", Export(form, ecf, Worker()));
                Assert.True(File.Exists(ecf));
            }
        }

        [Fact]
        public void CancelledExportIsNotReportedAsASuccess()
        {
            // Cancelled as the set's last file is stored: an empty file, which takes no chunk in
            // which a cancel is seen.
            File.WriteAllText(Path.Combine(set, "CiDebugHelp.dll"), "");
            string ecf = Path.Combine(temp, "sets.ecf");
            BackgroundWorkerEx worker = Worker();
            worker.CancelAsync();
            using (FrmCommonFilesExport form = ExportForm())
            {
                Assert.NotEqual("", Export(form, ecf, worker));
            }
            Assert.False(File.Exists(ecf));
        }

        [Fact]
        public void ImportThatSucceedsAfterAFailedOneIsReportedAsASuccess()
        {
            string ecf = Path.Combine(temp, "sets.ecf");
            Assert.True(new ECFArchive().Export(ecf, new[] { set }, "7.20", "7.20"));
            string store = Path.Combine(temp, "store");
            string oldGlobalStore = Settings.Default.GlobalStorePath;
            Settings.Default.GlobalStorePath = store;
            try
            {
                using (FrmCommonFilesImport form = new FrmCommonFilesImport(ecf, null))
                {
                    typeof(FrmCommonFilesImport).GetMethod("EnumerateListItems", Private).Invoke(form, null);
                    ((CheckedListBox)typeof(FrmListOperation).GetField("itemListBox", Private).GetValue(form)).SetItemChecked(0, true);
                    ((CheckBox)form.Controls["checkToGlobalStore"]).Checked = true;

                    // The archive is away for the first try.
                    File.Move(ecf, ecf + ".away");
                    Assert.NotEqual("", Import(form));
                    File.Move(ecf + ".away", ecf);
                    Assert.Equal("", Import(form));
                }
                Assert.Equal("live", File.ReadAllText(Path.Combine(store, setName, "CiDebugHelp.dll")));
            }
            finally
            {
                Settings.Default.GlobalStorePath = oldGlobalStore;
            }
        }
    }
}
