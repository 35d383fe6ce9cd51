namespace Torleren.EnvironmentManager
{
    partial class FrmLogFileCollection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Label lblInformation;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogFileCollection));
            this.lblInformation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // itemListBox
            // 
            this.itemListBox.AccessibleDescription = null;
            this.itemListBox.AccessibleName = null;
            resources.ApplyResources(this.itemListBox, "itemListBox");
            this.itemListBox.BackgroundImage = null;
            this.itemListBox.Font = null;
            this.itemListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemListBox_MouseUp);
            this.itemListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itemListBox_KeyPress);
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
            // lblInformation
            // 
            this.lblInformation.AccessibleDescription = null;
            this.lblInformation.AccessibleName = null;
            resources.ApplyResources(this.lblInformation, "lblInformation");
            this.lblInformation.Font = null;
            this.lblInformation.Name = "lblInformation";
            // 
            // FrmLogFileCollection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblInformation);
            this.Font = null;
            this.Name = "FrmLogFileCollection";
            this.Load += new System.EventHandler(this.FrmLogFileCollection_Load);
            this.Controls.SetChildIndex(this.itemListBox, 0);
            this.Controls.SetChildIndex(this.lblSelectItems, 0);
            this.Controls.SetChildIndex(this.btnOperation, 0);
            this.Controls.SetChildIndex(this.lblInformation, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
