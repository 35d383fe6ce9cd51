/*
 * Lets the user pick project backup archives (.ctz or .zip), lists each one that exists as a
 * checked item, and restores the checked ones into the product on a background worker. The path
 * text box is the single source of truth: browsing appends to it, each text change rebuilds the
 * list, and RestoreOperation splits the same text again, so the list positions and the path order
 * must stay in step. Restores run through CTZArchive, and OperationCompleted reports the
 * operationsCompleted count once the worker ends.
 */
using System;
using System.IO;
using System.Management;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Torleren.EnvironmentManager
{
    public class FrmProjectRestore : FrmProjectOperation
    {
        private System.ComponentModel.IContainer components;

        public FrmProjectRestore(ScadaProduct product) : base(product)
        {
            this.Font = new System.Drawing.Font("Tahoma", 8.25f);
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Lets UserInterface.AddDropShadow adjust the base form's creation parameters
                // before the window handle is created.
                UserInterface.AddDropShadow(ref cp);
                return cp;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch on every call, adding one checked item per path that
        /// exists on disk, named by its file name without extension. Missing paths get no item, and
        /// RestoreOperation relies on that to keep its list index aligned.
        /// </summary>
        protected override void FillProjectListBox()
        {
            Cursor = Cursors.WaitCursor;
            Update();
            projectListBox.BeginUpdate();
            projectListBox.Items.Clear();

            if (txtPath.Text.Length > 0)
            {
                // Add items
                string[] files = Regex.Split(txtPath.Text, "; ");
                // Splitting is on semicolon plus space only, so "a.zip;b.zip" stays one path,
                // fails File.Exists and adds nothing.
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        projectListBox.Items.Add(Path.GetFileNameWithoutExtension(file), true);
                    }
                }
            }

            projectListBox.EndUpdate();
            UpdateStartBtn();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The browse dialog hands back the chosen file names in place of the array passed in.
        /// Selected paths are appended to any paths already in the box.
        /// </summary>
        protected override void btnBrowse_Click(object sender, EventArgs e)
        {
            string[] resultList = new string[1000];
            DialogResult result = UserInterface.BrowseForFiles("Select all project backups to restore",
                                                               "Project backups (*.ctz;*.zip)|*.ctz;*.zip",
                                                               ref resultList);
            
            if ((result == DialogResult.OK))
            {
                foreach (string path in resultList)
                {
                    if (path.Length > 0)
                    {
                        // Paths are joined with "; ", the exact separator that FillProjectListBox
                        // and RestoreOperation split on. Assigning txtPath.Text also raises
                        // TextChanged, which refills the list by itself.
                        if (txtPath.Text.Length > 0)
                        {
                            txtPath.Text += "; ";
                        }

                        txtPath.Text += path;
                    }
                }
            }

            // Runs even when the dialog is cancelled, so the list is rebuilt either way.
            FillProjectListBox();
        }

        protected override void btnStart_Click(object sender, EventArgs e)
        {
            StartOperation(new DoWorkEventHandler(RestoreOperation),
                           new OperationCompletedDelegate(OperationCompleted));
        }

        protected void OperationCompleted()
        {
            // Example: with 2 of 3 checked archives restored, this reports "Restore of 2 of 3" and
            // closes the dialog. With none restored, the dialog stays open so the user can change
            // the selection.
            if (operationsCompleted > 0)
            {
                UserInterface.ShowMessage("Restore complete", string.Format("Restore of {0} of {1} project(s) completed successfully.\n", operationsCompleted, projectListBox.CheckedItems.Count), MessageBoxIcon.Asterisk);
                CloseOperationDialog();
            }
            else
            {
                UserInterface.ShowMessage("Restore complete", "No projects were restored successfully.", MessageBoxIcon.Asterisk);
            }
        }

        private void FrmProjectRestore_Load(object sender, EventArgs e)
        {
            Text += product.Name;
            UpdateStartBtn();
        }

        private void RestoreOperation(object sender, DoWorkEventArgs e)
        {
            // The first element of the worker argument is the BackgroundWorkerEx that carries
            // progress, messages and cancellation for this run.
            object[] args = (object[])e.Argument;
            BackgroundWorkerEx bw = (BackgroundWorkerEx)args[0];
            CTZArchive archive = new CTZArchive(bw);

            this.operationsCompleted = 0;

            int numProjects = projectListBox.CheckedItems.Count;
            int currentPosition = 0;
            bw.Locker.WaitOne();
            // Progress is sized by checked items only, and StepCompleted below runs only inside
            // the checked branch, so the steps stay within that total.
            bw.StartSequence(numProjects);

            // The action to take when encountering an existing project
            DialogResult applyToAll = DialogResult.None;

            // Restore each project
            string[] filePaths = Regex.Split(txtPath.Text, "; ");
            foreach (string filePath in filePaths)
            {
                // A missing file leaves currentPosition unchanged because FillProjectListBox gave
                // it no item. For "a.zip; gone.zip; b.zip" the list holds a and b, and b is still
                // read at index 1.
                if (!File.Exists(filePath))
                {
                    if (UserInterface.AskQuestionInvoked("Project file not found", string.Format("Project archive: {0}\nError: File does not exist.\n\nContinue restoring projects?", filePath),
                                                         MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, this) == DialogResult.No)
                    {
                        break;
                    }

                    continue;
                }

                // Is this project checked?
                if (projectListBox.GetItemChecked(currentPosition))
                {
                    // Items hold names without extension, so the restored project takes the
                    // archive's file name.
                    string projectName = projectListBox.Items[currentPosition].ToString();
                    
                    string projectHint = string.Format("Restoring project '{0}': ", projectName);
                    bw.PushMessage(projectHint);

                    // An existing folder for that name triggers the replace, skip or cancel
                    // handling before any restore.
                    string projectPath = product.GetNewProjectPath(projectName);
                    if (Directory.Exists(projectPath))
                    {
                        // Project already exists
                        bw.Locker.WaitOne();
						
						InteractionResult result = new InteractionResult();
						// applyToAll stays None until the user ticks the checkbox in this prompt.
						// After that, its button answer is reused for every later existing folder
						// without asking.
						if (applyToAll == DialogResult.None)
						{
							// Ask user if they want to replace 
							const string applyToAllMessage = "Apply for all occurrences";
							bool applyToAllValue = false;
							result = UserInterface.AskQuestionWithCheckBoxInvoked("Folder already exists.",
										string.Format("The folder '{0}' already exists.  Replace?", projectPath),
										MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2, this, applyToAllMessage, applyToAllValue);

							if (result.CheckValue)
							{
								applyToAll = result.ButtonValue;
							}
						}
						else 
						{
							// Use the defaut button value
							result.ButtonValue = applyToAll;
						}

						// Yes deletes the folder's files (subfolders remain) so the archive can be
						// restored over it. A failed delete is reported, completes the step and
						// moves on to the next item without restoring.
						if (result.ButtonValue == DialogResult.Yes)
						{
							// Delete Project Directory
							CodeUtilities.RemoveReadOnlyAttributeFromDirectory(projectPath, true);
							// Remove all files and subdirectories
							string[] files = Directory.GetFiles(projectPath, "*", SearchOption.AllDirectories);
							try
							{
								foreach (string file in files)
								{
									File.Delete(file);
								}
							}
							catch (Exception deleteEx)
							{
								// Display error message
								UserInterface.ShowMessageInvoked("Overwrite failed", string.Format("Failed to delete the contents of folder '{0}'.\r\nError: {1}.\r\nThe project {2} will not be restored.", projectPath, deleteEx.Message, projectName), MessageBoxIcon.Error, this);
								bw.PopMessage();
								bw.StepCompleted();
								currentPosition++;
								continue;
							}
							// Restore Project
						}
						else if (result.ButtonValue == DialogResult.No)
						{
							// Skip Project Restore
                            bw.PopMessage();
                            // No skips this archive but still completes its step and advances the
                            // list index.
                            bw.StepCompleted();
							currentPosition++;
							continue;
						}
						else
						{
							// Cancel
							bw.CancelAsync();
							// Cancel, or any answer other than Yes or No, stops the whole run and
							// marks the worker result as cancelled.
							e.Cancel = true;
							break;
						}
                    }

                    // Restore 
                    try
                    {
                        // Checked again just before extraction, so a cancel requested during the
                        // prompts stops the run before the next restore begins.
                        bw.Locker.WaitOne();
                        if (bw.CancellationPending)
                        {
                            break;
                        }

                        // Only a true return counts as success. ProjectResultString is set only
                        // while it is empty, so it keeps the first restored name.
                        if (archive.Restore(filePath, projectName, product, GetOperationFlags()))
                        {
                            if (this.ProjectResultString.Length == 0)
                            {
                                this.ProjectResultString = projectName;
                            }
                            operationsCompleted++;
                        }
                    }
                    catch (Exception ex)
                    {
                        bw.Locker.WaitOne();
                        if (bw.CancellationPending)
                        {
                            break;
                        }

                        // A failed restore asks whether to go on. Yes falls through to complete
                        // the step, and No ends the loop.
                        DialogResult result = UserInterface.AskQuestionInvoked("Restore failed", string.Format("Project archive: {0}\nError: {1}\n\nContinue restoring projects?", 
                            filePath, ex.Message),
                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, this);
                        if (result == DialogResult.No)
                        {
                            break;
                        }
                    }

                    bw.StepCompleted();
                    bw.PopMessage();
                    bw.Locker.WaitOne();
                    if (bw.CancellationPending)
                    {
                        break;
                    }
                }

                currentPosition++;
            }

            // Covers every break taken on CancellationPending, so the worker finishes as cancelled
            // even though those breaks do not set e.Cancel themselves.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            FillProjectListBox();
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the form's resources to the controls inherited from FrmProjectOperation and
        /// hooks txtPath.TextChanged and Load to this class's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectRestore));
            SuspendLayout();
            // 
            // btnStart
            // 
            btnStart.AccessibleDescription = null;
            btnStart.AccessibleName = null;
            resources.ApplyResources(btnStart, "btnStart");
            btnStart.BackgroundImage = null;
            btnStart.Font = null;
            // 
            // lblOperationPath
            // 
            lblOperationPath.AccessibleDescription = null;
            lblOperationPath.AccessibleName = null;
            resources.ApplyResources(lblOperationPath, "lblOperationPath");
            lblOperationPath.Font = null;
            // 
            // txtPath
            // 
            txtPath.AccessibleDescription = null;
            txtPath.AccessibleName = null;
            resources.ApplyResources(txtPath, "txtPath");
            txtPath.BackgroundImage = null;
            txtPath.TextChanged += new EventHandler(this.txtPath_TextChanged);
            // 
            // projectListBox
            // 
            projectListBox.AccessibleDescription = null;
            projectListBox.AccessibleName = null;
            resources.ApplyResources(projectListBox, "projectListBox");
            projectListBox.BackgroundImage = null;
            // 
            // FrmProjectRestore
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            BackgroundImage = null;
            Name = "FrmProjectRestore";
            Load += new EventHandler(this.FrmProjectRestore_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
