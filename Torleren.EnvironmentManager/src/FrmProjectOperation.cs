/*
 * Two WinForms dialogs that run work on a BackgroundWorkerEx and show its progress.
 * FrmProjectOperation is a base dialog whose empty virtual Browse, Start and list-filling methods
 * are overridden to supply the behaviour; Start handlers call StartOperation with a DoWork handler
 * and an optional callback. The form then locks its inputs, feeds progress reports into the label
 * and bar, and on completion reports the outcome and unlocks the inputs. The checked project list
 * hosts a hidden TextBox for renaming items in place. FrmProgressBox starts its worker on Load,
 * updates its label, style or bar value from progress reports, and closes itself when the work
 * ends.
 */
namespace Torleren.EnvironmentManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

	public class FrmProjectOperation : Form
	{
        private IContainer components = null;
		/// <summary>
		/// Set true just before RunWorkerAsync and false at the start of Operation_Completed;
		/// btnCancel_Click uses it to choose between offering to cancel and closing the dialog.
		/// </summary>
		private bool operationInProgress = false;
		private BackgroundWorkerEx worker = null;
		public string ProjectResultString = string.Empty;
        /// <summary>
        /// Replaced on each StartOperation call and invoked only when the work ends without error
        /// or cancellation.
        /// </summary>
        private FrmProjectOperation.OperationCompletedDelegate workDone = null;
        protected ScadaProduct product;
        protected ScadaProject parentProject;
		protected Button btnStart;
        private Button btnCancel;
		protected Label lblOperationPath;
		protected TextBox txtPath;
        private TextBox editBox;
        /// <summary>
        /// Prefix set by a progress report of -1 and put in front of the text of later 0 to 100
        /// reports.
        /// </summary>
        private string progressStartString;
		protected CheckedListBox projectListBox;
		private Label lblProjects;
		private ProgressBar progressBar;
        /// <summary>
        /// Read when the dialog closes: above zero gives DialogResult.OK, otherwise
        /// DialogResult.Cancel.
        /// </summary>
        protected int operationsCompleted;
		private GroupBox groupOptions;
		private CheckBox checkSubDirectories;
		private CheckBox checkCompiled;
		private CheckBox checkINI;
		private GroupBox groupOperation;
		private Label lblProgress;
        protected internal Button btnBrowse;

		public FrmProjectOperation() : this(null, null)
		{
		}

        public FrmProjectOperation(ScadaProduct product) : this(product, null)
        {
        }

		public FrmProjectOperation(ScadaProduct product, ScadaProject parentProject)
		{
			this.product = product;
			this.parentProject = parentProject;
            this.Font = new Font("Tahoma", 8.25f);

			InitializeComponent();

            // Created after InitializeComponent because projectListBox must exist to host it. As a
            // child of the list, its coordinates are in the list's client space, the same space
            // GetItemRectangle returns.
            editBox = new TextBox();
            editBox.Location = new Point(0, 0);
            editBox.Size = new Size(0, 0);
            editBox.KeyPress += new KeyPressEventHandler(EditOver);
            editBox.LostFocus += new EventHandler(FocusOver);
            projectListBox.Controls.AddRange(new Control[] { editBox });
            editBox.Hide();
		}

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                UserInterface.AddDropShadow(ref cp);

                return cp;
            }
        }

		/// <summary>
		/// Goes through the cancel button so the same rules apply: during an operation the user is
		/// asked to cancel rather than the dialog closing.
		/// </summary>
		protected void CloseOperationDialog()
		{
			btnCancel.PerformClick();
		}

		/// <summary>
		/// Combines one flag per ticked option box. With the designer defaults only subdirectories
		/// is ticked, giving OP_SUBDIRECTORIES alone. The literal 0 converts implicitly to the enum
		/// type.
		/// </summary>
		protected CTZArchive.OperationFlags GetOperationFlags()
		{
			CTZArchive.OperationFlags flags = CTZArchive.OperationFlags.None;

			flags |= checkSubDirectories.Checked ? CTZArchive.OperationFlags.OP_SUBDIRECTORIES : 0;
			flags |= checkINI.Checked ? CTZArchive.OperationFlags.OP_SYSTEM_FILES : 0;
			flags |= checkCompiled.Checked ? CTZArchive.OperationFlags.OP_COMPILED_FILES : 0;

			return flags;
		}

        protected virtual void btnBrowse_Click(object sender, EventArgs e)
        {
        }

        protected virtual void FillProjectListBox()
        {
        }

		/// <summary>
		/// Start is enabled only when at least one project is checked and the path is not empty. It
		/// is re-evaluated on path edits and on list mouse and key events.
		/// </summary>
		protected void UpdateStartBtn()
		{
			bool enable = false;

			if ((projectListBox.CheckedItems.Count > 0) && (txtPath.Text.Length > 0))
			{
				enable = true;
			}

			btnStart.Enabled = enable;
		}

		protected virtual void btnStart_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The worker is passed as the single element of an object array, so the DoWork handler
		/// reads it from e.Argument at index 0 to report progress and check for cancellation. The
		/// inputs stay disabled until Operation_Completed re-enables them.
		/// </summary>
		protected void StartOperation(DoWorkEventHandler doWork, OperationCompletedDelegate workDoneDelegate)
		{
			progressBar.Value = 0;
			txtPath.Enabled = false;
			btnStart.Enabled = false;
            btnBrowse.Enabled = false;
            checkCompiled.Enabled = false;
            checkINI.Enabled = false;
            checkSubDirectories.Enabled = false;
            projectListBox.Enabled = false;
            btnCancel.Text = Program.GetLocalisedString("Cancel");

            workDone = workDoneDelegate;

			// A new worker is created for every run, so handlers attached to an earlier run stay
			// on the old instance.
			worker = new BackgroundWorkerEx();
			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += doWork;
			worker.ProgressChanged += new ProgressChangedEventHandler(Operation_ProgressChanged);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Operation_Completed);

			object[] o = new object[] { worker };

			operationInProgress = true;
			worker.RunWorkerAsync(o);
		}

        /// <summary>
        /// Commits the editor text to the selected item and hides the editor.
        /// FrmProjectOperation_KeyDown also calls this with null arguments for both Enter and
        /// Escape, so Escape commits the edit too.
        /// </summary>
        private void FocusOver(object sender, EventArgs e)
        {
            projectListBox.Items[projectListBox.SelectedIndex] = editBox.Text;
            editBox.Hide();
        }

        /// <summary>
        /// Only Enter ('\r') commits; other keys type into the box normally.
        /// </summary>
        private void EditOver(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                projectListBox.Items[projectListBox.SelectedIndex] = editBox.Text;
                editBox.Hide();
            }
        }

        /// <summary>
        /// Does nothing when no item is selected.
        /// </summary>
        private void CreateEditBox()
        {
            if (projectListBox.SelectedIndex >= 0)
            {
                // The offset skips the check box glyph. For example, an item rectangle at X=0 and
                // width 200 places the editor at X=15 with width 185.
                int CHARACTER_SIZE = 15;
                Rectangle rect = projectListBox.GetItemRectangle(projectListBox.SelectedIndex);
                
                editBox.Location = new Point(rect.X + CHARACTER_SIZE, rect.Y);
                editBox.Size = new Size(rect.Width - CHARACTER_SIZE, rect.Height);
                editBox.Text = projectListBox.Items[projectListBox.SelectedIndex].ToString();
                editBox.Show();

                // Focus followed by SelectAll lets typing replace the whole existing name.
                editBox.Focus();
                editBox.SelectAll();
            }
        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (operationInProgress)
			{
				// Locker stays reset while the question is on screen and is set again afterward,
				// whatever the answer.
				worker.Locker.Reset();

				if (UserInterface.AskQuestion("Operation in progress", "Do you want to cancel the current operation?", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// This only requests cancellation. The work stops only if the DoWork handler
					// checks CancellationPending, and the outcome arrives in Operation_Completed.
					worker.CancelAsync();
				}

				worker.Locker.Set();
			}
			else
			{
                if (operationsCompleted > 0)
                {
				    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

				Close();
			}
		}

		private void txtPath_TextChanged(object sender, EventArgs e)
		{
			UpdateStartBtn();
		}

		private void projectListBox_MouseUp(object sender, MouseEventArgs e)
		{
            UpdateStartBtn();
		}

		/// <summary>
		/// Reports of 0 to 100 move the bar and show the prefix plus the message. A report of -1
		/// replaces the prefix without moving the bar, and any other value is ignored. For example,
		/// (-1, "Copying ") then (40, "a.ctz") shows "Copying a.ctz" at 40%.
		/// </summary>
		void Operation_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string userState = e.UserState as string;

			if ((e.ProgressPercentage >= 0) && (e.ProgressPercentage <= 100))
			{
				progressBar.Value = e.ProgressPercentage;
				lblProgress.Text = progressStartString + userState;
			}
			else if (e.ProgressPercentage == -1)
			{
				lblProgress.Text = progressStartString = userState;
			}
		}

		/// <summary>
		/// An error takes precedence over cancellation, and the callback runs only on success. The
		/// controls are always restored afterwards, so the bar returns to 0 straight after being
		/// set to 100.
		/// </summary>
		void Operation_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			operationInProgress = false;

			if (e.Error != null)
			{
				UserInterface.ShowMessage("Results", "Operation failed: " + e.Error.ToString(), MessageBoxIcon.Error);
			}
			else if (e.Cancelled)
			{
				UserInterface.ShowMessage("Results", "Operation was cancelled.", MessageBoxIcon.Error);
			}
			else
			{
                lblProgress.Text = Program.GetLocalisedString("operationComplete");
                progressBar.Value = 100;

                if (workDone != null)
                {
                    workDone.Invoke();
                }
            }

			progressBar.Value = 0;
			txtPath.Enabled = true;
			btnStart.Enabled = true;
            btnBrowse.Enabled = true;
			checkCompiled.Enabled = true;
			checkINI.Enabled = true;
			checkSubDirectories.Enabled = true;
			projectListBox.Enabled = true;
			lblProgress.Text = Program.GetLocalisedString("Progress");
			btnCancel.Text = Program.GetLocalisedString("Close");
		}

        private void projectListBox_DoubleClick(object sender, EventArgs e)
        {
            CreateEditBox();
        }

        /// <summary>
        /// F2 opens the in-place editor on the selected item; any other key re-checks whether Start
        /// can be enabled.
        /// </summary>
        private void projectListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                CreateEditBox();
            }
            else
            {
                UpdateStartBtn();
            }
        }

        private void projectListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            UpdateStartBtn();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. When the
        /// editor is open, Enter and Escape close it; otherwise they click Start or Cancel.
        /// </summary>
        private void FrmProjectOperation_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (editBox.Visible == true)
                    {
                        FocusOver(null, null);
                    }
                    else
                    {
                        btnStart.PerformClick();
                    }
                    break;

                case Keys.Escape:
                    if (editBox.Visible == true)
                    {
                        FocusOver(null, null);
                    }
                    else
                    {
                        btnCancel.PerformClick();
                    }
                    break;
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectOperation));
            this.groupOperation = new System.Windows.Forms.GroupBox();
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.checkCompiled = new System.Windows.Forms.CheckBox();
            this.checkINI = new System.Windows.Forms.CheckBox();
            this.checkSubDirectories = new System.Windows.Forms.CheckBox();
            this.projectListBox = new System.Windows.Forms.CheckedListBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblProjects = new System.Windows.Forms.Label();
            this.lblOperationPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.groupOperation.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOperation
            // 
            resources.ApplyResources(this.groupOperation, "groupOperation");
            this.groupOperation.BackColor = System.Drawing.SystemColors.Control;
            this.groupOperation.Controls.Add(this.groupOptions);
            this.groupOperation.Controls.Add(this.projectListBox);
            this.groupOperation.Controls.Add(this.btnBrowse);
            this.groupOperation.Controls.Add(this.lblProjects);
            this.groupOperation.Controls.Add(this.lblOperationPath);
            this.groupOperation.Controls.Add(this.txtPath);
            this.groupOperation.Name = "groupOperation";
            this.groupOperation.TabStop = false;
            // 
            // groupOptions
            // 
            resources.ApplyResources(this.groupOptions, "groupOptions");
            this.groupOptions.Controls.Add(this.checkCompiled);
            this.groupOptions.Controls.Add(this.checkINI);
            this.groupOptions.Controls.Add(this.checkSubDirectories);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.TabStop = false;
            // 
            // checkCompiled
            // 
            resources.ApplyResources(this.checkCompiled, "checkCompiled");
            this.checkCompiled.Name = "checkCompiled";
            this.checkCompiled.UseVisualStyleBackColor = true;
            // 
            // checkINI
            // 
            resources.ApplyResources(this.checkINI, "checkINI");
            this.checkINI.Name = "checkINI";
            this.checkINI.UseVisualStyleBackColor = true;
            // 
            // checkSubDirectories
            // 
            resources.ApplyResources(this.checkSubDirectories, "checkSubDirectories");
            this.checkSubDirectories.Checked = true;
            this.checkSubDirectories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSubDirectories.Name = "checkSubDirectories";
            this.checkSubDirectories.UseVisualStyleBackColor = true;
            // 
            // projectListBox
            // 
            resources.ApplyResources(this.projectListBox, "projectListBox");
            this.projectListBox.CheckOnClick = true;
            this.projectListBox.FormattingEnabled = true;
            this.projectListBox.Name = "projectListBox";
            this.projectListBox.ThreeDCheckBoxes = true;
            this.projectListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.projectListBox_MouseUp);
            this.projectListBox.DoubleClick += new System.EventHandler(this.projectListBox_DoubleClick);
            this.projectListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.projectListBox_KeyPress);
            this.projectListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.projectListBox_KeyDown);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblProjects
            // 
            resources.ApplyResources(this.lblProjects, "lblProjects");
            this.lblProjects.Name = "lblProjects";
            // 
            // lblOperationPath
            // 
            resources.ApplyResources(this.lblOperationPath, "lblOperationPath");
            this.lblOperationPath.Name = "lblOperationPath";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.ForeColor = System.Drawing.Color.GreenYellow;
            this.progressBar.Name = "progressBar";
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // FrmProjectOperation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupOperation);
            this.KeyPreview = true;
            this.Name = "FrmProjectOperation";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmProjectOperation_KeyDown);
            this.groupOperation.ResumeLayout(false);
            this.groupOperation.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Parameterless callback run on the completion handler's thread after a successful
		/// operation.
		/// </summary>
		protected delegate void OperationCompletedDelegate();
    }

    /// <summary>
    /// Progress dialog with no control box whose worker is created in the constructor but started
    /// only when the form loads.
    /// </summary>
    public class FrmProgressBox : Form
    {
        private BackgroundWorkerEx worker;
        private bool _cancellable = false;
        private object[] _arguments;
        private IContainer components = null;
        private ProgressBar progressBar;
        private Label lblWait;
        private Button btnCancel;

        /// <summary>
        /// Each shorter constructor fills one default: title "Working", text "Please wait...",
        /// Marquee style, then width factor 1.
        /// </summary>
        public FrmProgressBox(DoWorkEventHandler workFn)
            : this(workFn, "Working")
        {            
        }

        public FrmProgressBox(DoWorkEventHandler workFn, string titleText)
            : this(workFn, titleText, "Please wait...")
        {            
        }

        public FrmProgressBox(DoWorkEventHandler workFn, string titleText, string waitText)
            : this(workFn, titleText, waitText, ProgressBarStyle.Marquee)
        {
        }

        public FrmProgressBox(DoWorkEventHandler workFn, string titleText, string waitText, ProgressBarStyle style)
            : this(workFn, titleText, waitText, style, 1)
        {
        }

        //Provide the ability to specify different dialog size
        public FrmProgressBox(DoWorkEventHandler workFn, string titleText, string waitText, ProgressBarStyle style, double dialogWidthFactor)
        {
            InitializeComponent();

            this.Text = titleText;
            lblWait.Text = waitText;
            progressBar.Style = style;

            // Scales the designer width; a factor of 1.5 on 300 pixels gives 450, and the cast
            // truncates any fraction.
            this.Width = (int)(this.Width * dialogWidthFactor);

            worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += workFn;
            worker.ProgressChanged += new ProgressChangedEventHandler(Work_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Work_Completed);
        }

        /// <summary>
        /// Must be set before the form loads, because Load copies it into the worker's argument
        /// array.
        /// </summary>
        public object[] Arguments
        {
            get
            {
                return _arguments;
            }
            set
            {
                _arguments = value;
            }
        }

        /// <summary>
        /// Read once on Load to decide whether the cancel button is shown.
        /// </summary>
        public bool Cancellable
        {
            get
            {
                return _cancellable;
            }
            set
            {
                _cancellable = value;
            }
        }

        /// <summary>
        /// Reflects whether Cancel was pressed, since the button is disabled only by
        /// btnCancel_Click. It does not reflect whether the work actually stopped.
        /// </summary>
        public bool Cancelled
        {
            get
            {
                bool cancelled = false;
                
                if (worker != null)
                {
                    cancelled = !btnCancel.Enabled;
                }

                return cancelled;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                UserInterface.AddDropShadow(ref cp);

                return cp;
            }
        }

        private void FrmProgressBox_Load(object sender, EventArgs e)
        {
            btnCancel.Visible = Cancellable;

            if (!btnCancel.Visible)
            {
                // Trims the client height at the button's top edge, so the hidden button's area is
                // cut off.
                this.ClientSize = new Size(this.ClientSize.Width, btnCancel.Top);
            }

            // DoWork receives { worker, Arguments } in e.Argument.
            object[] o = new object[] { worker, _arguments };
            worker.RunWorkerAsync(o);
        }

        /// <summary>
        /// A string UserState replaces the label text and a ProgressBarStyle UserState switches the
        /// bar style. The percentage is applied on every report and must lie within the bar's
        /// Minimum to Maximum range, or ProgressBar throws ArgumentOutOfRangeException.
        /// </summary>
        private void Work_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is string)
            {
                lblWait.Text = e.UserState as string;
            }
            else if (e.UserState is ProgressBarStyle)
            {
                progressBar.Style = (ProgressBarStyle)e.UserState;
            }

            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Closes whatever the outcome; errors and cancellation are not reported here.
        /// </summary>
        private void Work_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only requests cancellation; disabling the button is what makes Cancelled return true.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            worker.CancelAsync();
            btnCancel.Enabled = false;
            btnCancel.Text = "Cancelling...";
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgressBox));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblWait = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.progressBar.ForeColor = System.Drawing.Color.GreenYellow;
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.AutoEllipsis = true;
            this.lblWait.Name = "lblWait";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmProgressBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProgressBox";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmProgressBox_Load);
            this.ResumeLayout(false);
        }
    }

}
