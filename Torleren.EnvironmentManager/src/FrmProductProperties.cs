/*
 * Shows the read-only properties of the ScadaProduct given to the constructor, and offers two
 * actions on it. On Load the text boxes are filled from the product, and the move button is shown
 * only when the INI path lies under the Windows directory and the product version is below 7.1.
 * The move handler loops over process checks and user prompts, then moves the INI into BIN as
 * torleren.ini and writes the new path back to the product. The calculate handler runs
 * CalculateDiskConsumption through a modal FrmProgressBox, which stores its total in a field that
 * the handler reads once the dialog returns.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager
{
    public class FrmProductProperties : Form
    {
        #region Designer Members

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null until the constructor creates
        /// it; the null check in Dispose covers a form disposed before that point.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlProduct;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnMoveINIToBIN;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtDiskConsumption;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDiskConsumption;
        private System.Windows.Forms.TextBox txtUserPath;
        private System.Windows.Forms.TextBox txtINIPath;
        private System.Windows.Forms.Label lblUserPath;
        private System.Windows.Forms.Label lblINIPath;
        private System.Windows.Forms.TextBox txtBinPath;
        private System.Windows.Forms.Label lblBinPath;
        private System.Windows.Forms.TextBox txtCopyright;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.LinkLabel linkBestPractice;
        private System.Windows.Forms.Button btnCalculate;
        #endregion Designer Members

        #region Private Members

        /// <summary>
        /// Becomes true only after a successful move and is never reset, so it both ends the move
        /// loop and picks the success message.
        /// </summary>
        private bool moveCompleted = false;
        private ScadaProduct product;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Written by CalculateDiskConsumption and read on the UI thread only after the progress
        /// dialog closes; a cancelled run can leave an earlier or partial value here.
        /// </summary>
        private long diskConsumption;
        #endregion Private Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProductProperties));
            this.tabControlProduct = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.txtUserPath = new System.Windows.Forms.TextBox();
            this.txtINIPath = new System.Windows.Forms.TextBox();
            this.lblUserPath = new System.Windows.Forms.Label();
            this.lblINIPath = new System.Windows.Forms.Label();
            this.txtBinPath = new System.Windows.Forms.TextBox();
            this.lblBinPath = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnMoveINIToBIN = new System.Windows.Forms.Button();
            this.txtCopyright = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.txtDiskConsumption = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDiskConsumption = new System.Windows.Forms.Label();
            this.linkBestPractice = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControlProduct.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControlProduct
            //
            resources.ApplyResources(this.tabControlProduct, "tabControlProduct");
            this.tabControlProduct.Controls.Add(this.tabPageGeneral);
            this.tabControlProduct.Name = "tabControlProduct";
            this.tabControlProduct.SelectedIndex = 0;
            //
            // tabPageGeneral
            //
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Controls.Add(this.txtUserPath);
            this.tabPageGeneral.Controls.Add(this.txtINIPath);
            this.tabPageGeneral.Controls.Add(this.lblUserPath);
            this.tabPageGeneral.Controls.Add(this.lblINIPath);
            this.tabPageGeneral.Controls.Add(this.txtBinPath);
            this.tabPageGeneral.Controls.Add(this.lblBinPath);
            this.tabPageGeneral.Controls.Add(this.btnCalculate);
            this.tabPageGeneral.Controls.Add(this.btnMoveINIToBIN);
            this.tabPageGeneral.Controls.Add(this.txtCopyright);
            this.tabPageGeneral.Controls.Add(this.txtName);
            this.tabPageGeneral.Controls.Add(this.lblCopyright);
            this.tabPageGeneral.Controls.Add(this.txtDiskConsumption);
            this.tabPageGeneral.Controls.Add(this.lblName);
            this.tabPageGeneral.Controls.Add(this.lblDiskConsumption);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            //
            // txtUserPath
            //
            resources.ApplyResources(this.txtUserPath, "txtUserPath");
            this.txtUserPath.BackColor = System.Drawing.Color.White;
            this.txtUserPath.Name = "txtUserPath";
            this.txtUserPath.ReadOnly = true;
            //
            // txtINIPath
            //
            resources.ApplyResources(this.txtINIPath, "txtINIPath");
            this.txtINIPath.BackColor = System.Drawing.Color.White;
            this.txtINIPath.Name = "txtINIPath";
            this.txtINIPath.ReadOnly = true;
            //
            // lblUserPath
            //
            resources.ApplyResources(this.lblUserPath, "lblUserPath");
            this.lblUserPath.Name = "lblUserPath";
            //
            // lblINIPath
            //
            resources.ApplyResources(this.lblINIPath, "lblINIPath");
            this.lblINIPath.Name = "lblINIPath";
            //
            // txtBinPath
            //
            resources.ApplyResources(this.txtBinPath, "txtBinPath");
            this.txtBinPath.BackColor = System.Drawing.Color.White;
            this.txtBinPath.Name = "txtBinPath";
            this.txtBinPath.ReadOnly = true;
            //
            // lblBinPath
            //
            resources.ApplyResources(this.lblBinPath, "lblBinPath");
            this.lblBinPath.Name = "lblBinPath";
            //
            // btnCalculate
            //
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            //
            // btnMoveINIToBIN
            //
            resources.ApplyResources(this.btnMoveINIToBIN, "btnMoveINIToBIN");
            this.btnMoveINIToBIN.Name = "btnMoveINIToBIN";
            this.btnMoveINIToBIN.UseVisualStyleBackColor = true;
            this.btnMoveINIToBIN.Click += new System.EventHandler(this.btnMoveINIToBIN_Click);
            //
            // txtCopyright
            //
            resources.ApplyResources(this.txtCopyright, "txtCopyright");
            this.txtCopyright.BackColor = System.Drawing.Color.White;
            this.txtCopyright.Name = "txtCopyright";
            this.txtCopyright.ReadOnly = true;
            //
            // txtName
            //
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            //
            // lblCopyright
            //
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            //
            // txtDiskConsumption
            //
            resources.ApplyResources(this.txtDiskConsumption, "txtDiskConsumption");
            this.txtDiskConsumption.BackColor = System.Drawing.Color.White;
            this.txtDiskConsumption.Name = "txtDiskConsumption";
            this.txtDiskConsumption.ReadOnly = true;
            //
            // lblName
            //
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            //
            // lblDiskConsumption
            //
            resources.ApplyResources(this.lblDiskConsumption, "lblDiskConsumption");
            this.lblDiskConsumption.Name = "lblDiskConsumption";
            //
            // linkBestPractice
            //
            resources.ApplyResources(this.linkBestPractice, "linkBestPractice");
            this.linkBestPractice.Name = "linkBestPractice";
            this.linkBestPractice.TabStop = true;
            this.linkBestPractice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBestPractice_LinkClicked);
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // FrmProductProperties
            //
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.linkBestPractice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControlProduct);
            this.Name = "FrmProductProperties";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.FrmProductProperties_Load);
            this.tabControlProduct.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
        #region Constructors

        /// <summary>
        /// The product must not be null, because Load dereferences it with no check.
        /// </summary>
        public FrmProductProperties(ScadaProduct product)
        {
            // Required for Windows Form Designer support.
            InitializeComponent();

            this.product = product;

            // Created after InitializeComponent and used as the tooltip's container, so Dispose
            // also frees the tooltip.
            components = new System.ComponentModel.Container();
            toolTip = new System.Windows.Forms.ToolTip(components);
            // Only the move button gets a tooltip; the text hard-codes the same version limit that
            // Load tests.
            toolTip.SetToolTip(btnMoveINIToBIN, "For v7.00 and below, to make managing multiple SCADA installations\neasier, it is recommended you store your INI file in the BIN directory.");
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.ToolTipTitle = "Tip";
            toolTip.IsBalloon = true;
            // The value is in milliseconds, so the balloon stays for 10 seconds.
            toolTip.AutoPopDelay = 10000;
            toolTip.Active = true;
        }

        #endregion Constructors

        #region Override Properties

        /// <summary>
        /// Override to add shadow effect
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // WinForms reads this when the window handle is created; AddDropShadow edits this
                // copy by reference before it is returned.
                CreateParams cp = base.CreateParams;
                UserInterface.AddDropShadow(ref cp);
                return cp;
            }
        }
        #endregion Override Properties

        #region Events

        /// <summary>
        /// btnOK is both AcceptButton and CancelButton with DialogResult Cancel, so Enter, Esc and
        /// a click all end here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmProductProperties_Load(object sender, EventArgs e)
        {
            txtName.Text = product.Name;
            txtCopyright.Text = product.Copyright;
            txtBinPath.Text = product.BinPath;
            txtINIPath.Text = product.INIPath;
            txtUserPath.Text = product.UserPath;

            // check for INI stored in the Windows directory
            if (product.INIPath.ToLower().Contains(CodeUtilities.GetWindowsDir().ToLower()) 
                && product.ShortVersionDouble < 7.1f)
            {
                // The test is a case-insensitive substring match on the path, so any INI below the
                // Windows directory counts. Example: version 7.0 with the INI in that directory
                // shows the button, but 7.1 does not.
                btnMoveINIToBIN.Visible = true;
            }
            else
            {
                // With the button hidden, the INI box is set to the same width as the name box.
                txtINIPath.Width = txtName.Width;
            }
        }

        /// <summary>
        /// Calculates the disk consumption of the product's BIN, data and user folders
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">Work arguments. The argument is an array of objects whose
        /// first element should be an object of type BackgroundWorkerEx.</param>
        private void CalculateDiskConsumption(object sender, DoWorkEventArgs e)
        {
            // Get parameters passed to background thread
            object[] args = (object[])e.Argument;
            // args[0] must be the BackgroundWorkerEx, or the cast throws; the same worker is
            // passed to each of the three recursive size calls summed below, including DataPath,
            // which the form never shows.
            BackgroundWorkerEx backgroundWorker = (BackgroundWorkerEx)args[0];

            // The size of the Torleren folder is the sum of BIN, Data, and User Files
            diskConsumption = CodeUtilities.GetDirectorySizeInBytes(product.BinPath, true, backgroundWorker) + 
                CodeUtilities.GetDirectorySizeInBytes(product.DataPath, true, backgroundWorker) +
                CodeUtilities.GetDirectorySizeInBytes(product.UserPath, true, backgroundWorker);
                
        }

        private void btnMoveINIToBIN_Click(object sender, EventArgs e)
        {
            bool  finished = false;
            bool runtimeIgnored = false;
            bool configurationIgnored = false;
            // Saved because product.INIPath is overwritten on success, and the final message
            // compares the original file name.
            string origIniPath = product.INIPath;
            // Each pass is one round of checks; Retry runs another pass, while Abort, Cancel or a
            // failed move set finished.
            while (!finished && !moveCompleted)
            {
                this.Cursor = Cursors.WaitCursor;
                // Polled again on every pass so that Retry sees processes the user has closed
                // since the last prompt.
                bool runtimeActive = product.IsRuntimeActive();
                bool configurationActive = product.IsConfigurationActive();
                this.Cursor = Cursors.Default;

                // Once the user picks Ignore it is remembered, so later passes skip this prompt
                // even if the runtime is still running.
                if (runtimeActive && !runtimeIgnored)
                {
                    DialogResult r = UserInterface.AskQuestion("Scada runtime is active",
                        "Please close the runtime environment to continue.\r\n(torleren32.exe, runtimemanager.exe).",
                        MessageBoxButtons.AbortRetryIgnore, MessageBoxDefaultButton.Button2);
                    if (r == DialogResult.Abort)
                        finished = true;
                    else if (r == DialogResult.Ignore)
                        runtimeIgnored = true;
                }
                // The configuration check runs only once the runtime is closed or ignored.
                if (!runtimeActive || runtimeIgnored)
                {
                    if (configurationActive)
                    {
                        DialogResult r = UserInterface.AskQuestion("Scada configuration is active",
                            "Please close all configuration applications to continue.",
                            MessageBoxButtons.AbortRetryIgnore, MessageBoxDefaultButton.Button2);
                        if (r == DialogResult.Abort)
                            finished = true;
                        else if (r == DialogResult.Ignore)
                            configurationIgnored = true;
                    }
                }
                // if aborted for any reason, do not move file
                if ((!runtimeActive || runtimeIgnored) && !finished)
                {
                    // The move happens only when nothing blocks it, or the user has ignored each
                    // active check.
                    if (!configurationActive || configurationIgnored)
                    {
                        // The target name is fixed, so an INI with any other name is renamed
                        // during the move.
                        string newIni = Path.Combine(product.BinPath, "torleren.ini");

                        // File.Move throws when the destination exists, so the INI is first moved
                        // in beside any existing torleren.ini in BIN, which is deleted only once
                        // that has worked. A move that fails (no rights, file in use) is reported
                        // and leaves both files where they were. Cancel sets finished, so no move
                        // happens.
                        if (File.Exists(newIni))
                            if (UserInterface.AskQuestion("Move INI to BIN directory",
                                "The file '" + newIni + "' already exists.\r\nOverwrite?",
                                MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                                finished = true;
                        if (!finished)
                        {
                            try
                            {
                                File.Move(product.INIPath, newIni + ".new");
                                File.Delete(newIni);
                                File.Move(newIni + ".new", newIni);
                                // Runs only after all three file steps succeed, so on failure
                                // product.INIPath still holds the original path used by the
                                // rollback below.
                                product.INIPath = txtINIPath.Text = newIni;
                                moveCompleted = true;
                            }
                            catch (Exception ex)
                            {
                                // If the first move worked but a later step threw, the temporary
                                // file is moved back to the original path.
                                if (!File.Exists(product.INIPath) && File.Exists(newIni + ".new"))
                                    File.Move(newIni + ".new", product.INIPath);
                                UserInterface.ShowMessage("Move INI to BIN directory", ex.Message, MessageBoxIcon.Error);
                                finished = true;
                            }
                        }
                    }
                }
            }
            if (moveCompleted)
            {
                string message = "Your INI has been moved to this product's BIN directory.";
                // The file names are compared case-insensitively, so a source already named
                // TORLEREN.INI gets no rename note.
                if (Path.GetFileName(origIniPath).ToLower() != "torleren.ini")
                {
                    // Inserts before the final period, e.g. "...BIN directory." becomes "...BIN
                    // directory and renamed to 'torleren.ini'."
                    message = message.Insert(message.Length - 1, " and renamed to 'torleren.ini'");
                }

                UserInterface.ShowMessage("Move results",
                    message, MessageBoxIcon.Information);
                // Hiding the button stops a second move, and the INI box is set to the width of
                // the name box.
                btnMoveINIToBIN.Visible = false;
                txtINIPath.Width = txtName.Width;
            }
            else
                UserInterface.ShowMessage("Move results",
                    "Your INI file has not been moved.", MessageBoxIcon.Information);
        }

        private void linkBestPractice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the best_practice.htm help topic with this form as the owner.
            UserInterface.ShowHelp(this, "best_practice.htm");
        }
        #endregion Events

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // FrmProgressBox runs CalculateDiskConsumption as its work method and shows a marquee
            // bar, because the total size is not known in advance.
            using (FrmProgressBox frmProgress = new FrmProgressBox(CalculateDiskConsumption,
                "Calculating disk consumption...", "Please wait...", 
                ProgressBarStyle.Marquee, 1))
            {
                // mark box as cancellable
                frmProgress.Cancellable = true;

                // ShowDialog blocks until the work ends or is cancelled, so diskConsumption is not
                // read before the work method has finished writing it.
                frmProgress.ShowDialog();
                if (frmProgress.Cancelled)
                {
                    // display cancellation message instead of the size
                    txtDiskConsumption.Text = "Disk consumption calculation was cancelled.";
                }
                else
                {
                    // display disk consumption in friendly format
                    txtDiskConsumption.Text = CodeUtilities.MakeFriendlySize(diskConsumption);
                }
            }
        }
    }
}
