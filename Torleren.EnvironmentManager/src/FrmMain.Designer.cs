namespace Torleren.EnvironmentManager
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programAboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.programImportCommonFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programExportCommonFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.programOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.programExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installationsAddNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installationsScanThisPCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.installationsRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleshootingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullminidumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionTree = new System.Windows.Forms.TreeView();
            this.productContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.productMakeActiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productImportCommonFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productCaptureCommonFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.productStartConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productStartRuntimeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productViewHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productOpenDriverReadmeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.productOpenLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productCollectLogFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.productOpenFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productBinMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productLogsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productOpenINIMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productNotepadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productComputerSetupEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.productMultiBackupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productMultiRestoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.productUpgradeProjectsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.productLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.productViewLicenseKeyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.projectRunMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectUpdatePagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectFastUpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectFullUpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectCompileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.projectOpenFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.projectMultiBackupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.projectConvertIOMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.projectPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installationsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.expandAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtActiveVersion = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblCurrentActiveVersion = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblCurrentActiveVersionHelp = new System.Windows.Forms.LinkLabel();
            this.productMissingContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.productMissingInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productMissingRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.mainMenu.SuspendLayout();
            this.productContextMenu.SuspendLayout();
            this.projectContextMenu.SuspendLayout();
            this.installationsContextMenu.SuspendLayout();
            this.productMissingContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programToolStripMenuItem,
            this.installationsToolStripMenuItem,
            this.troubleshootingToolStripMenuItem});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Name = "mainMenu";
            // 
            // programToolStripMenuItem
            // 
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programHelpMenuItem,
            this.programAboutMenuItem,
            this.toolStripSeparator9,
            this.programImportCommonFilesMenuItem,
            this.programExportCommonFilesMenuItem,
            this.toolStripSeparator11,
            this.programOptionsMenuItem,
            this.toolStripSeparator6,
            this.programExitMenuItem});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            resources.ApplyResources(this.programToolStripMenuItem, "programToolStripMenuItem");
            // 
            // programHelpMenuItem
            // 
            this.programHelpMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.help;
            this.programHelpMenuItem.Name = "programHelpMenuItem";
            resources.ApplyResources(this.programHelpMenuItem, "programHelpMenuItem");
            this.programHelpMenuItem.Click += new System.EventHandler(this.programHelpMenuItem_Click);
            // 
            // programAboutMenuItem
            // 
            this.programAboutMenuItem.Name = "programAboutMenuItem";
            resources.ApplyResources(this.programAboutMenuItem, "programAboutMenuItem");
            this.programAboutMenuItem.Click += new System.EventHandler(this.programAboutMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // programImportCommonFilesMenuItem
            // 
            this.programImportCommonFilesMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.ctrestore;
            this.programImportCommonFilesMenuItem.Name = "programImportCommonFilesMenuItem";
            resources.ApplyResources(this.programImportCommonFilesMenuItem, "programImportCommonFilesMenuItem");
            this.programImportCommonFilesMenuItem.Click += new System.EventHandler(this.programImportCommonFilesMenuItem_Click);
            // 
            // programExportCommonFilesMenuItem
            // 
            this.programExportCommonFilesMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.ctbackup;
            this.programExportCommonFilesMenuItem.Name = "programExportCommonFilesMenuItem";
            resources.ApplyResources(this.programExportCommonFilesMenuItem, "programExportCommonFilesMenuItem");
            this.programExportCommonFilesMenuItem.Click += new System.EventHandler(this.programExportCommonFilesMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // programOptionsMenuItem
            // 
            this.programOptionsMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.EnvironmentManager;
            this.programOptionsMenuItem.Name = "programOptionsMenuItem";
            resources.ApplyResources(this.programOptionsMenuItem, "programOptionsMenuItem");
            this.programOptionsMenuItem.Click += new System.EventHandler(this.programOptionsMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // programExitMenuItem
            // 
            this.programExitMenuItem.Name = "programExitMenuItem";
            resources.ApplyResources(this.programExitMenuItem, "programExitMenuItem");
            this.programExitMenuItem.Click += new System.EventHandler(this.programExitMenuItem_Click);
            // 
            // installationsToolStripMenuItem
            // 
            this.installationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installationsAddNewMenuItem,
            this.installationsScanThisPCMenuItem,
            this.toolStripSeparator10,
            this.installationsRefreshMenuItem});
            this.installationsToolStripMenuItem.Name = "installationsToolStripMenuItem";
            resources.ApplyResources(this.installationsToolStripMenuItem, "installationsToolStripMenuItem");
            // 
            // installationsAddNewMenuItem
            // 
            this.installationsAddNewMenuItem.Name = "installationsAddNewMenuItem";
            resources.ApplyResources(this.installationsAddNewMenuItem, "installationsAddNewMenuItem");
            this.installationsAddNewMenuItem.Click += new System.EventHandler(this.installationsAddNewMenuItem_Click);
            // 
            // installationsScanThisPCMenuItem
            // 
            this.installationsScanThisPCMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.scanner;
            this.installationsScanThisPCMenuItem.Name = "installationsScanThisPCMenuItem";
            resources.ApplyResources(this.installationsScanThisPCMenuItem, "installationsScanThisPCMenuItem");
            this.installationsScanThisPCMenuItem.Click += new System.EventHandler(this.programScanThisPCMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // installationsRefreshMenuItem
            // 
            this.installationsRefreshMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.refresh;
            this.installationsRefreshMenuItem.Name = "installationsRefreshMenuItem";
            resources.ApplyResources(this.installationsRefreshMenuItem, "installationsRefreshMenuItem");
            this.installationsRefreshMenuItem.Click += new System.EventHandler(this.installationsRefreshMenuItem_Click);
            // 
            // troubleshootingToolStripMenuItem
            // 
            this.troubleshootingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullminidumpToolStripMenuItem});
            this.troubleshootingToolStripMenuItem.Name = "troubleshootingToolStripMenuItem";
            resources.ApplyResources(this.troubleshootingToolStripMenuItem, "troubleshootingToolStripMenuItem");
            // 
            // fullminidumpToolStripMenuItem
            // 
            this.fullminidumpToolStripMenuItem.Name = "fullminidumpToolStripMenuItem";
            resources.ApplyResources(this.fullminidumpToolStripMenuItem, "fullminidumpToolStripMenuItem");
            this.fullminidumpToolStripMenuItem.Click += new System.EventHandler(this.fullminidumpToolStripMenuItem_Click);
            // 
            // versionTree
            // 
            this.versionTree.AllowDrop = true;
            resources.ApplyResources(this.versionTree, "versionTree");
            this.versionTree.BackColor = System.Drawing.SystemColors.Window;
            this.versionTree.Name = "versionTree";
            this.versionTree.ShowNodeToolTips = true;
            this.versionTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.versionTree_BeforeCollapse);
            this.versionTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.versionTree_BeforeExpand);
            this.versionTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.versionTree_NodeMouseDoubleClick);
            this.versionTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.versionTree_MouseDown);
            this.versionTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.versionTree_MouseUp);
            // 
            // productContextMenu
            // 
            this.productContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productMakeActiveMenuItem,
            this.productImportCommonFilesMenuItem,
            this.productCaptureCommonFilesMenuItem,
            this.toolStripSeparator1,
            this.productStartConfigMenuItem,
            this.productStartRuntimeMenuItem,
            this.productViewHelpMenuItem,
            this.productOpenDriverReadmeMenuItem,
            this.toolStripSeparator15,
            this.productOpenLogMenuItem,
            this.productCollectLogFilesMenuItem,
            this.toolStripSeparator2,
            this.productOpenFolderMenuItem,
            this.productOpenINIMenuItem,
            this.toolStripSeparator3,
            this.productMultiBackupMenuItem,
            this.productMultiRestoreMenuItem,
            this.toolStripSeparator12,
            this.productUpgradeProjectsMenuItem,
            this.toolStripSeparator5,
            this.productLabelMenuItem,
            this.productRemoveMenuItem,
            this.toolStripSeparator4,
            this.productViewLicenseKeyMenuItem,
            this.productPropertiesMenuItem});
            this.productContextMenu.Name = "versionContextMenuStrip";
            resources.ApplyResources(this.productContextMenu, "productContextMenu");
            this.productContextMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.productContextMenu_Closing);
            this.productContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productContextMenuStrip_ItemClicked);
            // 
            // productMakeActiveMenuItem
            // 
            this.productMakeActiveMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.SwapVersions16;
            this.productMakeActiveMenuItem.Name = "productMakeActiveMenuItem";
            resources.ApplyResources(this.productMakeActiveMenuItem, "productMakeActiveMenuItem");
            // 
            // productImportCommonFilesMenuItem
            // 
            this.productImportCommonFilesMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.ctrestore;
            this.productImportCommonFilesMenuItem.Name = "productImportCommonFilesMenuItem";
            resources.ApplyResources(this.productImportCommonFilesMenuItem, "productImportCommonFilesMenuItem");
            // 
            // productCaptureCommonFilesMenuItem
            // 
            this.productCaptureCommonFilesMenuItem.Name = "productCaptureCommonFilesMenuItem";
            resources.ApplyResources(this.productCaptureCommonFilesMenuItem, "productCaptureCommonFilesMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // productStartConfigMenuItem
            // 
            this.productStartConfigMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.ScadaProduct;
            this.productStartConfigMenuItem.Name = "productStartConfigMenuItem";
            resources.ApplyResources(this.productStartConfigMenuItem, "productStartConfigMenuItem");
            // 
            // productStartRuntimeMenuItem
            // 
            this.productStartRuntimeMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.ScadaRuntime;
            this.productStartRuntimeMenuItem.Name = "productStartRuntimeMenuItem";
            resources.ApplyResources(this.productStartRuntimeMenuItem, "productStartRuntimeMenuItem");
            // 
            // productViewHelpMenuItem
            // 
            this.productViewHelpMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.help;
            this.productViewHelpMenuItem.Name = "productViewHelpMenuItem";
            resources.ApplyResources(this.productViewHelpMenuItem, "productViewHelpMenuItem");
            this.productViewHelpMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productViewHelpMenuItem_DropDownItemClicked);
            // 
            // productOpenDriverReadmeMenuItem
            // 
            this.productOpenDriverReadmeMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.notepad;
            this.productOpenDriverReadmeMenuItem.Name = "productOpenDriverReadmeMenuItem";
            resources.ApplyResources(this.productOpenDriverReadmeMenuItem, "productOpenDriverReadmeMenuItem");
            this.productOpenDriverReadmeMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productOpenDriverReadmeMenuItem_DropDownItemClicked);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // productOpenLogMenuItem
            // 
            this.productOpenLogMenuItem.Name = "productOpenLogMenuItem";
            resources.ApplyResources(this.productOpenLogMenuItem, "productOpenLogMenuItem");
            this.productOpenLogMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productOpenLogMenuItem_DropDownItemClicked);
            // 
            // productCollectLogFilesMenuItem
            // 
            this.productCollectLogFilesMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.Package;
            this.productCollectLogFilesMenuItem.Name = "productCollectLogFilesMenuItem";
            resources.ApplyResources(this.productCollectLogFilesMenuItem, "productCollectLogFilesMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // productOpenFolderMenuItem
            // 
            this.productOpenFolderMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productBinMenuItem,
            this.productConfigMenuItem,
            this.productDataMenuItem,
            this.productLogsMenuItem,
            this.productUserMenuItem});
            this.productOpenFolderMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.WindowsFolder;
            this.productOpenFolderMenuItem.Name = "productOpenFolderMenuItem";
            resources.ApplyResources(this.productOpenFolderMenuItem, "productOpenFolderMenuItem");
            this.productOpenFolderMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productOpenFolderMenuItem_DropDownItemClicked);
            // 
            // productBinMenuItem
            // 
            this.productBinMenuItem.AutoToolTip = true;
            this.productBinMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.WindowsFolder;
            this.productBinMenuItem.Name = "productBinMenuItem";
            resources.ApplyResources(this.productBinMenuItem, "productBinMenuItem");
            // 
            // productConfigMenuItem
            // 
            this.productConfigMenuItem.AutoToolTip = true;
            this.productConfigMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.WindowsFolder;
            this.productConfigMenuItem.Name = "productConfigMenuItem";
            resources.ApplyResources(this.productConfigMenuItem, "productConfigMenuItem");
            // 
            // productDataMenuItem
            // 
            this.productDataMenuItem.AutoToolTip = true;
            this.productDataMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.WindowsFolder;
            this.productDataMenuItem.Name = "productDataMenuItem";
            resources.ApplyResources(this.productDataMenuItem, "productDataMenuItem");
            // 
            // productLogsMenuItem
            // 
            this.productLogsMenuItem.AutoToolTip = true;
            this.productLogsMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.WindowsFolder;
            this.productLogsMenuItem.Name = "productLogsMenuItem";
            resources.ApplyResources(this.productLogsMenuItem, "productLogsMenuItem");
            // 
            // productUserMenuItem
            // 
            this.productUserMenuItem.AutoToolTip = true;
            this.productUserMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.WindowsFolder;
            this.productUserMenuItem.Name = "productUserMenuItem";
            resources.ApplyResources(this.productUserMenuItem, "productUserMenuItem");
            // 
            // productOpenINIMenuItem
            // 
            this.productOpenINIMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productNotepadMenuItem,
            this.productComputerSetupEditorMenuItem});
            this.productOpenINIMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.cse;
            this.productOpenINIMenuItem.Name = "productOpenINIMenuItem";
            resources.ApplyResources(this.productOpenINIMenuItem, "productOpenINIMenuItem");
            this.productOpenINIMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productOpenINIMenuItem_DropDownItemClicked);
            // 
            // productNotepadMenuItem
            // 
            this.productNotepadMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.notepad;
            this.productNotepadMenuItem.Name = "productNotepadMenuItem";
            resources.ApplyResources(this.productNotepadMenuItem, "productNotepadMenuItem");
            // 
            // productComputerSetupEditorMenuItem
            // 
            this.productComputerSetupEditorMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.cse;
            this.productComputerSetupEditorMenuItem.Name = "productComputerSetupEditorMenuItem";
            resources.ApplyResources(this.productComputerSetupEditorMenuItem, "productComputerSetupEditorMenuItem");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // productMultiBackupMenuItem
            // 
            this.productMultiBackupMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.bluedisk;
            this.productMultiBackupMenuItem.Name = "productMultiBackupMenuItem";
            resources.ApplyResources(this.productMultiBackupMenuItem, "productMultiBackupMenuItem");
            // 
            // productMultiRestoreMenuItem
            // 
            this.productMultiRestoreMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.bluedisk;
            this.productMultiRestoreMenuItem.Name = "productMultiRestoreMenuItem";
            resources.ApplyResources(this.productMultiRestoreMenuItem, "productMultiRestoreMenuItem");
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // productUpgradeProjectsMenuItem
            // 
            this.productUpgradeProjectsMenuItem.Name = "productUpgradeProjectsMenuItem";
            resources.ApplyResources(this.productUpgradeProjectsMenuItem, "productUpgradeProjectsMenuItem");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // productLabelMenuItem
            // 
            this.productLabelMenuItem.Name = "productLabelMenuItem";
            resources.ApplyResources(this.productLabelMenuItem, "productLabelMenuItem");
            // 
            // productRemoveMenuItem
            // 
            this.productRemoveMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.no;
            this.productRemoveMenuItem.Name = "productRemoveMenuItem";
            resources.ApplyResources(this.productRemoveMenuItem, "productRemoveMenuItem");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // productViewLicenseKeyMenuItem
            // 
            this.productViewLicenseKeyMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.CiUSAFE;
            this.productViewLicenseKeyMenuItem.Name = "productViewLicenseKeyMenuItem";
            resources.ApplyResources(this.productViewLicenseKeyMenuItem, "productViewLicenseKeyMenuItem");
            // 
            // productPropertiesMenuItem
            // 
            this.productPropertiesMenuItem.Name = "productPropertiesMenuItem";
            resources.ApplyResources(this.productPropertiesMenuItem, "productPropertiesMenuItem");
            // 
            // projectContextMenu
            // 
            this.projectContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectRunMenuItem,
            this.projectPackMenuItem,
            this.projectUpdatePagesMenuItem,
            this.projectCompileMenuItem,
            this.toolStripSeparator13,
            this.projectOpenFolderMenuItem,
            this.toolStripSeparator7,
            this.projectMultiBackupMenuItem,
            this.toolStripSeparator8,
            this.projectConvertIOMenuItem,
            this.toolStripSeparator17,
            this.projectPropertiesMenuItem});
            this.projectContextMenu.Name = "versionContextMenuStrip";
            resources.ApplyResources(this.projectContextMenu, "projectContextMenu");
            this.projectContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.projectContextMenu_ItemClicked);
            // 
            // projectRunMenuItem
            // 
            this.projectRunMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.ScadaRuntime;
            this.projectRunMenuItem.Name = "projectRunMenuItem";
            resources.ApplyResources(this.projectRunMenuItem, "projectRunMenuItem");
            // 
            // projectPackMenuItem
            // 
            this.projectPackMenuItem.Name = "projectPackMenuItem";
            resources.ApplyResources(this.projectPackMenuItem, "projectPackMenuItem");
            // 
            // projectUpdatePagesMenuItem
            // 
            this.projectUpdatePagesMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectFastUpdateMenuItem,
            this.projectFullUpdateMenuItem});
            this.projectUpdatePagesMenuItem.Name = "projectUpdatePagesMenuItem";
            resources.ApplyResources(this.projectUpdatePagesMenuItem, "projectUpdatePagesMenuItem");
            this.projectUpdatePagesMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.projectUpdatePagesMenuItem_DropDownItemClicked);
            // 
            // projectFastUpdateMenuItem
            // 
            this.projectFastUpdateMenuItem.Name = "projectFastUpdateMenuItem";
            resources.ApplyResources(this.projectFastUpdateMenuItem, "projectFastUpdateMenuItem");
            // 
            // projectFullUpdateMenuItem
            // 
            this.projectFullUpdateMenuItem.Name = "projectFullUpdateMenuItem";
            resources.ApplyResources(this.projectFullUpdateMenuItem, "projectFullUpdateMenuItem");
            // 
            // projectCompileMenuItem
            // 
            this.projectCompileMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.compile;
            this.projectCompileMenuItem.Name = "projectCompileMenuItem";
            resources.ApplyResources(this.projectCompileMenuItem, "projectCompileMenuItem");
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // projectOpenFolderMenuItem
            // 
            this.projectOpenFolderMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.WindowsFolder;
            this.projectOpenFolderMenuItem.Name = "projectOpenFolderMenuItem";
            resources.ApplyResources(this.projectOpenFolderMenuItem, "projectOpenFolderMenuItem");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // projectMultiBackupMenuItem
            // 
            this.projectMultiBackupMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.bluedisk;
            this.projectMultiBackupMenuItem.Name = "projectMultiBackupMenuItem";
            resources.ApplyResources(this.projectMultiBackupMenuItem, "projectMultiBackupMenuItem");
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // projectConvertIOMenuItem
            // 
            this.projectConvertIOMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.iodevice;
            this.projectConvertIOMenuItem.Name = "projectConvertIOMenuItem";
            resources.ApplyResources(this.projectConvertIOMenuItem, "projectConvertIOMenuItem");
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // projectPropertiesMenuItem
            // 
            this.projectPropertiesMenuItem.Name = "projectPropertiesMenuItem";
            resources.ApplyResources(this.projectPropertiesMenuItem, "projectPropertiesMenuItem");
            // 
            // installationsContextMenu
            // 
            this.installationsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewMenuItem,
            this.removeAllMenuItem,
            this.scanMenuItem,
            this.toolStripSeparator14,
            this.expandAllMenuItem,
            this.collapseAllMenuItem});
            this.installationsContextMenu.Name = "versionContextMenuStrip";
            resources.ApplyResources(this.installationsContextMenu, "installationsContextMenu");
            this.installationsContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.installationsContextMenu_ItemClicked);
            // 
            // addNewMenuItem
            // 
            this.addNewMenuItem.Name = "addNewMenuItem";
            resources.ApplyResources(this.addNewMenuItem, "addNewMenuItem");
            // 
            // removeAllMenuItem
            // 
            this.removeAllMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.no;
            this.removeAllMenuItem.Name = "removeAllMenuItem";
            resources.ApplyResources(this.removeAllMenuItem, "removeAllMenuItem");
            // 
            // scanMenuItem
            // 
            this.scanMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.scanner;
            this.scanMenuItem.Name = "scanMenuItem";
            resources.ApplyResources(this.scanMenuItem, "scanMenuItem");
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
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
            // txtActiveVersion
            // 
            resources.ApplyResources(this.txtActiveVersion, "txtActiveVersion");
            this.txtActiveVersion.BackColor = System.Drawing.Color.White;
            this.txtActiveVersion.Name = "txtActiveVersion";
            this.txtActiveVersion.ReadOnly = true;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.ForeColor = System.Drawing.Color.GreenYellow;
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblCurrentActiveVersion
            // 
            resources.ApplyResources(this.lblCurrentActiveVersion, "lblCurrentActiveVersion");
            this.lblCurrentActiveVersion.Name = "lblCurrentActiveVersion";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.BackgroundImage = global::Torleren.EnvironmentManager.Properties.Resources.refresh;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblCurrentActiveVersionHelp
            // 
            resources.ApplyResources(this.lblCurrentActiveVersionHelp, "lblCurrentActiveVersionHelp");
            this.lblCurrentActiveVersionHelp.Name = "lblCurrentActiveVersionHelp";
            this.lblCurrentActiveVersionHelp.TabStop = true;
            this.lblCurrentActiveVersionHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCurrentActiveVersionHelp_LinkClicked);
            // 
            // productMissingContextMenu
            // 
            this.productMissingContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productMissingInfoMenuItem,
            this.productMissingRemoveMenuItem});
            this.productMissingContextMenu.Name = "versionContextMenuStrip";
            resources.ApplyResources(this.productMissingContextMenu, "productMissingContextMenu");
            this.productMissingContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.productMissingContextMenu_ItemClicked);
            // 
            // productMissingInfoMenuItem
            // 
            this.productMissingInfoMenuItem.Name = "productMissingInfoMenuItem";
            resources.ApplyResources(this.productMissingInfoMenuItem, "productMissingInfoMenuItem");
            // 
            // productMissingRemoveMenuItem
            // 
            this.productMissingRemoveMenuItem.Image = global::Torleren.EnvironmentManager.Properties.Resources.no;
            this.productMissingRemoveMenuItem.Name = "productMissingRemoveMenuItem";
            resources.ApplyResources(this.productMissingRemoveMenuItem, "productMissingRemoveMenuItem");
            // 
            // linkHelp
            // 
            resources.ApplyResources(this.linkHelp, "linkHelp");
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.TabStop = true;
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.lblCurrentActiveVersion);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.versionTree);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.txtActiveVersion);
            this.Controls.Add(this.lblCurrentActiveVersionHelp);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "FrmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmMain_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.productContextMenu.ResumeLayout(false);
            this.projectContextMenu.ResumeLayout(false);
            this.installationsContextMenu.ResumeLayout(false);
            this.productMissingContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programOptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programAboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installationsScanThisPCMenuItem;
        private System.Windows.Forms.TreeView versionTree;
        private System.Windows.Forms.ToolStripMenuItem installationsRefreshMenuItem;
        private System.Windows.Forms.ContextMenuStrip productContextMenu;
        private System.Windows.Forms.ToolStripMenuItem productStartRuntimeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productMakeActiveMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem productViewHelpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem productOpenFolderMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem productPropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productBinMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productUserMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productDataMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productMultiBackupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productMultiRestoreMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ContextMenuStrip projectContextMenu;
        private System.Windows.Forms.ToolStripMenuItem projectOpenFolderMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem projectMultiBackupMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem projectPropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productRemoveMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ContextMenuStrip installationsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem scanMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productCaptureCommonFilesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productCollectLogFilesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programHelpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem productStartConfigMenuItem;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtActiveVersion;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblCurrentActiveVersion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem programImportCommonFilesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programExportCommonFilesMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem addNewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installationsAddNewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productOpenINIMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productNotepadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productComputerSetupEditorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productUpgradeProjectsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.LinkLabel lblCurrentActiveVersionHelp;
        private System.Windows.Forms.ToolStripMenuItem projectRunMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem productImportCommonFilesMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem expandAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productConfigMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productLogsMenuItem;
        private System.Windows.Forms.ContextMenuStrip productMissingContextMenu;
        private System.Windows.Forms.ToolStripMenuItem productMissingInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productMissingRemoveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productOpenDriverReadmeMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem removeAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectConvertIOMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem projectPackMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectCompileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem troubleshootingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullminidumpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectUpdatePagesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectFastUpdateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectFullUpdateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productOpenLogMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productViewLicenseKeyMenuItem;
        private System.Windows.Forms.LinkLabel linkHelp;
        private System.Windows.Forms.ToolTip refreshToolTip;
    }
}
