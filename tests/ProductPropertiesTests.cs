using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// The tests run as root, whom file permissions do not stop. Run runs an action on this thread
    /// without the capabilities that override them (CAP_DAC_OVERRIDE, CAP_DAC_READ_SEARCH), as a
    /// user they do stop.
    /// </summary>
    internal static class WithoutRootRights
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int capget(int[] header, int[] data);

        [DllImport("libc", SetLastError = true)]
        private static extern int capset(int[] header, int[] data);

        public static void Run(Action action)
        {
            // _LINUX_CAPABILITY_VERSION_3, and 0 for the calling thread.
            int[] header = { 0x20080522, 0 };
            int[] data = new int[6];
            Assert.Equal(0, capget(header, data));
            int effective = data[0];
            data[0] &= ~6;
            Assert.Equal(0, capset(header, data));
            try
            {
                action();
            }
            finally
            {
                data[0] = effective;
                capset(header, data);
            }
        }
    }

    public class ProductPropertiesTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "props" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Process.Start("chmod", "755 \"" + Path.Combine(root, "windows") + "\"").WaitForExit();
            Directory.Delete(root, true);
        }

        [Fact]
        public void MoveToBINThatFailsKeepsBothINIs()
        {
            // The product's INI in a Windows folder the user cannot write to, and an INI in BIN.
            string scada = Path.Combine(root, "scada");
            string ini = Path.Combine(root, "windows", "torleren.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            File.Move(ScannerTests.CopyStandin730(scada), ini);
            string binIni = Path.Combine(scada, "bin", "torleren.ini");
            File.WriteAllText(binIni, "[CtEdit]\r\n");
            Process.Start("chmod", "555 \"" + Path.GetDirectoryName(ini) + "\"").WaitForExit();
            ScadaProduct product = new ScadaProduct(ini);

            // Each message box is answered OK: the overwrite question, then what it reports.
            List<string> messages = new List<string>();
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is FrmMessageBox && form.Visible)
                    {
                        messages.Add(form.Controls.Find("lblMessage", true)[0].Text);
                        form.DialogResult = DialogResult.OK;
                        break;
                    }
                }
            };
            answer.Start();
            using (FrmProductProperties properties = new FrmProductProperties(product))
            {
                properties.Show();
                WithoutRootRights.Run(() => typeof(FrmProductProperties).GetMethod("btnMoveINIToBIN_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(properties, new object[] { null, EventArgs.Empty }));
            }
            answer.Dispose();

            Assert.Equal("[CtEdit]\r\n", File.ReadAllText(binIni));
            Assert.True(File.Exists(ini));
            Assert.Equal(ini, product.INIPath);
            Assert.Equal("Your INI file has not been moved.", messages[messages.Count - 1]);
        }
    }
}
