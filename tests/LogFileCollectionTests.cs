using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// The log file collection dialog on a copy of the stand-in installation's 7.30.
    /// </summary>
    public class LogFileCollectionTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string root = Path.Combine(Path.GetTempPath(), "logs" + Guid.NewGuid().ToString("N"));
        private readonly string ini;
        private readonly ScadaProduct product;

        public LogFileCollectionTests()
        {
            ini = ScannerTests.CopyStandin730(Path.Combine(root, "scada"));
            product = new ScadaProduct(ini);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static CheckedListBox List(FrmLogFileCollection form)
        {
            // The field is private to FrmListOperation, and reflection on the derived type does
            // not return a base class's private fields.
            return (CheckedListBox)typeof(FrmListOperation).GetField("itemListBox", Private).GetValue(form);
        }

        /// <summary>
        /// Collects the checked files to the path and returns the error message the dialog then
        /// shows, empty for success.
        /// </summary>
        private static string Collect(FrmLogFileCollection form, string path)
        {
            BackgroundWorkerEx worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            // Set as the save dialog would set it before the collection runs.
            typeof(FrmLogFileCollection).GetField("archiveFilePath", Private).SetValue(form, path);
            // The worker is never started. The method runs on this thread, and its argument array
            // holds the worker first.
            typeof(FrmLogFileCollection).GetMethod("CollectLogFiles", Private).Invoke(form, new object[] { null, new DoWorkEventArgs(new object[] { worker, null }) });
            return (string)typeof(FrmLogFileCollection).GetField("collectionErrorMsg", Private).GetValue(form);
        }

        [Fact]
        public void CollectionThatSucceedsAfterAFailedOneIsReportedAsASuccess()
        {
            using (FrmLogFileCollection form = new FrmLogFileCollection(product))
            {
                // Showing the form creates its controls and raises Load, as opening the dialog
                // does.
                form.Show();
                // The folder named "missing" is never created, so the zip cannot be written and an
                // error message is returned.
                Assert.NotEqual("", Collect(form, Path.Combine(root, "missing", "logs.zip")));

                string zip = Path.Combine(root, "logs.zip");
                // This runs on the same form again, and the first run's message must not carry
                // over.
                Assert.Equal("", Collect(form, zip));
                Assert.True(File.Exists(zip));
            }
        }

        [Fact]
        public void ListsTheLogFilesWhenTheProductINIIsGone()
        {
            File.Delete(ini);
            using (FrmLogFileCollection form = new FrmLogFileCollection(product))
            {
                form.Show();
                string log = Path.Combine(root, "scada", "logs", "syslog.dat");
                // Items read "<path> - <size>", so the match uses the path and separator alone.
                Assert.Contains(List(form).Items.Cast<string>(), item => item.StartsWith(log + " - "));
                Assert.DoesNotContain(List(form).Items.Cast<string>(), item => item.StartsWith(ini));
            }
        }

        [Fact]
        public void ClickingTheListAfterALogFileIsGoneTotalsTheOthers()
        {
            using (FrmLogFileCollection form = new FrmLogFileCollection(product))
            {
                form.Show();
                // A log file rotated away while the dialog is open.
                File.Delete(Path.Combine(root, "scada", "logs", "syslog.dat"));
                typeof(FrmLogFileCollection).GetMethod("itemListBox_MouseUp", Private).Invoke(form, new object[] { List(form), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

                // The expected total counts only the files that still exist.
                long total = ((List<string>)typeof(FrmLogFileCollection).GetField("logFileList", Private).GetValue(form)).Where(File.Exists).Sum(file => new FileInfo(file).Length);
                Assert.Equal("Total uncompressed size: " + CodeUtilities.MakeFriendlySize(total), form.Controls.Find("lblInformation", true)[0].Text);
            }
        }
    }
}
