/*
 * Drives the options dialog and the main menu as a user would. It checks that OK saves a setting,
 * Cancel keeps the old one, and the full mini-dump item flips both its check and a per-user
 * registry value. Tests that change settings or the registry put them back in finally blocks.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class OptionsTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers nested controls too, and a missing name throws because the result
            // array is empty.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OkSavesTheOptionTheDialogShows()
        {
            // Every value at its default, as for a new user.
            Settings.Default.Reset();
            try
            {
                using (FrmOptions options = new FrmOptions())
                {
                    // The form is shown so that it is created and loaded, as it would be for a
                    // user.
                    options.Show();
                    CheckBox box = Find<CheckBox>(options, "checkShowSystemProjects");
                    Assert.False(box.Checked);

                    box.Checked = true;
                    Find<Button>(options, "btnOK").PerformClick();
                }

                // Reload drops anything that Save did not write.
                Settings.Default.Reload();
                // A true value here shows that OK wrote the setting to storage, not just to
                // memory.
                Assert.True(Settings.Default.ShowSystemProjects);
            }
            finally
            {
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void CancelKeepsNothingTyped()
        {
            string before = Settings.Default.GlobalStorePath;
            using (FrmOptions options = new FrmOptions())
            {
                options.Show();
                Find<TextBox>(options, "textGlobalStorePath").Text = "/somewhere/else";
                Find<Button>(options, "btnCancel").PerformClick();
            }

            // Cancel leaves the stored path as it was before the dialog opened.
            Assert.Equal(before, Settings.Default.GlobalStorePath);
        }

        [Fact]
        public void FullMiniDumpTogglesItsCheckAndRegistryValue()
        {
            const string keyName = @"SOFTWARE\Torleren\CiDebugHelp\Torleren32";
            RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName);
            // The previous value, or null when the key or value is missing, is kept for the
            // finally block.
            object before = (key == null) ? null : key.GetValue("MiniDumpType");
            try
            {
                ToolStripMenuItem troubleshooting = (ToolStripMenuItem)FrmMain.Instance.MainMenuStrip.Items["troubleshootingToolStripMenuItem"];
                ToolStripMenuItem fullMiniDump = (ToolStripMenuItem)troubleshooting.DropDownItems["fullminidumpToolStripMenuItem"];
                bool wasChecked = fullMiniDump.Checked;

                fullMiniDump.PerformClick();
                Assert.Equal(!wasChecked, fullMiniDump.Checked);
                // Checking writes 3 and unchecking writes 1, so from unchecked, one click gives 3.
                Assert.Equal(wasChecked ? 1 : 3, Registry.CurrentUser.OpenSubKey(keyName).GetValue("MiniDumpType"));

                fullMiniDump.PerformClick();
                Assert.Equal(wasChecked, fullMiniDump.Checked);
                Assert.Equal(wasChecked ? 3 : 1, Registry.CurrentUser.OpenSubKey(keyName).GetValue("MiniDumpType"));
            }
            finally
            {
                if (before != null)
                {
                    Registry.CurrentUser.CreateSubKey(keyName).SetValue("MiniDumpType", before, RegistryValueKind.DWord);
                }
                else
                {
                    // With no earlier key, the one the clicks created is removed, and false avoids
                    // an error if it is absent.
                    Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
                }
            }
        }
    }
}
