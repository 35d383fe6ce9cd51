namespace Torleren.EnvironmentManager
{
    using System.Windows.Forms;

    partial class FrmProjectProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectProperties));
            this.tabControlProject = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.txtTimeStamp = new System.Windows.Forms.TextBox();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblTimeStamp = new System.Windows.Forms.Label();
            this.txtCompilationState = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCompilationState = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDiskConsumption = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDiskConsumption = new System.Windows.Forms.Label();
            this.tabPageSummary = new System.Windows.Forms.TabPage();
            this.projectSummaryTree = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExportSummary = new System.Windows.Forms.Button();
            this.lblSummaryFieldGuide = new System.Windows.Forms.LinkLabel();
            this.summaryContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlProject.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageSummary.SuspendLayout();
            this.summaryContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlProject
            // 
            resources.ApplyResources(this.tabControlProject, "tabControlProject");
            this.tabControlProject.Controls.Add(this.tabPageGeneral);
            this.tabControlProject.Controls.Add(this.tabPageSummary);
            this.tabControlProject.HotTrack = true;
            this.tabControlProject.Name = "tabControlProject";
            this.tabControlProject.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.txtTimeStamp);
            this.tabPageGeneral.Controls.Add(this.txtVersion);
            this.tabPageGeneral.Controls.Add(this.lblTimeStamp);
            this.tabPageGeneral.Controls.Add(this.txtCompilationState);
            this.tabPageGeneral.Controls.Add(this.lblVersion);
            this.tabPageGeneral.Controls.Add(this.lblCompilationState);
            this.tabPageGeneral.Controls.Add(this.txtPath);
            this.tabPageGeneral.Controls.Add(this.txtDescription);
            this.tabPageGeneral.Controls.Add(this.txtName);
            this.tabPageGeneral.Controls.Add(this.lblPath);
            this.tabPageGeneral.Controls.Add(this.lblDescription);
            this.tabPageGeneral.Controls.Add(this.txtDiskConsumption);
            this.tabPageGeneral.Controls.Add(this.lblName);
            this.tabPageGeneral.Controls.Add(this.lblDiskConsumption);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // txtTimeStamp
            // 
            resources.ApplyResources(this.txtTimeStamp, "txtTimeStamp");
            this.txtTimeStamp.BackColor = System.Drawing.Color.White;
            this.txtTimeStamp.Name = "txtTimeStamp";
            this.txtTimeStamp.ReadOnly = true;
            // 
            // txtVersion
            // 
            resources.ApplyResources(this.txtVersion, "txtVersion");
            this.txtVersion.BackColor = System.Drawing.Color.White;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            // 
            // lblTimeStamp
            // 
            resources.ApplyResources(this.lblTimeStamp, "lblTimeStamp");
            this.lblTimeStamp.Name = "lblTimeStamp";
            // 
            // txtCompilationState
            // 
            resources.ApplyResources(this.txtCompilationState, "txtCompilationState");
            this.txtCompilationState.BackColor = System.Drawing.Color.White;
            this.txtCompilationState.Name = "txtCompilationState";
            this.txtCompilationState.ReadOnly = true;
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblCompilationState
            // 
            resources.ApplyResources(this.lblCompilationState, "lblCompilationState");
            this.lblCompilationState.Name = "lblCompilationState";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.BackColor = System.Drawing.Color.White;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackColor = System.Drawing.Color.White;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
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
            // tabPageSummary
            // 
            this.tabPageSummary.Controls.Add(this.projectSummaryTree);
            resources.ApplyResources(this.tabPageSummary, "tabPageSummary");
            this.tabPageSummary.Name = "tabPageSummary";
            this.tabPageSummary.UseVisualStyleBackColor = true;
            // 
            // projectSummaryTree
            // 
            resources.ApplyResources(this.projectSummaryTree, "projectSummaryTree");
            this.projectSummaryTree.Name = "projectSummaryTree";
            this.projectSummaryTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.projectSummaryTree_MouseUp);
            this.projectSummaryTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.projectSummaryTree_MouseDown);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExportSummary
            // 
            resources.ApplyResources(this.btnExportSummary, "btnExportSummary");
            this.btnExportSummary.Name = "btnExportSummary";
            this.btnExportSummary.UseVisualStyleBackColor = true;
            this.btnExportSummary.Click += new System.EventHandler(this.btnExportSummary_Click);
            // 
            // lblSummaryFieldGuide
            // 
            resources.ApplyResources(this.lblSummaryFieldGuide, "lblSummaryFieldGuide");
            this.lblSummaryFieldGuide.Name = "lblSummaryFieldGuide";
            this.lblSummaryFieldGuide.TabStop = true;
            this.lblSummaryFieldGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSummaryFieldGuide_LinkClicked);
            // 
            // summaryContextMenu
            // 
            this.summaryContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.expandAllMenuItem, this.collapseAllMenuItem});
            this.summaryContextMenu.Name = "summaryContextMenu";
            resources.ApplyResources(this.summaryContextMenu, "summaryContextMenu");
            this.summaryContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.summaryContextMenu_ItemClicked);
            // 
            // expandAllMenuItem
            // 
            this.expandAllMenuItem.Name = "expandAllMenuItem";
            resources.ApplyResources(this.expandAllMenuItem, "expandAllMenuItem");
            // 
            // collapseAllMenuItem
            // 
            this.collapseAllMenuItem.Name = "collapseAllMenuItem";
            resources.ApplyResources(this.collapseAllMenuItem, "collapseAllMenuItem");
            // 
            // FrmProjectProperties
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.lblSummaryFieldGuide);
            this.Controls.Add(this.btnExportSummary);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControlProject);
            this.Name = "FrmProjectProperties";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.FrmProjectProperties_Load);
            this.tabControlProject.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageSummary.ResumeLayout(false);
            this.summaryContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private TabControl tabControlProject;
        private TabPage tabPageGeneral;
        private TextBox txtCompilationState;
        private Label lblCompilationState;
        private TextBox txtDescription;
        private TextBox txtName;
        private Label lblDescription;
        private TextBox txtDiskConsumption;
        private Label lblName;
        private Label lblDiskConsumption;
        private Button btnOK;
        private TabPage tabPageSummary;
        private TreeView projectSummaryTree;
        private TextBox txtTimeStamp;
        private TextBox txtVersion;
        private Label lblTimeStamp;
        private Label lblVersion;
        private Button btnExportSummary;
        private TextBox txtPath;
        private Label lblPath;
        private LinkLabel lblSummaryFieldGuide;
        private ContextMenuStrip summaryContextMenu;
        private ToolStripMenuItem expandAllMenuItem;
        private ToolStripMenuItem collapseAllMenuItem;
    }
}
