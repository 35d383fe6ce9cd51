namespace Torleren.EnvironmentManager
{
    partial class FrmOptions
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptions));
            this.groupWhenSwapping = new System.Windows.Forms.GroupBox();
            this.checkListGlobalStore = new System.Windows.Forms.CheckBox();
            this.checkMinorVersionSupport = new System.Windows.Forms.CheckBox();
            this.checkDetailedProgress = new System.Windows.Forms.CheckBox();
            this.checkStartRuntime = new System.Windows.Forms.CheckBox();
            this.checkRegisterBacNet = new System.Windows.Forms.CheckBox();
            this.checkRegisterGBA = new System.Windows.Forms.CheckBox();
            this.checkStartDesign = new System.Windows.Forms.CheckBox();
            this.checkRegisterOPC = new System.Windows.Forms.CheckBox();
            this.checkUnregisterDLLs = new System.Windows.Forms.CheckBox();
            this.groupGeneral = new System.Windows.Forms.GroupBox();
            this.checkPersistDiskDrv = new System.Windows.Forms.CheckBox();
            this.checkWatchMasterDBF = new System.Windows.Forms.CheckBox();
            this.checkScanAtStartup = new System.Windows.Forms.CheckBox();
            this.checkShowSystemProjects = new System.Windows.Forms.CheckBox();
            this.checkAutoWinPos = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.grpLanguage = new System.Windows.Forms.GroupBox();
            this.lblLearnMore = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkNoCompileSuccessfulMsg = new System.Windows.Forms.CheckBox();
            this.checkShowSystemPages = new System.Windows.Forms.CheckBox();
            this.checkAlwaysShowKernel = new System.Windows.Forms.CheckBox();
            this.checkKernelOnMenu = new System.Windows.Forms.CheckBox();
            this.checkFastRuntimeDisplayOff = new System.Windows.Forms.CheckBox();
            this.checkFastUpdatePagesOff = new System.Windows.Forms.CheckBox();
            this.checkSetDefaultsOnLaunch = new System.Windows.Forms.CheckBox();
            this.checkIncrementalCompileOff = new System.Windows.Forms.CheckBox();
            this.pictureConfigNormal = new System.Windows.Forms.PictureBox();
            this.pictureConfigWide = new System.Windows.Forms.PictureBox();
            this.groupWinPos = new System.Windows.Forms.GroupBox();
            this.radioWinPosWide = new System.Windows.Forms.RadioButton();
            this.radioWinPosNormal = new System.Windows.Forms.RadioButton();
            this.textGlobalStorePath = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonGlobalStorePath = new System.Windows.Forms.Button();
            this.groupGlobalStorePath = new System.Windows.Forms.GroupBox();
            this.groupBoxCustomCopy = new System.Windows.Forms.GroupBox();
            this.buttonCustomCopyPath = new System.Windows.Forms.Button();
            this.textBoxCustomFilePath = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.groupWhenSwapping.SuspendLayout();
            this.groupGeneral.SuspendLayout();
            this.grpLanguage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureConfigNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureConfigWide)).BeginInit();
            this.groupWinPos.SuspendLayout();
            this.groupGlobalStorePath.SuspendLayout();
            this.groupBoxCustomCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupWhenSwapping
            // 
            this.groupWhenSwapping.Controls.Add(this.checkListGlobalStore);
            this.groupWhenSwapping.Controls.Add(this.checkMinorVersionSupport);
            this.groupWhenSwapping.Controls.Add(this.checkDetailedProgress);
            this.groupWhenSwapping.Controls.Add(this.checkStartRuntime);
            this.groupWhenSwapping.Controls.Add(this.checkRegisterBacNet);
            this.groupWhenSwapping.Controls.Add(this.checkRegisterGBA);
            this.groupWhenSwapping.Controls.Add(this.checkStartDesign);
            this.groupWhenSwapping.Controls.Add(this.checkRegisterOPC);
            this.groupWhenSwapping.Controls.Add(this.checkUnregisterDLLs);
            resources.ApplyResources(this.groupWhenSwapping, "groupWhenSwapping");
            this.groupWhenSwapping.Name = "groupWhenSwapping";
            this.groupWhenSwapping.TabStop = false;
            // 
            // checkListGlobalStore
            // 
            resources.ApplyResources(this.checkListGlobalStore, "checkListGlobalStore");
            this.checkListGlobalStore.Name = "checkListGlobalStore";
            this.toolTip1.SetToolTip(this.checkListGlobalStore, resources.GetString("checkListGlobalStore.ToolTip"));
            this.checkListGlobalStore.UseVisualStyleBackColor = true;
            // 
            // checkMinorVersionSupport
            // 
            resources.ApplyResources(this.checkMinorVersionSupport, "checkMinorVersionSupport");
            this.checkMinorVersionSupport.Checked = true;
            this.checkMinorVersionSupport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMinorVersionSupport.Name = "checkMinorVersionSupport";
            this.toolTip1.SetToolTip(this.checkMinorVersionSupport, resources.GetString("checkMinorVersionSupport.ToolTip"));
            this.checkMinorVersionSupport.UseVisualStyleBackColor = true;
            // 
            // checkDetailedProgress
            // 
            resources.ApplyResources(this.checkDetailedProgress, "checkDetailedProgress");
            this.checkDetailedProgress.Name = "checkDetailedProgress";
            this.checkDetailedProgress.UseVisualStyleBackColor = true;
            this.checkDetailedProgress.CheckedChanged += new System.EventHandler(this.checkDetailedProgress_CheckedChanged);
            // 
            // checkStartRuntime
            // 
            resources.ApplyResources(this.checkStartRuntime, "checkStartRuntime");
            this.checkStartRuntime.Name = "checkStartRuntime";
            this.checkStartRuntime.UseVisualStyleBackColor = true;
            // 
            // checkRegisterBacNet
            // 
            resources.ApplyResources(this.checkRegisterBacNet, "checkRegisterBacNet");
            this.checkRegisterBacNet.Name = "checkRegisterBacNet";
            this.checkRegisterBacNet.UseVisualStyleBackColor = true;
            // 
            // checkRegisterGBA
            // 
            resources.ApplyResources(this.checkRegisterGBA, "checkRegisterGBA");
            this.checkRegisterGBA.Name = "checkRegisterGBA";
            this.checkRegisterGBA.UseVisualStyleBackColor = true;
            // 
            // checkStartDesign
            // 
            resources.ApplyResources(this.checkStartDesign, "checkStartDesign");
            this.checkStartDesign.Name = "checkStartDesign";
            this.checkStartDesign.UseVisualStyleBackColor = true;
            // 
            // checkRegisterOPC
            // 
            resources.ApplyResources(this.checkRegisterOPC, "checkRegisterOPC");
            this.checkRegisterOPC.Name = "checkRegisterOPC";
            this.checkRegisterOPC.UseVisualStyleBackColor = true;
            // 
            // checkUnregisterDLLs
            // 
            resources.ApplyResources(this.checkUnregisterDLLs, "checkUnregisterDLLs");
            this.checkUnregisterDLLs.Name = "checkUnregisterDLLs";
            this.checkUnregisterDLLs.UseVisualStyleBackColor = true;
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.Add(this.checkPersistDiskDrv);
            this.groupGeneral.Controls.Add(this.checkWatchMasterDBF);
            this.groupGeneral.Controls.Add(this.checkScanAtStartup);
            this.groupGeneral.Controls.Add(this.checkShowSystemProjects);
            this.groupGeneral.Controls.Add(this.checkAutoWinPos);
            resources.ApplyResources(this.groupGeneral, "groupGeneral");
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.TabStop = false;
            // 
            // checkPersistDiskDrv
            // 
            resources.ApplyResources(this.checkPersistDiskDrv, "checkPersistDiskDrv");
            this.checkPersistDiskDrv.Name = "checkPersistDiskDrv";
            this.toolTip1.SetToolTip(this.checkPersistDiskDrv, resources.GetString("checkPersistDiskDrv.ToolTip"));
            this.checkPersistDiskDrv.UseVisualStyleBackColor = true;
            // 
            // checkWatchMasterDBF
            // 
            resources.ApplyResources(this.checkWatchMasterDBF, "checkWatchMasterDBF");
            this.checkWatchMasterDBF.Name = "checkWatchMasterDBF";
            this.checkWatchMasterDBF.UseVisualStyleBackColor = true;
            // 
            // checkScanAtStartup
            // 
            resources.ApplyResources(this.checkScanAtStartup, "checkScanAtStartup");
            this.checkScanAtStartup.Name = "checkScanAtStartup";
            this.checkScanAtStartup.UseVisualStyleBackColor = true;
            // 
            // checkShowSystemProjects
            // 
            resources.ApplyResources(this.checkShowSystemProjects, "checkShowSystemProjects");
            this.checkShowSystemProjects.Name = "checkShowSystemProjects";
            this.checkShowSystemProjects.UseVisualStyleBackColor = true;
            // 
            // checkAutoWinPos
            // 
            resources.ApplyResources(this.checkAutoWinPos, "checkAutoWinPos");
            this.checkAutoWinPos.Name = "checkAutoWinPos";
            this.checkAutoWinPos.UseVisualStyleBackColor = true;
            this.checkAutoWinPos.CheckedChanged += new System.EventHandler(this.checkAutoWinPos_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // comboLanguage
            // 
            resources.ApplyResources(this.comboLanguage, "comboLanguage");
            this.comboLanguage.FormattingEnabled = true;
            this.comboLanguage.Name = "comboLanguage";
            // 
            // grpLanguage
            // 
            this.grpLanguage.Controls.Add(this.comboLanguage);
            resources.ApplyResources(this.grpLanguage, "grpLanguage");
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.TabStop = false;
            // 
            // lblLearnMore
            // 
            resources.ApplyResources(this.lblLearnMore, "lblLearnMore");
            this.lblLearnMore.Name = "lblLearnMore";
            this.lblLearnMore.TabStop = true;
            this.lblLearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLearnMore_LinkClicked);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkNoCompileSuccessfulMsg);
            this.groupBox1.Controls.Add(this.checkShowSystemPages);
            this.groupBox1.Controls.Add(this.checkAlwaysShowKernel);
            this.groupBox1.Controls.Add(this.checkKernelOnMenu);
            this.groupBox1.Controls.Add(this.checkFastRuntimeDisplayOff);
            this.groupBox1.Controls.Add(this.checkFastUpdatePagesOff);
            this.groupBox1.Controls.Add(this.checkSetDefaultsOnLaunch);
            this.groupBox1.Controls.Add(this.checkIncrementalCompileOff);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkNoCompileSuccessfulMsg
            // 
            resources.ApplyResources(this.checkNoCompileSuccessfulMsg, "checkNoCompileSuccessfulMsg");
            this.checkNoCompileSuccessfulMsg.Name = "checkNoCompileSuccessfulMsg";
            this.checkNoCompileSuccessfulMsg.UseVisualStyleBackColor = true;
            // 
            // checkShowSystemPages
            // 
            resources.ApplyResources(this.checkShowSystemPages, "checkShowSystemPages");
            this.checkShowSystemPages.Name = "checkShowSystemPages";
            this.checkShowSystemPages.UseVisualStyleBackColor = true;
            // 
            // checkAlwaysShowKernel
            // 
            resources.ApplyResources(this.checkAlwaysShowKernel, "checkAlwaysShowKernel");
            this.checkAlwaysShowKernel.Name = "checkAlwaysShowKernel";
            this.checkAlwaysShowKernel.UseVisualStyleBackColor = true;
            // 
            // checkKernelOnMenu
            // 
            resources.ApplyResources(this.checkKernelOnMenu, "checkKernelOnMenu");
            this.checkKernelOnMenu.Name = "checkKernelOnMenu";
            this.checkKernelOnMenu.UseVisualStyleBackColor = true;
            // 
            // checkFastRuntimeDisplayOff
            // 
            resources.ApplyResources(this.checkFastRuntimeDisplayOff, "checkFastRuntimeDisplayOff");
            this.checkFastRuntimeDisplayOff.Name = "checkFastRuntimeDisplayOff";
            this.checkFastRuntimeDisplayOff.UseVisualStyleBackColor = true;
            // 
            // checkFastUpdatePagesOff
            // 
            resources.ApplyResources(this.checkFastUpdatePagesOff, "checkFastUpdatePagesOff");
            this.checkFastUpdatePagesOff.Name = "checkFastUpdatePagesOff";
            this.checkFastUpdatePagesOff.UseVisualStyleBackColor = true;
            // 
            // checkSetDefaultsOnLaunch
            // 
            resources.ApplyResources(this.checkSetDefaultsOnLaunch, "checkSetDefaultsOnLaunch");
            this.checkSetDefaultsOnLaunch.Name = "checkSetDefaultsOnLaunch";
            this.checkSetDefaultsOnLaunch.UseVisualStyleBackColor = true;
            this.checkSetDefaultsOnLaunch.CheckedChanged += new System.EventHandler(this.checkSetDefaultsOnLaunch_CheckedChanged);
            // 
            // checkIncrementalCompileOff
            // 
            resources.ApplyResources(this.checkIncrementalCompileOff, "checkIncrementalCompileOff");
            this.checkIncrementalCompileOff.Name = "checkIncrementalCompileOff";
            this.checkIncrementalCompileOff.UseVisualStyleBackColor = true;
            // 
            // pictureConfigNormal
            // 
            this.pictureConfigNormal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureConfigNormal.Image = global::Torleren.EnvironmentManager.Properties.Resources.config_normal;
            resources.ApplyResources(this.pictureConfigNormal, "pictureConfigNormal");
            this.pictureConfigNormal.Name = "pictureConfigNormal";
            this.pictureConfigNormal.TabStop = false;
            // 
            // pictureConfigWide
            // 
            this.pictureConfigWide.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureConfigWide.Image = global::Torleren.EnvironmentManager.Properties.Resources.config_wide;
            resources.ApplyResources(this.pictureConfigWide, "pictureConfigWide");
            this.pictureConfigWide.Name = "pictureConfigWide";
            this.pictureConfigWide.TabStop = false;
            // 
            // groupWinPos
            // 
            this.groupWinPos.Controls.Add(this.radioWinPosWide);
            this.groupWinPos.Controls.Add(this.radioWinPosNormal);
            this.groupWinPos.Controls.Add(this.pictureConfigNormal);
            this.groupWinPos.Controls.Add(this.pictureConfigWide);
            resources.ApplyResources(this.groupWinPos, "groupWinPos");
            this.groupWinPos.Name = "groupWinPos";
            this.groupWinPos.TabStop = false;
            // 
            // radioWinPosWide
            // 
            resources.ApplyResources(this.radioWinPosWide, "radioWinPosWide");
            this.radioWinPosWide.Name = "radioWinPosWide";
            this.radioWinPosWide.TabStop = true;
            this.radioWinPosWide.UseVisualStyleBackColor = true;
            // 
            // radioWinPosNormal
            // 
            resources.ApplyResources(this.radioWinPosNormal, "radioWinPosNormal");
            this.radioWinPosNormal.Name = "radioWinPosNormal";
            this.radioWinPosNormal.TabStop = true;
            this.radioWinPosNormal.UseVisualStyleBackColor = true;
            // 
            // textGlobalStorePath
            // 
            resources.ApplyResources(this.textGlobalStorePath, "textGlobalStorePath");
            this.textGlobalStorePath.Name = "textGlobalStorePath";
            this.toolTip1.SetToolTip(this.textGlobalStorePath, resources.GetString("textGlobalStorePath.ToolTip"));
            this.textGlobalStorePath.TextChanged += new System.EventHandler(this.textGlobalStorePath_TextChanged);
            // 
            // buttonGlobalStorePath
            // 
            resources.ApplyResources(this.buttonGlobalStorePath, "buttonGlobalStorePath");
            this.buttonGlobalStorePath.Name = "buttonGlobalStorePath";
            this.buttonGlobalStorePath.UseVisualStyleBackColor = true;
            this.buttonGlobalStorePath.Click += new System.EventHandler(this.buttonGlobalStorePath_Click);
            // 
            // groupGlobalStorePath
            // 
            this.groupGlobalStorePath.Controls.Add(this.textGlobalStorePath);
            this.groupGlobalStorePath.Controls.Add(this.buttonGlobalStorePath);
            resources.ApplyResources(this.groupGlobalStorePath, "groupGlobalStorePath");
            this.groupGlobalStorePath.Name = "groupGlobalStorePath";
            this.groupGlobalStorePath.TabStop = false;
            // 
            // groupBoxCustomCopy
            // 
            this.groupBoxCustomCopy.Controls.Add(this.buttonCustomCopyPath);
            this.groupBoxCustomCopy.Controls.Add(this.textBoxCustomFilePath);
            resources.ApplyResources(this.groupBoxCustomCopy, "groupBoxCustomCopy");
            this.groupBoxCustomCopy.Name = "groupBoxCustomCopy";
            this.groupBoxCustomCopy.TabStop = false;
            // 
            // buttonCustomCopyPath
            // 
            resources.ApplyResources(this.buttonCustomCopyPath, "buttonCustomCopyPath");
            this.buttonCustomCopyPath.Name = "buttonCustomCopyPath";
            this.buttonCustomCopyPath.UseVisualStyleBackColor = true;
            this.buttonCustomCopyPath.Click += new System.EventHandler(this.buttonCustomCopyPath_Click);
            // 
            // textBoxCustomFilePath
            // 
            resources.ApplyResources(this.textBoxCustomFilePath, "textBoxCustomFilePath");
            this.textBoxCustomFilePath.Name = "textBoxCustomFilePath";
            this.toolTip1.SetToolTip(this.textBoxCustomFilePath, resources.GetString("textBoxCustomFilePath.ToolTip"));
            this.textBoxCustomFilePath.TextChanged += new System.EventHandler(this.textBoxCustomFilePath_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label1.Name = "label1";
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxCustomCopy);
            this.Controls.Add(this.groupGlobalStorePath);
            this.Controls.Add(this.groupWinPos);
            this.Controls.Add(this.lblLearnMore);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpLanguage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupWhenSwapping);
            this.Controls.Add(this.groupGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmOptions_Load);
            this.groupWhenSwapping.ResumeLayout(false);
            this.groupWhenSwapping.PerformLayout();
            this.groupGeneral.ResumeLayout(false);
            this.groupGeneral.PerformLayout();
            this.grpLanguage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureConfigNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureConfigWide)).EndInit();
            this.groupWinPos.ResumeLayout(false);
            this.groupWinPos.PerformLayout();
            this.groupGlobalStorePath.ResumeLayout(false);
            this.groupGlobalStorePath.PerformLayout();
            this.groupBoxCustomCopy.ResumeLayout(false);
            this.groupBoxCustomCopy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupWhenSwapping;
        private System.Windows.Forms.CheckBox checkUnregisterDLLs;
        private System.Windows.Forms.CheckBox checkRegisterGBA;
        private System.Windows.Forms.CheckBox checkRegisterOPC;
        private System.Windows.Forms.CheckBox checkStartDesign;
        private System.Windows.Forms.GroupBox groupGeneral;
        private System.Windows.Forms.CheckBox checkAutoWinPos;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox checkShowSystemProjects;
        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.CheckBox checkStartRuntime;
        private System.Windows.Forms.GroupBox grpLanguage;
        private System.Windows.Forms.CheckBox checkScanAtStartup;
        private System.Windows.Forms.CheckBox checkWatchMasterDBF;
        private System.Windows.Forms.CheckBox checkDetailedProgress;
        private System.Windows.Forms.LinkLabel lblLearnMore;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkIncrementalCompileOff;
        private System.Windows.Forms.CheckBox checkAlwaysShowKernel;
        private System.Windows.Forms.CheckBox checkKernelOnMenu;
        private System.Windows.Forms.CheckBox checkNoCompileSuccessfulMsg;
        private System.Windows.Forms.CheckBox checkShowSystemPages;
        private System.Windows.Forms.CheckBox checkFastUpdatePagesOff;
        private System.Windows.Forms.CheckBox checkFastRuntimeDisplayOff;
        private System.Windows.Forms.PictureBox pictureConfigNormal;
        private System.Windows.Forms.PictureBox pictureConfigWide;
        private System.Windows.Forms.GroupBox groupWinPos;
        private System.Windows.Forms.RadioButton radioWinPosWide;
        private System.Windows.Forms.RadioButton radioWinPosNormal;
        private System.Windows.Forms.CheckBox checkSetDefaultsOnLaunch;
        private System.Windows.Forms.CheckBox checkRegisterBacNet;
        private System.Windows.Forms.CheckBox checkMinorVersionSupport;
        private System.Windows.Forms.CheckBox checkListGlobalStore;
        private System.Windows.Forms.TextBox textGlobalStorePath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonGlobalStorePath;
        private System.Windows.Forms.GroupBox groupGlobalStorePath;
        private System.Windows.Forms.CheckBox checkPersistDiskDrv;
        private System.Windows.Forms.GroupBox groupBoxCustomCopy;
        private System.Windows.Forms.Button buttonCustomCopyPath;
        private System.Windows.Forms.TextBox textBoxCustomFilePath;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
    }
}
