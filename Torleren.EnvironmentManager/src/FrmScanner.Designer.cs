namespace Torleren.EnvironmentManager
{
    partial class FrmScanner
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanner));
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.txtSpecificFolder = new System.Windows.Forms.TextBox();
            this.radioSpecificFolder = new System.Windows.Forms.RadioButton();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.radioAuto = new System.Windows.Forms.RadioButton();
            this.radioLocalHDDs = new System.Windows.Forms.RadioButton();
            this.resultsList = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnINI = new System.Windows.Forms.ColumnHeader();
            this.columnBin = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.lblResults = new System.Windows.Forms.Label();
            this.lblScanProgress = new System.Windows.Forms.Label();
            this.resultsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resultRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupOptions.SuspendLayout();
            this.resultsContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOptions
            // 
            this.groupOptions.AccessibleDescription = null;
            this.groupOptions.AccessibleName = null;
            resources.ApplyResources(this.groupOptions, "groupOptions");
            this.groupOptions.BackgroundImage = null;
            this.groupOptions.Controls.Add(this.txtSpecificFolder);
            this.groupOptions.Controls.Add(this.radioSpecificFolder);
            this.groupOptions.Controls.Add(this.btnBrowse);
            this.groupOptions.Controls.Add(this.radioAuto);
            this.groupOptions.Controls.Add(this.radioLocalHDDs);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.TabStop = false;
            // 
            // txtSpecificFolder
            // 
            this.txtSpecificFolder.AccessibleDescription = null;
            this.txtSpecificFolder.AccessibleName = null;
            resources.ApplyResources(this.txtSpecificFolder, "txtSpecificFolder");
            this.txtSpecificFolder.BackgroundImage = null;
            this.txtSpecificFolder.Name = "txtSpecificFolder";
            this.txtSpecificFolder.TextChanged += new System.EventHandler(this.txtSpecificFolder_TextChanged);
            // 
            // radioSpecificFolder
            // 
            this.radioSpecificFolder.AccessibleDescription = null;
            this.radioSpecificFolder.AccessibleName = null;
            resources.ApplyResources(this.radioSpecificFolder, "radioSpecificFolder");
            this.radioSpecificFolder.BackgroundImage = null;
            this.radioSpecificFolder.Name = "radioSpecificFolder";
            this.radioSpecificFolder.TabStop = true;
            this.radioSpecificFolder.UseVisualStyleBackColor = true;
            this.radioSpecificFolder.CheckedChanged += new System.EventHandler(this.radioSpecificFolder_CheckedChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleDescription = null;
            this.btnBrowse.AccessibleName = null;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackgroundImage = null;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // radioAuto
            // 
            this.radioAuto.AccessibleDescription = null;
            this.radioAuto.AccessibleName = null;
            resources.ApplyResources(this.radioAuto, "radioAuto");
            this.radioAuto.BackgroundImage = null;
            this.radioAuto.Name = "radioAuto";
            this.radioAuto.TabStop = true;
            this.radioAuto.UseVisualStyleBackColor = true;
            this.radioAuto.CheckedChanged += new System.EventHandler(this.radioAuto_CheckedChanged);
            // 
            // radioLocalHDDs
            // 
            this.radioLocalHDDs.AccessibleDescription = null;
            this.radioLocalHDDs.AccessibleName = null;
            resources.ApplyResources(this.radioLocalHDDs, "radioLocalHDDs");
            this.radioLocalHDDs.BackgroundImage = null;
            this.radioLocalHDDs.Name = "radioLocalHDDs";
            this.radioLocalHDDs.TabStop = true;
            this.radioLocalHDDs.UseVisualStyleBackColor = true;
            this.radioLocalHDDs.CheckedChanged += new System.EventHandler(this.radioLocalHDDs_CheckedChanged);
            // 
            // resultsList
            // 
            this.resultsList.AccessibleDescription = null;
            this.resultsList.AccessibleName = null;
            resources.ApplyResources(this.resultsList, "resultsList");
            this.resultsList.BackgroundImage = null;
            this.resultsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnINI,
            this.columnBin});
            this.resultsList.Font = null;
            this.resultsList.ForeColor = System.Drawing.Color.Blue;
            this.resultsList.FullRowSelect = true;
            this.resultsList.GridLines = true;
            this.resultsList.Name = "resultsList";
            this.resultsList.ShowItemToolTips = true;
            this.resultsList.UseCompatibleStateImageBehavior = false;
            this.resultsList.View = System.Windows.Forms.View.Details;
            this.resultsList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resultsList_MouseUp);
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // columnINI
            // 
            resources.ApplyResources(this.columnINI, "columnINI");
            // 
            // columnBin
            // 
            resources.ApplyResources(this.columnBin, "columnBin");
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackgroundImage = null;
            this.btnSave.Font = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnScan
            // 
            this.btnScan.AccessibleDescription = null;
            this.btnScan.AccessibleName = null;
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.BackgroundImage = null;
            this.btnScan.Font = null;
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // txtProgress
            // 
            this.txtProgress.AccessibleDescription = null;
            this.txtProgress.AccessibleName = null;
            resources.ApplyResources(this.txtProgress, "txtProgress");
            this.txtProgress.BackColor = System.Drawing.Color.White;
            this.txtProgress.BackgroundImage = null;
            this.txtProgress.Font = null;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            // 
            // lblResults
            // 
            this.lblResults.AccessibleDescription = null;
            this.lblResults.AccessibleName = null;
            resources.ApplyResources(this.lblResults, "lblResults");
            this.lblResults.Name = "lblResults";
            // 
            // lblScanProgress
            // 
            this.lblScanProgress.AccessibleDescription = null;
            this.lblScanProgress.AccessibleName = null;
            resources.ApplyResources(this.lblScanProgress, "lblScanProgress");
            this.lblScanProgress.Name = "lblScanProgress";
            // 
            // resultsContextMenu
            // 
            this.resultsContextMenu.AccessibleDescription = null;
            this.resultsContextMenu.AccessibleName = null;
            resources.ApplyResources(this.resultsContextMenu, "resultsContextMenu");
            this.resultsContextMenu.BackgroundImage = null;
            this.resultsContextMenu.Font = null;
            this.resultsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resultRemoveMenuItem});
            this.resultsContextMenu.Name = "resultsContextMenu";
            this.resultsContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.resultsContextMenu_ItemClicked);
            // 
            // resultRemoveMenuItem
            // 
            this.resultRemoveMenuItem.AccessibleDescription = null;
            this.resultRemoveMenuItem.AccessibleName = null;
            resources.ApplyResources(this.resultRemoveMenuItem, "resultRemoveMenuItem");
            this.resultRemoveMenuItem.BackgroundImage = null;
            this.resultRemoveMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.no;
            this.resultRemoveMenuItem.Name = "resultRemoveMenuItem";
            this.resultRemoveMenuItem.ShortcutKeyDisplayString = null;
            // 
            // FrmScanner
            // 
            this.AcceptButton = this.btnScan;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblScanProgress);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.resultsList);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupOptions);
            this.Name = "FrmScanner";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.resultsContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupOptions;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.TextBox txtSpecificFolder;
        private System.Windows.Forms.RadioButton radioSpecificFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.RadioButton radioAuto;
        private System.Windows.Forms.RadioButton radioLocalHDDs;
        private System.Windows.Forms.ListView resultsList;
        private System.Windows.Forms.TextBox txtProgress;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnINI;
        private System.Windows.Forms.ColumnHeader columnBin;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.Label lblScanProgress;
        private System.Windows.Forms.ContextMenuStrip resultsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem resultRemoveMenuItem;
    }
}
