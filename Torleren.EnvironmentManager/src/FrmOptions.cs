/*
 * Shows the stored settings in a modal options dialog, lets the user edit them, and writes them
 * back only when OK is pressed. On Load, ShowSettings copies every setting into its control and
 * then applies the enable rules. On OK, UpdateSettings copies the controls back before Save
 * persists them, while Cancel closes with the settings object untouched. The language choice is
 * shown as a localized name but stored as a short code or "Auto", using a two-way table for the
 * conversion. Two folder buttons share one folder browser to fill the path text boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Torleren.EnvironmentManager.Properties;
using Environment = System.Environment;

namespace Torleren.EnvironmentManager
{
    public partial class FrmOptions : Form
    {
        /// <summary>
        /// Shares the one instance with Settings.Default; only OK copies the controls into it.
        /// </summary>
        private Settings settings;
        /// <summary>
        /// Maps language codes to localized display names; ShowSettings looks up by code and
        /// UpdateSettings looks up by name, so each name must be unique.
        /// </summary>
        private BidirHashtable<string, string> languageSymbols;

        public FrmOptions()
        {
            InitializeComponent();
            this.settings = Settings.Default;

            this.languageSymbols = new BidirHashtable<string, string>();

            this.languageSymbols.Add("en", Program.GetLocalisedString("English"));
            this.languageSymbols.Add("de", Program.GetLocalisedString("German"));
            this.languageSymbols.Add("fr", Program.GetLocalisedString("French"));
            // The combo lists the localized names, and "(Auto)" is added last; UpdateSettings
            // recognizes that entry because its text contains "Auto".
            foreach (string languageName in this.languageSymbols.Values)
                this.comboLanguage.Items.Add(languageName);
            this.comboLanguage.Items.Add("(Auto)");

            // When the flag is false, these two checkboxes are hidden and disabled, but
            // ShowSettings and UpdateSettings still load and save their values, so the stored
            // settings pass through unchanged.
            checkListGlobalStore.Enabled = Program.bAllow216Features;
            checkListGlobalStore.Visible = Program.bAllow216Features;
            checkMinorVersionSupport.Enabled = Program.bAllow216Features;
            checkMinorVersionSupport.Visible = Program.bAllow216Features;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Gets the base window parameters and passes them by reference to the drop-shadow
                // helper before returning them for window creation.
                CreateParams cp = base.CreateParams;
                UserInterface.AddDropShadow(ref cp);
                return cp;
            }
        }

	    private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied into settings here, so edits made in the controls are discarded.
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Must run before Save, otherwise the values persisted would be the ones that were
            // loaded, not the user's edits.
            this.UpdateSettings();

            this.settings.Save();

            this.Close();
        }

        private void FrmOptions_Load(object sender, EventArgs e)
        {
            this.ShowSettings();
        }

        private void ShowSettings()
        {
            // Both radio buttons derive from one boolean, so exactly one of them is checked.
            this.radioWinPosNormal.Checked = settings.ConfigWinPosNormal;
            this.radioWinPosWide.Checked = !settings.ConfigWinPosNormal;

            this.checkSetDefaultsOnLaunch.Checked = settings.SetProductDefaults;
            this.checkIncrementalCompileOff.Checked = settings.IncrementalCompileOff;
            this.checkFastUpdatePagesOff.Checked = settings.FastUpdatePagesOff;
            this.checkFastRuntimeDisplayOff.Checked = settings.FastRuntimeDisplayOff;
            this.checkKernelOnMenu.Checked = settings.KernelOnMenu;
            this.checkAlwaysShowKernel.Checked = settings.AlwaysShowKernel;
            this.checkShowSystemPages.Checked = settings.ShowSystemPages;
            this.checkNoCompileSuccessfulMsg.Checked = settings.NoCompileSuccessfulMsg;
            this.checkAutoWinPos.Checked = settings.AutoWinPos;
            this.checkShowSystemProjects.Checked = settings.ShowSystemProjects;
            this.checkWatchMasterDBF.Checked = settings.WatchMasterDBF;
            this.checkDetailedProgress.Checked = settings.ShowDetailedProgress;
            this.checkPersistDiskDrv.Checked = settings.PersistToDiskDrv;
            this.checkUnregisterDLLs.Checked = settings.UnregisterDLLs;
            this.checkRegisterOPC.Checked = settings.RegisterOPC;
            this.checkRegisterGBA.Checked = settings.RegisterGBA;
            this.checkRegisterBacNet.Checked = settings.RegisterBacNet;
            this.checkStartDesign.Checked = settings.StartConfig;
            this.checkStartRuntime.Checked = settings.StartRuntime;
            this.checkScanAtStartup.Checked = settings.ScanAtStartup;
            this.checkMinorVersionSupport.Checked = settings.MinorVersionSupport;
            this.checkListGlobalStore.Checked = settings.ListGlobalStore;

            // Null or empty stored paths simply show as empty text boxes.
            this.textGlobalStorePath.Text = settings.GlobalStorePath;

            this.textBoxCustomFilePath.Text = settings.CustomCopyPath;

            // Display the current language selection
            if (settings.Language == "Auto")
            {
                // The text "Auto" matches no item, but UpdateSettings uses Contains("Auto"), so it
                // still maps back to "Auto"; a code missing from the table leaves the combo text
                // as it was.
                comboLanguage.Text = settings.Language;
            }
            else if(this.languageSymbols.ContainsKey(settings.Language))
            {
                comboLanguage.Text = this.languageSymbols[settings.Language];
            }
            // Setting Checked raises CheckedChanged only when the value changes, so if a stored
            // value equals the control's default the handlers would not run; calling them here
            // always applies the enable rules. Both handlers ignore their arguments, so null is
            // accepted.
            this.checkSetDefaultsOnLaunch_CheckedChanged(null, null);
            this.checkAutoWinPos_CheckedChanged(null, null);
        }

        private void UpdateSettings()
        {
            settings.ConfigWinPosNormal = radioWinPosNormal.Checked;
            settings.SetProductDefaults = checkSetDefaultsOnLaunch.Checked;
            settings.IncrementalCompileOff = checkIncrementalCompileOff.Checked;
            settings.FastUpdatePagesOff = checkFastUpdatePagesOff.Checked;
            settings.FastRuntimeDisplayOff = checkFastRuntimeDisplayOff.Checked;
            settings.KernelOnMenu = checkKernelOnMenu.Checked;
            settings.AlwaysShowKernel = checkAlwaysShowKernel.Checked;
            settings.ShowSystemPages = checkShowSystemPages.Checked;
            settings.NoCompileSuccessfulMsg = checkNoCompileSuccessfulMsg.Checked;
            settings.AutoWinPos = checkAutoWinPos.Checked;
            settings.ShowSystemProjects = checkShowSystemProjects.Checked;
            settings.WatchMasterDBF = checkWatchMasterDBF.Checked;
            settings.ShowDetailedProgress = checkDetailedProgress.Checked;
            settings.PersistToDiskDrv = checkPersistDiskDrv.Checked;
            settings.UnregisterDLLs = checkUnregisterDLLs.Checked;
            settings.RegisterOPC = checkRegisterOPC.Checked;
            settings.RegisterGBA = checkRegisterGBA.Checked;
            settings.RegisterBacNet = checkRegisterBacNet.Checked;
            settings.StartConfig = checkStartDesign.Checked;
            settings.StartRuntime = checkStartRuntime.Checked;
            settings.ScanAtStartup = checkScanAtStartup.Checked;
            settings.MinorVersionSupport = checkMinorVersionSupport.Checked;
            settings.ListGlobalStore = checkListGlobalStore.Checked;
            // Trimming means a path of only spaces is stored as an empty string.
            settings.GlobalStorePath = textGlobalStorePath.Text.Trim();
            settings.CustomCopyPath = textBoxCustomFilePath.Text.Trim();

            // Checked before the name lookup because "(Auto)" is not in the table. If the text
            // matches neither case, settings.Language keeps its previous value.
            if (comboLanguage.Text.Contains("Auto"))
            {
                settings.Language = "Auto";
            }
            else if (this.languageSymbols.ContainsValue(comboLanguage.Text))
            {
                // ReverseLookup turns a display name back into its code, for example the localized
                // "German" becomes "de".
                settings.Language = this.languageSymbols.ReverseLookup(comboLanguage.Text);
            }
        }

        private void lblLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterface.ShowHelp(this, "options.htm");
        }

        private void checkSetDefaultsOnLaunch_CheckedChanged(object sender, EventArgs e)
        {
            // The seven dependent options are usable only while set-defaults is checked; disabling
            // them keeps their Checked state, and UpdateSettings still saves those values.
            this.checkIncrementalCompileOff.Enabled = 
                this.checkFastUpdatePagesOff.Enabled =
                this.checkFastRuntimeDisplayOff.Enabled =
                this.checkKernelOnMenu.Enabled =
                this.checkAlwaysShowKernel.Enabled =
                this.checkShowSystemPages.Enabled =
                this.checkNoCompileSuccessfulMsg.Enabled = checkSetDefaultsOnLaunch.Checked;
        }

        private void checkAutoWinPos_CheckedChanged(object sender, EventArgs e)
        {
            // The window layout choice can be changed only while automatic window positioning is
            // on; the selected radio button is still saved when they are disabled.
            this.radioWinPosNormal.Enabled = this.radioWinPosWide.Enabled = this.checkAutoWinPos.Checked;
        }

        private void checkDetailedProgress_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void textGlobalStorePath_TextChanged(object sender, EventArgs e)
        {
        }

        private void buttonGlobalStorePath_Click(object sender, EventArgs e)
        {
            // The root is reset before each display because the one dialog is shared with
            // buttonCustomCopyPath_Click.
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;

            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // GetFullPath gives the chosen folder in absolute form; if the dialog is
                // cancelled, the text box is left as it was.
                this.textGlobalStorePath.Text = Path.GetFullPath(this.folderBrowserDialog1.SelectedPath);
            }
        }

        private void buttonCustomCopyPath_Click(object sender, EventArgs e)
        {
            // Uses the same dialog instance and root as the global store button; only the target
            // text box differs.
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;

            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxCustomFilePath.Text = Path.GetFullPath(this.folderBrowserDialog1.SelectedPath);
            }
        }

        private void textBoxCustomFilePath_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
