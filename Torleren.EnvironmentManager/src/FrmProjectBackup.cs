/*
 * Backs up chosen projects of one product, each into its own .ctz file in a chosen folder. The
 * list holds either every project of the product or, when a parent project is given, that project
 * and its included projects found recursively, filtered by the system-project setting. Starting
 * checks the destination folder, offering to create it, then hands BackupOperation and
 * OperationCompleted to the base class's StartOperation. BackupOperation counts successful backups
 * in the shared operationsCompleted field, which OperationCompleted reads to report the result.
 */
namespace Torleren.EnvironmentManager
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Front end UI and logic for backing up projects.
    /// </summary>
    public class FrmProjectBackup : FrmProjectOperation
    {
        private IContainer components;

        /// <summary>
        /// The default constructor
        /// </summary>
        /// <param name="product">The <see cref="ScadaProduct"/> to backup</param>
        public FrmProjectBackup(ScadaProduct product) : base(product)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Limits the list to parentProject and the projects it includes, instead of every project
        /// of the product.
        /// </summary>
        public FrmProjectBackup(ScadaProduct product, ScadaProject parentProject) : base(product, parentProject)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a drop shadow to the window parameters used when the form's handle is created.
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

        protected override void FillProjectListBox()
        {
            // With no product the list stays empty.
            if (product != null)
            {
                // BeginUpdate and EndUpdate hold off repainting while the items are added.
                projectListBox.BeginUpdate();

                if (parentProject == null)
                {
                    foreach (ScadaProject project in product.Projects)
                    {
                        AddProject(project);
                    }
                }
                else
                {
                    // The parent goes first, followed by its included projects in the order
                    // AddIncludedProjects adds them.
                    AddProject(parentProject);
                    AddIncludedProjects(product, parentProject);
                }

                projectListBox.EndUpdate();
            }
        }

        protected override void btnBrowse_Click(object sender, EventArgs e)
        {
            string selectedPath = "";

            // The browser starts at the current path text with the desktop as root; the text
            // changes only when the user confirms.
            DialogResult result = UserInterface.BrowseForFolder("Choose destination folder", txtPath.Text, System.Environment.SpecialFolder.Desktop,
                                                                         true, ref selectedPath);
            if (result == DialogResult.OK)
            {
                txtPath.Text = selectedPath;
            }
        }

        protected override void btnStart_Click(object sender, EventArgs e)
        {
            bool doBackup = true;

            // A missing folder must be created or the backup is abandoned: Cancel, or a failure
            // creating it, leaves doBackup false and nothing starts.
            if (!System.IO.Directory.Exists(txtPath.Text))
            {
                DialogResult result = UserInterface.AskQuestion("Backup folder does not exist", "The folder '" + txtPath.Text + "' does not exist.\r\nDo you want to create it?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.OK)
                {
                    try
                    {
                        // Create output folder if it does not exist
                        System.IO.Directory.CreateDirectory(txtPath.Text);
                    }
                    catch (Exception ex)
                    {
                        UserInterface.ShowMessage("Failed to create folder.", "Could not create the folder '" + txtPath.Text + "'.\r\nError: " + ex.Message, MessageBoxIcon.Error);
                        doBackup = false;
                    }
                }
                else
                    doBackup = false;
            }
            
            if (doBackup)
            {
                // The completion callback reads operationsCompleted, which BackupOperation resets
                // and then counts.
                StartOperation(new DoWorkEventHandler(BackupOperation), new OperationCompletedDelegate(OperationCompleted));
            }
        }

        protected void OperationCompleted()
        {
            // Success means at least one backup; the message compares that count with the checked
            // projects, for example 2 of 3 when one was skipped or failed.
            if (operationsCompleted > 0)
            {
                DialogResult result = UserInterface.AskQuestion("Backup complete", String.Format("Backup of {0} of {1} project(s) completed successfully.\r\nView file(s) now?", operationsCompleted, projectListBox.CheckedItems.Count), 
                                                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    CodeUtilities.ShowInExplorer(txtPath.Text);
                }


                CloseOperationDialog();
            }
            else
            {
                // With nothing backed up the form stays open, so the user can adjust the selection
                // or folder.
                UserInterface.ShowMessage("Backup complete", "No projects were backed up.", MessageBoxIcon.Information);
            }
        }

        private void FrmProjectBackup_Load(object sender, EventArgs e)
        {
            // Set title
            Text += product.Name;

            FillProjectListBox();

            UpdateStartBtn();
        }

        /// <summary>
        /// Works depth-first: an included project's own includes are added before it, so for A
        /// including B and B including C the list reads A, C, B. Names that GetProject cannot
        /// resolve are skipped.
        /// </summary>
        private void AddIncludedProjects(ScadaProduct product, ScadaProject project)
        {
            ScadaProject includedProject;
            foreach (string includedProjectName in project.IncludedProjects)
            {
                includedProject = product.GetProject(includedProjectName);
                if (includedProject != null)
                {
                    // Add the children of the included project
                    if (includedProject.IncludedProjects.Count > 0)
                    {
                        AddIncludedProjects(product, includedProject);
                    }

                    AddProject(includedProject);                       
                }
            }
        }

        private void AddProject(ScadaProject project)
        {
            // System projects are listed only when the ShowSystemProjects setting is on; a name
            // already listed is not added twice, and each added item starts checked.
            if (Settings.Default.ShowSystemProjects || !project.IsSystem)
            {
                if (!projectListBox.Items.Contains(project.Name))
                {
                    projectListBox.Items.Add(project.Name, true);
                }
            }
        }


        private void BackupOperation(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;

            BackgroundWorkerEx thread = (BackgroundWorkerEx)args[0];
            // One archive instance, tied to the worker, serves every project in this run.
            CTZArchive archive = new CTZArchive(thread);

            // Reset so the count covers only this run.
            operationsCompleted = 0;

            int numProjects = projectListBox.CheckedItems.Count;

            // Waits on the worker's Locker before starting and again before and after each
            // project, and checks for cancellation right after the waits inside the loop.
            thread.Locker.WaitOne();
            // The sequence length is the number of checked projects; each loop pass ends with
            // StepCompleted unless it skips or stops early.
            thread.StartSequence(numProjects);
            foreach (object selectedItem in projectListBox.CheckedItems)
            {
                string projectName = selectedItem.ToString();
                thread.PushMessage(String.Format("Backing up project '{0}': ", projectName));
                // The file is named after the project inside the chosen folder, so folder Backups
                // and project Plant1 give Backups\Plant1.ctz.
                string backupFilePath = System.IO.Path.Combine(txtPath.Text, projectName + ".ctz");
                ScadaProject project = product.GetProject(projectName);
                // A name that no longer resolves to a project is not backed up but still completes
                // its step.
                if (project != null)
                {
                    thread.Locker.WaitOne();
                    if (thread.CancellationPending)
                        break;

                    if (System.IO.File.Exists(backupFilePath))
                    {
                        // Yes deletes the old file before backing up, No skips this project, and
                        // Cancel requests cancellation and leaves the loop.
                        DialogResult result = UserInterface.AskQuestionInvoked("File already exists.", String.Format("The file '{0}' already exists.  Overwrite?", backupFilePath),
                                                    MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2, this);
                        if (result == DialogResult.Yes)
                            System.IO.File.Delete(backupFilePath);
                        else if (result == DialogResult.No)
                        {
                            // The message pushed for this project is popped before skipping; the
                            // step is not marked completed.
                            thread.PopMessage();
                            continue;
                        }
                        else
                        {
                            thread.CancelAsync();
                            break;
                        }
                    }

                    // Backup the project
                    try
                    {
                        // Only a true result counts as a completed backup; false leaves the count
                        // unchanged and moves on to the next project.
                        if (archive.Backup(backupFilePath, project, GetOperationFlags()))
                        {
                            operationsCompleted++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while cancelling ends the loop quietly; any other shows its
                        // message and stops the remaining projects.
                        if (thread.CancellationPending)
                            break;

                        UserInterface.ShowMessageInvoked("Backup failed", String.Format("Error: {0}", ex.Message), MessageBoxIcon.Error, this);
                        break;
                    }
                }
                thread.StepCompleted();
                thread.PopMessage();
                thread.Locker.WaitOne();
                if (thread.CancellationPending)
                    break;
            }

            // Marks the DoWork result as cancelled whenever cancellation was requested, including
            // through the Cancel choice in the overwrite prompt.
            if (thread.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectBackup));
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.AccessibleDescription = null;
            this.btnStart.AccessibleName = null;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.BackgroundImage = null;
            this.btnStart.Font = null;
            // 
            // lblOperationPath
            // 
            this.lblOperationPath.AccessibleDescription = null;
            this.lblOperationPath.AccessibleName = null;
            resources.ApplyResources(this.lblOperationPath, "lblOperationPath");
            this.lblOperationPath.Font = null;
            // 
            // txtPath
            // 
            this.txtPath.AccessibleDescription = null;
            this.txtPath.AccessibleName = null;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.BackgroundImage = null;
            this.txtPath.Font = null;
            // 
            // projectListBox
            // 
            this.projectListBox.AccessibleDescription = null;
            this.projectListBox.AccessibleName = null;
            resources.ApplyResources(this.projectListBox, "projectListBox");
            this.projectListBox.BackgroundImage = null;
            this.projectListBox.Font = null;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleDescription = null;
            this.btnBrowse.AccessibleName = null;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackgroundImage = null;
            this.btnBrowse.Font = null;
            // 
            // FrmProjectBackup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "FrmProjectBackup";
            this.Load += new System.EventHandler(this.FrmProjectBackup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
