namespace Torleren.EnvironmentManager
{
    partial class FrmCommonFilesImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.LinkLabel lblLearnMore;
        private System.Windows.Forms.CheckBox checkToGlobalStore;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCommonFilesImport));
            this.lblLearnMore = new System.Windows.Forms.LinkLabel();
            this.checkToGlobalStore = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // itemListBox
            // 
            resources.ApplyResources(this.itemListBox, "itemListBox");
            // 
            // btnOperation
            // 
            resources.ApplyResources(this.btnOperation, "btnOperation");
            this.btnOperation.Click += new System.EventHandler(this.btnOperation_Click_1);
            // 
            // lblSelectItems
            // 
            resources.ApplyResources(this.lblSelectItems, "lblSelectItems");
            // 
            // lblLearnMore
            // 
            resources.ApplyResources(this.lblLearnMore, "lblLearnMore");
            this.lblLearnMore.Name = "lblLearnMore";
            this.lblLearnMore.TabStop = true;
            this.lblLearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLearnMore_LinkClicked);
            // 
            // checkToGlobalStore
            // 
            resources.ApplyResources(this.checkToGlobalStore, "checkToGlobalStore");
            this.checkToGlobalStore.Name = "checkToGlobalStore";
            this.checkToGlobalStore.UseVisualStyleBackColor = true;
            // 
            // FrmCommonFilesImport
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkToGlobalStore);
            this.Controls.Add(this.lblLearnMore);
            this.Name = "FrmCommonFilesImport";
            this.Load += new System.EventHandler(this.FrmCommonFilesImport_Load);
            this.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.Controls.SetChildIndex(this.lblLearnMore, 0);
            this.Controls.SetChildIndex(this.btnDeselectAll, 0);
            this.Controls.SetChildIndex(this.btnOperation, 0);
            this.Controls.SetChildIndex(this.itemListBox, 0);
            this.Controls.SetChildIndex(this.lblSelectItems, 0);
            this.Controls.SetChildIndex(this.checkToGlobalStore, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
