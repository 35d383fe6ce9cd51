/*
 * Exports saved product sets into one ECF archive file. On load, each subfolder of the product
 * manager's base storage folder becomes a checked list entry showing its product name and size,
 * and the folder paths are kept in the same order. When the operation button is clicked, the
 * lowest and highest versions among the checked sets give a default file name. The user then
 * confirms a save location, and the export runs inside a progress dialog. The outcome comes back
 * through a shared error-message field, which decides between the success prompt and an error
 * message.
 */
namespace Torleren.EnvironmentManager
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;

    public class FrmCommonFilesExport : FrmListOperation
    {
        /// <summary>
        /// Full paths of the set folders, in the same order as the list items, so a checked index
        /// from itemListBox picks its folder here.
        /// </summary>
        private string[] setFolders;
        private IContainer components;
        private LinkLabel lblLearnMore;

        // these vars must be initialised to "" to prevent them from being set to null
        private string exportFilePath = "";
        private string exportErrorMsg = "";
        private string lowestVersion = "";
        private string highestVersion = "";

        public FrmCommonFilesExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a drop shadow to the window parameters Windows Forms uses when it creates this
        /// form's handle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                UserInterface.AddDropShadow(ref cp);
                return cp;
            }
        }

        protected override void EnumerateListItems()
        {
            // If the storage folder is missing, the list stays empty and setFolders is not
            // assigned.
            if (Directory.Exists(ProductManager.Instance.BaseStorageFolder))
            {
                setFolders = Directory.GetDirectories(ProductManager.Instance.BaseStorageFolder);
                string productName;
                foreach (string folder in setFolders)
                {
                    // convert the file path back into the product name and version
                    productName = ScadaProduct.GetProductNameFromSetFolderName(Path.GetFileName(folder));
                    // Each entry is added already checked, one per folder and in folder order,
                    // which keeps list indices aligned with setFolders.
                    itemListBox.Items.Add(String.Format("{0} - ({1})", productName, CodeUtilities.MakeFriendlySize(CodeUtilities.GetDirectorySizeInBytes(folder, true))), true);
                }
            }
        }

        protected override void btnOperation_Click(object sender, EventArgs e)
        {
            // The default path must be computed first: it is passed by reference to the save
            // dialog as the starting file name, and the user's choice replaces it.
            CalculateDefaultExportFilePath();

            DialogResult result = UserInterface.SaveToFile("Choose export location", 
                                                "ECF Archive (*.ecf)|*.ecf",
                                                ref exportFilePath);
            if (result == DialogResult.OK)
            {
                // ShowDialog blocks until the progress box is closed, so exportErrorMsg is read
                // below only after ExportCommonFiles has set it.
                using (FrmProgressBox dlg = new FrmProgressBox(new DoWorkEventHandler(ExportCommonFiles), "Exporting program files", 
                                                                         "Please wait", ProgressBarStyle.Continuous, 1.2))
                {
                    dlg.ShowDialog();
                }

                // An empty error message is taken as success; ExportCommonFiles clears it and fills
                // it only when the export throws or is cancelled.
                if (exportErrorMsg.Length == 0)
                {
                    OperationCompleted = true;

                    DialogResult viewExport = UserInterface.AskQuestion("Export complete", String.Format("Exported {0} set(s) to:\r\n{1}." +
                                 "\r\n\r\nYou can import saved sets from this file in this and future versions of Environment Manager." +
                                 "\r\n\r\nView this file now?",
                                itemListBox.CheckedItems.Count, exportFilePath), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

                    if (viewExport == System.Windows.Forms.DialogResult.Yes)
                    {
                        CodeUtilities.ShowInExplorer(exportFilePath);
                    }

                    CloseOperationDialog();
                }
                else
                {
                    // On failure OperationCompleted is not set and the form stays open, so the
                    // user can change the selection and try again.
                    UserInterface.ShowMessage("Export failed", "Error during export: " + exportErrorMsg, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Goes through all the selected product folders, and looks for the highest and lowest versions, enabling
        /// a default file name for the export file.
        /// </summary>
        private void CalculateDefaultExportFilePath()
        {
            string productVersion;
            string versionMin = "";
            string versionMax = "";
            foreach (int index in itemListBox.CheckedIndices)
            {
                productVersion = ScadaProduct.GetProductVersionFromSetFolderName(setFolders[index]);
                // The first checked set seeds both bounds and later ones widen them; with 7.2 and
                // 7.10 checked, Version ranks 10 above 2, so the minimum is 7.2 and the maximum
                // 7.10. A version string with a single part, such as 7, makes the Version
                // constructor throw.
                if (versionMin.Length == 0)
                {
                    versionMin = productVersion;
                    versionMax = productVersion;
                }
                else
                {
                    // Versions are compared numerically, part by part.
                    if (new Version(productVersion).CompareTo(new Version(versionMin)) < 0)
                    {
                        versionMin = productVersion;
                    }
                    if (new Version(productVersion).CompareTo(new Version(versionMax)) > 0)
                    {
                        versionMax = productVersion;
                    }
                }
            }

            lowestVersion = ScadaProduct.ShortenVersion(versionMin);
            highestVersion = ScadaProduct.ShortenVersion(versionMax);

            // The default file goes in the user's documents folder, named from the shortened
            // lowest and highest versions, which are also handed to the archive on export.
            exportFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), 
                                                  String.Format("Scada_Common_Files_{0}-{1}.ecf", lowestVersion, highestVersion));
        }

        private void FrmCommonFilesExport_Load(object sender, EventArgs e)
        {
            // Set the font used by controls
            Font = new System.Drawing.Font("Tahoma", 8.25F);

            EnumerateListItems();
            UpdateStartBtn();
        }

        private void ExportCommonFiles(object sender, DoWorkEventArgs e)
        {
            // The first element of the argument array is the worker running this export; it is
            // handed to the archive.
            object[] args = (object[])e.Argument;

            BackgroundWorkerEx thread = (BackgroundWorkerEx)args[0];
            int numItems = itemListBox.CheckedItems.Count;
            string[] paths = new string[numItems];

            ECFArchive ecfArchive = new ECFArchive(thread);
            // Cleared before each attempt so a message left by an earlier failed export cannot
            // mark this one as failed.
            exportErrorMsg = "";

            int itemIndex = 0;
            // Copies the checked folders in checked-index order into an array sized from
            // CheckedItems, which holds as many entries as CheckedIndices.
            foreach (int index in itemListBox.CheckedIndices)
            {
                paths[itemIndex] = setFolders[index];
                itemIndex++;
            }

            try
            {
                // Export returns false when cancelled, after deleting the partial archive.
                if (!ecfArchive.Export(exportFilePath, paths, lowestVersion, highestVersion))
                {
                    exportErrorMsg = "The export was cancelled.";
                }
            }
            catch (Exception ex)
            {
                // Every exception becomes a message here, so failures reach btnOperation_Click
                // through exportErrorMsg rather than leaving the handler.
                exportErrorMsg = ex.Message;
            }
        }

        private void lblLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic on common files, owned by this form.
            UserInterface.ShowHelp(this, @"common_files.htm");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose; the base form is
            // disposed in both cases.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCommonFilesExport));
            this.lblLearnMore = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // itemListBox
            // 
            this.itemListBox.AccessibleDescription = null;
            this.itemListBox.AccessibleName = null;
            resources.ApplyResources(this.itemListBox, "itemListBox");
            this.itemListBox.BackgroundImage = null;
            this.itemListBox.Font = null;
            // 
            // btnOperation
            // 
            this.btnOperation.AccessibleDescription = null;
            this.btnOperation.AccessibleName = null;
            resources.ApplyResources(this.btnOperation, "btnOperation");
            this.btnOperation.BackgroundImage = null;
            this.btnOperation.Font = null;
            // 
            // lblSelectItems
            // 
            this.lblSelectItems.AccessibleDescription = null;
            this.lblSelectItems.AccessibleName = null;
            resources.ApplyResources(this.lblSelectItems, "lblSelectItems");
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.AccessibleDescription = null;
            this.btnDeselectAll.AccessibleName = null;
            resources.ApplyResources(this.btnDeselectAll, "btnDeselectAll");
            this.btnDeselectAll.BackgroundImage = null;
            this.btnDeselectAll.Font = null;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AccessibleDescription = null;
            this.btnSelectAll.AccessibleName = null;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.BackgroundImage = null;
            this.btnSelectAll.Font = null;
            // 
            // lblLearnMore
            // 
            this.lblLearnMore.AccessibleDescription = null;
            this.lblLearnMore.AccessibleName = null;
            resources.ApplyResources(this.lblLearnMore, "lblLearnMore");
            this.lblLearnMore.Font = null;
            this.lblLearnMore.Name = "lblLearnMore";
            this.lblLearnMore.TabStop = true;
            this.lblLearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLearnMore_LinkClicked);
            // 
            // FrmCommonFilesExport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblLearnMore);
            this.Name = "FrmCommonFilesExport";
            this.Load += new System.EventHandler(this.FrmCommonFilesExport_Load);
            this.Controls.SetChildIndex(this.btnDeselectAll, 0);
            this.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.Controls.SetChildIndex(this.itemListBox, 0);
            this.Controls.SetChildIndex(this.lblSelectItems, 0);
            this.Controls.SetChildIndex(this.btnOperation, 0);
            this.Controls.SetChildIndex(this.lblLearnMore, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
