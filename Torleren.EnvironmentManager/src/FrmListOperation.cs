/*
 * Gives derived dialogs a checked list with Select all, Deselect all, an operation button and
 * Close. The operation button is enabled only while at least one item is checked. That state is
 * rechecked after a bulk check or uncheck and after every mouse or key release in the list.
 * Closing returns OK only if a derived form has set OperationCompleted.
 */
namespace Torleren.EnvironmentManager
{
    using System;
    using System.Windows.Forms;

	/// <summary>
	/// The base dialog for running an operation on the checked items of a list. Derived forms fill
	/// the list from their own Load and supply the operation handler; their resources set the
	/// captions and move these controls.
	/// </summary>
	public class FrmListOperation : Form
	{
		/// <summary>
		/// Starts false, so a dialog closed before any operation succeeds returns Cancel.
		/// </summary>
		private bool operationCompleted = false;
		protected CheckedListBox itemListBox;
		protected Button btnOperation;
		protected Button btnSelectAll;
		protected Button btnDeselectAll;
		protected Label lblSelectItems;
		private Button btnClose;

		public FrmListOperation()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set by a derived form once its operation has succeeded, so that closing returns OK.
		/// </summary>
		protected bool OperationCompleted
		{
			get { return operationCompleted; }
			set { operationCompleted = value; }
		}

		protected virtual void EnumerateListItems()
		{
		}

		/// <summary>
		/// Wired to the Start button but empty here, so the operation runs only through a derived
		/// form's override.
		/// </summary>
		protected virtual void btnOperation_Click(object sender, EventArgs e)
		{
		}

		protected void UpdateStartBtn()
		{
			// The operation needs at least one checked item.
			btnOperation.Enabled = (itemListBox.CheckedItems.Count > 0);
		}

		protected void CloseOperationDialog()
		{
			// Only a completed operation returns OK, which is what the callers take as success.
			if (OperationCompleted)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}

			// DialogResult is set before Close so that the caller of ShowDialog reads OK or
			// Cancel.
			Close();
		}

		private void SetAllItemsChecked(bool check)
		{
			// With no items the loop does nothing, and the operation button ends up disabled.
			for (int i = 0; i < itemListBox.Items.Count; i++)
			{
				itemListBox.SetItemChecked(i, check);
			}

			// SetItemChecked raises neither MouseUp nor KeyUp, so the button state is refreshed
			// here.
			UpdateStartBtn();
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			SetAllItemsChecked(true);
		}

		private void btnDeselectAll_Click(object sender, EventArgs e)
		{
			SetAllItemsChecked(false);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			CloseOperationDialog();
		}

		/// <summary>
		/// Checks are read on MouseUp and KeyUp because ItemCheck fires before CheckedItems
		/// changes, and Mono raises KeyPress before the space key toggles the check.
		/// </summary>
		private void itemListBox_MouseUp(object sender, MouseEventArgs e)
		{
			UpdateStartBtn();
		}

		private void itemListBox_KeyUp(object sender, KeyEventArgs e)
		{
			UpdateStartBtn();
		}

		private void InitializeComponent()
		{
            this.itemListBox = new System.Windows.Forms.CheckedListBox();
            this.btnOperation = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnDeselectAll = new System.Windows.Forms.Button();
            this.lblSelectItems = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectItems
            // 
            this.lblSelectItems.AutoSize = true;
            this.lblSelectItems.Location = new System.Drawing.Point(12, 9);
            this.lblSelectItems.Name = "lblSelectItems";
            this.lblSelectItems.Text = "Select items:";
            // 
            // itemListBox
            // 
            this.itemListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.itemListBox.CheckOnClick = true;
            this.itemListBox.FormattingEnabled = true;
            this.itemListBox.HorizontalScrollbar = true;
            this.itemListBox.IntegralHeight = false;
            this.itemListBox.Location = new System.Drawing.Point(12, 28);
            this.itemListBox.Name = "itemListBox";
            this.itemListBox.Size = new System.Drawing.Size(376, 214);
            this.itemListBox.TabIndex = 0;
            this.itemListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemListBox_MouseUp);
            this.itemListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.itemListBox_KeyUp);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Location = new System.Drawing.Point(12, 250);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(90, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeselectAll.Location = new System.Drawing.Point(108, 250);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new System.Drawing.Size(90, 23);
            this.btnDeselectAll.TabIndex = 2;
            this.btnDeselectAll.Text = "Deselect all";
            this.btnDeselectAll.UseVisualStyleBackColor = true;
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // btnOperation
            // 
            this.btnOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOperation.Enabled = false;
            this.btnOperation.Location = new System.Drawing.Point(232, 285);
            this.btnOperation.Name = "btnOperation";
            this.btnOperation.Size = new System.Drawing.Size(75, 23);
            this.btnOperation.TabIndex = 3;
            this.btnOperation.Text = "Start";
            this.btnOperation.UseVisualStyleBackColor = true;
            this.btnOperation.Click += new System.EventHandler(this.btnOperation_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(313, 285);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmListOperation
            // 
            this.ClientSize = new System.Drawing.Size(400, 320);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOperation);
            this.Controls.Add(this.btnDeselectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.itemListBox);
            this.Controls.Add(this.lblSelectItems);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListOperation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
