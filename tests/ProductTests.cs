/*
 * Each test gets a fresh install laid out in a unique temp root. The constructor runs the layout
 * program into that root and points CommonProgramFiles at its commonfiles folder; Dispose puts the
 * variable back and deletes the root. Product builds a ScadaProduct from a folder's INI and the
 * matching stored program files folder. Work wraps a progress-reporting worker the way the tests
 * hand it to MakeActive and CaptureCommonFiles. The make-active tests check only what the stub
 * programs appended to the EM_STUB_LOG file during the call. Each test that changes a user setting
 * restores it in a finally block.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// Make active and capture of a version, on a stand-in installation of 7.30 (active) and 8.00
    /// laid out in a temp folder by stubs/standin/layout, with its own live and stored program files.
    /// </summary>
    public class ProductTests : IDisposable
    {
        private const string LiveVariable = "CommonProgramFiles";
        private readonly string root = Path.Combine(Path.GetTempPath(), "product" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The field initialiser runs before the constructor body changes the variable, so this
        /// holds the value from before the test. If the variable was unset it is null, and
        /// Dispose's SetEnvironmentVariable with null removes it again.
        /// </summary>
        private readonly string liveBefore = Environment.GetEnvironmentVariable(LiveVariable);

        public ProductTests()
        {
            // tests/bin/Debug/net48 -> stubs/standin/layout
            string layout = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProductTests).Assembly.Location),
                                                          "../../../../stubs/standin/layout"));
            // The layout program is started directly rather than through the shell. The root is
            // quoted so that a temp path with spaces stays one argument. A nonzero exit code fails
            // the test before anything relies on the layout.
            Process process = Process.Start(new ProcessStartInfo(layout, "\"" + root + "\"") { UseShellExecute = false });
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            // The variable is redirected only after the layout succeeded, so a failed layout
            // leaves it untouched.
            Environment.SetEnvironmentVariable(LiveVariable, Path.Combine(root, "commonfiles"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(LiveVariable, liveBefore);
            Directory.Delete(root, true);
        }

        /// <summary>
        /// The INI is root/&lt;folder&gt;/config/torleren.ini, and the stored set is named from the
        /// version's first four characters. For "8.00.2345.000" that gives
        /// root/storedprogramfiles/8.00_(8.00.2345.000).
        /// </summary>
        private ScadaProduct Product(string folder, string version)
        {
            return new ScadaProduct(Path.Combine(root, folder, "config", "torleren.ini"),
                                    Path.Combine(root, "storedprogramfiles", version.Substring(0, 4) + "_(" + version + ")"));
        }

        /// <summary>
        /// A stand-in program (stubs/programs/product), which writes its name and arguments to the log.
        /// </summary>
        private static string StandInProgram(string name)
        {
            // Like the layout program, this is found four folders up from the test assembly's
            // folder.
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProductTests).Assembly.Location),
                                                 "../../../../stubs/programs/product", name));
        }

        /// <summary>
        /// The worker is packed into the DoWorkEventArgs argument as the first element of an object
        /// array, with progress reporting switched on.
        /// </summary>
        private static DoWorkEventArgs Work()
        {
            BackgroundWorkerEx worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            return new DoWorkEventArgs(new object[] { worker });
        }

        [Fact]
        public void MakeActiveSwapsInTheStoredSetAndRegistersIt()
        {
            ScadaProduct v800 = Product("v800", "8.00.2345.000");
            Assert.False(v800.IsVersionActive);
            // MODNET.dll is removed from the 8.00 bin folder so that the later assertion shows
            // MakeActive brought it back.
            File.Delete(Path.Combine(v800.BinPath, "MODNET.dll"));
            string log = Environment.GetEnvironmentVariable("EM_STUB_LOG");
            // The log's current length, or 0 when the log does not exist yet, marks where this
            // test's entries begin; only the text after it is checked.
            long logLength = File.Exists(log) ? new FileInfo(log).Length : 0;

            DoWorkEventArgs e = Work();
            // Both settings are saved, forced on for the call and restored in finally, so a
            // failing MakeActive does not leave them changed for other tests.
            bool unregisterBefore = Settings.Default.UnregisterDLLs, bacNetBefore = Settings.Default.RegisterBacNet;
            Settings.Default.UnregisterDLLs = true;
            Settings.Default.RegisterBacNet = true;
            try
            {
                v800.MakeActive(null, e);
            }
            finally
            {
                Settings.Default.UnregisterDLLs = unregisterBefore;
                Settings.Default.RegisterBacNet = bacNetBefore;
            }

            // The test counts a null Result with Cancel unset as a successful run.
            Assert.Null(e.Result);
            Assert.False(e.Cancel);
            Assert.Equal("8.00.2345.000", CodeUtilities.GetFileVersionString(Path.Combine(v800.CommonFilesLiveFolder, "CiDebugHelp.dll")));
            Assert.True(File.Exists(Path.Combine(v800.BinPath, "MODNET.dll")));
            // SetInstalledStatus is called before IsVersionActive is read, because the property
            // was false when the product was built. A freshly built 7.30 product must then report
            // that it is not active.
            v800.SetInstalledStatus();
            Assert.True(v800.IsVersionActive);
            Assert.False(Product("v730", "7.30.1234.000").IsVersionActive);
            string logged = File.ReadAllText(log).Substring((int)logLength);
            // The 7.30 file is unregistered before it is replaced, then the 8.00 one registered.
            string live = Path.Combine(v800.CommonFilesLiveFolder, "CiDebugHelp.dll");
            // Unregistering the live CiDebugHelp.dll must come before registering it. The search
            // for "regsvr32 /s " + live cannot match the unregister line, whose /s is followed by
            // /u. A missing unregister line would give IndexOf -1 and pass this check, so the next
            // line demands that it is there.
            Assert.True(logged.IndexOf("regsvr32 /s /u " + live) < logged.IndexOf("regsvr32 /s " + live));
            Assert.Contains("regsvr32 /s /u " + live, logged);
            // RegisterBacNet was forced on, so the BACnet driver in the 8.00 bin folder must be
            // registered as well.
            Assert.Contains("regsvr32 /s " + Path.Combine(v800.BinPath, "CiBACnetDrv.dll"), logged);
        }

        [Fact]
        public void MakeActiveHasOutOfProcessServersRegisterThemselves()
        {
            ScadaProduct v800 = Product("v800", "8.00.2345.000");
            // ItemList.exe, one of the product's out-of-process COM servers, in both sets.
            File.Copy(StandInProgram("ciusafe.exe"), Path.Combine(v800.CommonFilesLiveFolder, "ItemList.exe"));
            File.Copy(StandInProgram("ciusafe.exe"), Path.Combine(v800.CommonFilesStorageFolder, "ItemList.exe"));
            string log = Environment.GetEnvironmentVariable("EM_STUB_LOG");
            long logLength = File.Exists(log) ? new FileInfo(log).Length : 0;

            bool unregisterBefore = Settings.Default.UnregisterDLLs;
            Settings.Default.UnregisterDLLs = true;
            try
            {
                v800.MakeActive(null, Work());
            }
            finally
            {
                Settings.Default.UnregisterDLLs = unregisterBefore;
            }

            string logged = File.ReadAllText(log).Substring((int)logLength);
            Assert.Contains("ItemList.exe /unregserver", logged);
            Assert.Contains("ItemList.exe /regserver", logged);
        }

        [Fact]
        public void ComputerSetupEditorGetsAnINIPathWithSpacesAsOneArgument()
        {
            // The space in the folder name tests how the INI path is put on the command line. The
            // site borrows the 7.30 stored set.
            string ini = Path.Combine(root, "site a", "config", "torleren.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            File.Copy(Path.Combine(root, "v730", "config", "torleren.ini"), ini);
            ScadaProduct site = new ScadaProduct(ini, Product("v730", "7.30.1234.000").CommonFilesStorageFolder);
            // The editor writes each of its arguments on a line of its own.
            string arguments = Path.Combine(root, "arguments.txt");
            // The editor here is a shell script. It writes to a .new file and then renames it, so
            // the polled file appears only once it is complete and is never read half written.
            File.WriteAllText(Path.Combine(site.BinPath, "computersetupeditor.exe"),
                              "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"" + arguments + ".new\" && mv \"" + arguments + ".new\" \"" + arguments + "\"\n");

            site.StartCSE();

            // The loop polls up to 100 times at 50 ms, about five seconds, because the editor may
            // still be running when StartCSE returns.
            for (int i = 0; i < 100 && !File.Exists(arguments); i++)
            {
                Thread.Sleep(50);
            }
            // A single line shows the path, space included, arrived as one argument joined
            // straight onto -i.
            Assert.Equal("-i" + ini + "\n", File.ReadAllText(arguments));
        }

        [Fact]
        public void AGBATaskWhoseConfigurationWillNotClosePutsTheUsersSettingsBack()
        {
            ScadaProduct v800 = Product("v800", "8.00.2345.000");
            // A configuration program that stays open when asked to close.
            string ctedit = Path.Combine(root, "ctedit32.exe");
            // Copying /bin/sleep under the configuration program's name gives a process called
            // ctedit32.exe that runs for 60 seconds.
            File.Copy("/bin/sleep", ctedit);
            Process configuration = Process.Start(new ProcessStartInfo(ctedit, "60") { UseShellExecute = false });
            // The three settings are saved and set to known values. They are restored in finally,
            // where the sleeping process is also killed.
            bool gba = Settings.Default.RegisterGBA, runtime = Settings.Default.StartRuntime, config = Settings.Default.StartConfig;
            Settings.Default.RegisterGBA = false;
            Settings.Default.StartRuntime = true;
            Settings.Default.StartConfig = true;
            // The user agrees to swap, then cancels the wait for the configuration to close.
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer())
            {
                user.Interval = 200;
                user.Tick += delegate
                {
                    // The open forms are copied to an array first, because a click can close a
                    // form and change Application.OpenForms during the loop. Message boxes get
                    // their accept button clicked, and progress boxes their Cancel button.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form is FrmMessageBox)
                            ((Button)form.AcceptButton).PerformClick();
                        else if (form is FrmProgressBox)
                            ((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick();
                    }
                };
                user.Start();
                try
                {
                    // Cancelling the wait must make PrepareForUse report TR_FAILED. The three
                    // settings must then read false, true, true, the same values set above.
                    Assert.Equal(TaskResult.TR_FAILED, new GBATask("Pack project(s)", v800).PrepareForUse(null, null));
                    Assert.Equal(new[] { false, true, true },
                                 new[] { Settings.Default.RegisterGBA, Settings.Default.StartRuntime, Settings.Default.StartConfig });
                }
                finally
                {
                    user.Stop();
                    Settings.Default.RegisterGBA = gba;
                    Settings.Default.StartRuntime = runtime;
                    Settings.Default.StartConfig = config;
                    configuration.Kill();
                    configuration.Dispose();
                }
            }
        }

        [Fact]
        public void CaptureStoresTheLiveFilesTheBinFolderAndTheINI()
        {
            ScadaProduct v730 = Product("v730", "7.30.1234.000");
            Assert.True(v730.IsVersionActive);
            // One new file in the live set and one in bin, neither yet in the stored set, show
            // what a capture copies.
            File.WriteAllText(Path.Combine(v730.CommonFilesLiveFolder, "Hotfix.dll"), "");
            File.WriteAllText(Path.Combine(v730.BinPath, "Hotfix.exe"), "");

            v730.CaptureCommonFiles(null, Work());

            string stored = v730.CommonFilesStorageFolder;
            Assert.True(File.Exists(Path.Combine(stored, "Hotfix.dll")));
            // Bin files are stored in an EM_BIN subfolder of the stored set. The INI is copied
            // beside itself with "_" and the version appended, here torleren.ini_7.30.1234.000.
            Assert.True(File.Exists(Path.Combine(stored, "EM_BIN", "Hotfix.exe")));
            Assert.True(File.Exists(v730.INIPath + "_7.30.1234.000"));
        }
    }

    /// <summary>
    /// Version and INI labels, saved by ProductManager and read back by the next start's.
    /// </summary>
    public class ProductLabelTests
    {
        [Fact]
        public void LabelsAreKeptForTheNextStart()
        {
            ScadaProduct product = new ScadaProduct();
            product.Version = "9.99.0001.000";
            // A unique folder name keeps this INI label from meeting one saved by another run.
            product.INIPath = Path.Combine(Path.GetTempPath(), "Site" + Guid.NewGuid().ToString("N"), "config", "Torleren.ini");
            product.ApplyVersionLabel("Release");
            product.ApplyINILabel("Site 101");
            try
            {
                // ProductManager is built through its non-public constructor as a fresh instance,
                // playing the next start. Its labels can only come from what ApplyVersionLabel and
                // ApplyINILabel saved.
                ProductManager nextStart = (ProductManager)Activator.CreateInstance(typeof(ProductManager), true);
                Assert.Equal("Release", nextStart.LookupVersionProductLabel("9.99.0001.000"));
                // INI paths match whatever their case.
                Assert.Equal("Site 101", nextStart.LookupINIProductLabel(product.INIPath.ToUpper()));
            }
            finally
            {
                // Applying an empty label clears each saved one. The fresh instance after the
                // block confirms this for the version, whose lookup then gives an empty string.
                product.ApplyVersionLabel("");
                product.ApplyINILabel("");
            }
            Assert.Equal("", ((ProductManager)Activator.CreateInstance(typeof(ProductManager), true)).LookupVersionProductLabel("9.99.0001.000"));
        }
    }
}
