/*
 * FrmScanner's private state is reached through reflection. Field and SetField read and set its
 * fields, and the tests call ScanDir, ScanThread, its buttons and AutoScan directly. ScanThread
 * runs on a background thread while the test thread pumps window messages until that thread ends.
 * CopyStandin730 lays out a writable copy of the 7.30 install, and ProductPropertiesTests uses it
 * too. Each test has its own scanner and temp root, and Dispose removes both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// The search of "Scan this PC" through FrmScanner's own code, the window not shown.
    /// </summary>
    public class ScannerTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "scan" + Guid.NewGuid().ToString("N"));
        private readonly FrmScanner scanner = new FrmScanner();

        public void Dispose()
        {
            scanner.Dispose();
            // Not every test creates root, so it is deleted only when it is present.
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }

        private object Field(string name)
        {
            // If the field is renamed, GetField returns null and the test fails with a
            // NullReferenceException.
            return typeof(FrmScanner).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scanner);
        }

        private void SetField(string name, object value)
        {
            typeof(FrmScanner).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scanner, value);
        }

        /// <summary>
        /// Copies the stand-in installation's 7.30 (stubs/standin/layout) to the folder, its INI
        /// pointing at the copy, and returns that INI.
        /// </summary>
        internal static string CopyStandin730(string copy)
        {
            string standin = Path.Combine(Environment.GetEnvironmentVariable("EM_STANDIN"), "v730");
            // Each path keeps the part after the source folder, separator included, and appends it
            // to copy. Folders are created first so that the files have somewhere to go.
            foreach (string dir in Directory.GetDirectories(standin, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(copy + dir.Substring(standin.Length));
            foreach (string file in Directory.GetFiles(standin, "*", SearchOption.AllDirectories))
                File.Copy(file, copy + file.Substring(standin.Length));
            string ini = Path.Combine(copy, "config/torleren.ini");
            // Every occurrence of the source folder's path in the INI text is replaced with the
            // copy's path, so the copied INI refers to the copy.
            File.WriteAllText(ini, File.ReadAllText(ini).Replace(standin, copy));
            return ini;
        }

        /// <summary>
        /// Runs ScanThread on a thread of its own, as Scan does for a search from the window.
        /// </summary>
        private Thread StartScanThread(List<Exception> errors)
        {
            MethodInfo scanThread = typeof(FrmScanner).GetMethod("ScanThread", BindingFlags.NonPublic | BindingFlags.Instance);
            Thread thread = new Thread(() =>
            {
                // Reflection wraps ScanThread's exceptions in TargetInvocationException. They are
                // collected for the test to assert on, instead of ending the process as unhandled
                // thread exceptions.
                try { scanThread.Invoke(scanner, null); }
                catch (Exception ex) { errors.Add(ex); }
            });
            // As a background thread it does not keep the test process alive if the scan hangs.
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs the window's messages, which the scan thread's Invoke calls wait for, until it ends.
        /// </summary>
        private static void RunMessagesUntilItEnds(Thread thread)
        {
            // The scan gets 30 seconds; a thread still alive at the limit fails the test.
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (thread.IsAlive && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(thread.IsAlive);
        }

        [Fact]
        public void SearchUnderAFolderFindsTheProductWhoseINIIsInAConfigFolder()
        {
            // The stand-in installation's 7.30 and an INI that is not in a config folder.
            string copy = Path.Combine(root, "scada");
            string ini = CopyStandin730(copy);
            // This second copy of the INI in bin must not be reported as another product.
            File.Copy(ini, Path.Combine(copy, "bin/torleren.ini"));

            // The search AutoScan runs, without the save that follows it.
            SetField("autoScan", true);
            SetField("scanning", true);
            // ScanDir is given root, the *.ini pattern and true, with the autoScan and scanning
            // flags set beforehand.
            typeof(FrmScanner).GetMethod("ScanDir", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scanner, new object[] { root, "*.ini", true });

            List<ScadaProduct> found = (List<ScadaProduct>)Field("foundProducts");
            Assert.Single(found);
            Assert.Equal(ini, found[0].INIPath);
            Assert.Equal("7.30.1234.000", found[0].Version);
        }

        [Fact]
        public void CancelDuringAScanStopsItAndLeavesTheDialogOpen()
        {
            scanner.Show();
            SetField("scanning", true);

            ((Button)Field("btnCancel")).PerformClick();

            // Cancel during a scan clears the flag without closing the window or setting a
            // DialogResult.
            Assert.False((bool)Field("scanning"));
            Assert.Equal(DialogResult.None, scanner.DialogResult);
            Assert.True(scanner.Visible);
        }

        [Fact]
        public void AfterStopScanSaveAndCancelWaitForTheScanThreadToEnd()
        {
            Directory.CreateDirectory(root);
            scanner.Show();
            ((TextBox)Field("txtSpecificFolder")).Text = root;
            Button scan = (Button)Field("btnScan");
            // As Scan starts it; the thread then waits for the window's messages.
            SetField("scanning", true);
            List<Exception> errors = new List<Exception>();
            Thread thread = StartScanThread(errors);

            // Clicking Scan while a scan runs disables Scan and Save. Cancel then leaves the
            // window open.
            scan.PerformClick();
            Assert.False(scan.Enabled);
            Assert.False(((Button)Field("btnSave")).Enabled);
            ((Button)Field("btnCancel")).PerformClick();
            Assert.True(scanner.Visible);

            RunMessagesUntilItEnds(thread);
            Assert.Empty(errors);
            // Once the thread has ended, Scan is enabled again and no exception has escaped the
            // thread.
            Assert.True(scan.Enabled);
        }

        [Fact]
        public void TheSeparatorIsAddedToTheFolderOnTheWindowThread()
        {
            Directory.CreateDirectory(root);
            scanner.Show();
            TextBox folder = (TextBox)Field("txtSpecificFolder");
            folder.Text = root;
            List<Thread> changedOn = new List<Thread>();
            // The handler records the thread of every text change, so the assertion shows the
            // separator was added once and on the test thread.
            folder.TextChanged += delegate { changedOn.Add(Thread.CurrentThread); };
            SetField("scanning", true);
            List<Exception> errors = new List<Exception>();

            RunMessagesUntilItEnds(StartScanThread(errors));

            Assert.Empty(errors);
            Assert.Equal(root + Path.DirectorySeparatorChar, folder.Text);
            Assert.Equal(new[] { Thread.CurrentThread }, changedOn);
        }

        [Fact]
        public void AutoScanSavesWhatItFoundBesideAFolderTheUserCannotRead()
        {
            // An installation registered in the stand-in registry, whose config and bin folders the
            // automatic search looks in; its bin folder holds a folder the user cannot read.
            string ini = CopyStandin730(Path.Combine(root, "scada"));
            string locked = Path.Combine(root, "scada", "bin", "locked");
            Directory.CreateDirectory(locked);
            // Mode 000 shuts out any user bound by file permissions, which is why AutoScan runs
            // under WithoutRootRights.
            Process.Start("chmod", "000 \"" + locked + "\"").WaitForExit();
            // The key is named after the unique root folder, so the install it registers cannot
            // meet another run's.
            string key = @"SOFTWARE\Torleren\SCADA Installs\" + Path.GetFileName(root);
            using (RegistryKey version = Registry.LocalMachine.CreateSubKey(key + @"\7.30"))
                version.SetValue("DefaultINIPath", ini);
            ScadaProductArray products = ProductManager.Instance.Products;
            // The shared list is swapped for an empty one so that whatever is found was saved by
            // AutoScan. The original list is put back in finally.
            ProductManager.Instance.Products = new ScadaProductArray();
            try
            {
                BackgroundWorkerEx worker = new BackgroundWorkerEx();
                worker.WorkerReportsProgress = true;

                WithoutRootRights.Run(() => scanner.AutoScan(worker));

                Assert.Contains(ProductManager.Instance.Products.Cast<ScadaProduct>(), p => p.INIPath == ini);
            }
            finally
            {
                ProductManager.Instance.Products = products;
                Registry.LocalMachine.DeleteSubKeyTree(key);
                // The registry key and the folder's permissions are restored so that Dispose can
                // delete root.
                Process.Start("chmod", "755 \"" + locked + "\"").WaitForExit();
            }
        }
    }
}
