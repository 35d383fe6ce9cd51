// ====================================================================
// Class : ScadaProject
// Description : Code relevant to reading Torleren project data.	
// ====================================================================

using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Management;
using System.Data;
using System.Text.RegularExpressions;

using GraphicsBuilder;

using Torleren.EnvironmentManager.Properties;

namespace Torleren.EnvironmentManager
{
	/// <summary>
	/// Each instance is one project node in the tree, tied to a folder of DBF tables. It reads
	/// those tables into summary objects, rewrites units.dbf ports for I/O conversion and restores
	/// them, and drives page updates, database packing, compiling and running through the project's
	/// product.
	/// </summary>
	public class ScadaProject : TreeNode
	{
		#region Fields

		// ====================================================================
		// Private Members
		// ====================================================================
		private bool isSystem;
		private bool isIncluded;
		/// <summary>
		/// Set by Summarise, StartRuntime and SetAsCurrent, and by ConvertUnitsDBF when still null.
		/// The summary readers use it without a null check, so they rely on Summarise having set it
		/// to a non-null product first.
		/// </summary>
		private ScadaProduct product;
        /// <summary>
        /// The read and link methods all write into this summary. PerformSummary points it at
        /// SummaryRecursive or SummaryIndividual before each pass, so every step in between fills
        /// whichever pass is running.
        /// </summary>
        private ScadaProjectSummary Summary;
		/// <summary>
		/// Progress reporter taken from the DoWork argument in Summarise. PerformSummary uses it
		/// for step counts, messages and cancellation checks.
		/// </summary>
		private BackgroundWorkerEx worker;
		/// <summary>
		/// Set while ConvertIO converts this project's included projects.
		/// </summary>
		private bool convertingIO;
        /// <summary>
        /// Maps each summary step to the label shown in its progress message. It is built once per
        /// instance on the first Summarise, and its Count of 10 is the number of progress steps per
        /// project.
        /// </summary>
        private Dictionary<SummariseDelegate, string> summariseDelegatesDictionary;

		/// <summary>
		/// Backup of units.dbf kept in the project folder. Its presence is what IOConverted
		/// reports, and the restore branch of ConvertUnitsDBF moves it back.
		/// </summary>
		private string sc_UnitsOriginal = "units-original-em.dbf";
		/// <summary>
		/// Project folder; every DBF path, the project.cit path and the INI folder entries are
		/// built from it.
		/// </summary>
		private string directory = "";
		// ====================================================================
		// Public Members
		// ====================================================================
		public List<string> IncludedProjects;
	
		/// <summary>
		/// Filled by Summarise from this project and every project it includes, directly or through
		/// others. It is a fresh, empty summary when there are no includes.
		/// </summary>
		public ScadaProjectSummary SummaryRecursive;
		/// <summary>
		/// Filled by Summarise from this project's own tables alone.
		/// </summary>
		public ScadaProjectSummary SummaryIndividual;
		// ====================================================================

        #endregion

        #region Constructors
		// ====================================================================
		// ScadaProject
		// ====================================================================
		public ScadaProject()
		{
		}
		// ====================================================================
		public ScadaProject(string name, string directory)
		{
			this.directory = directory;
			// Text and Name both hold the project name; ContainsNode matches children by Text
			// against Name.
			this.Text = this.Name = name;
			this.ImageIndex = this.SelectedImageIndex = 2;
			// Starts empty; the recursive walks resolve the names in it through the product's
			// GetProject.
			this.IncludedProjects = new List<string>();
		}
		// ====================================================================
		public ScadaProject(ScadaProject fromScadaProject)
		{
			this.directory = fromScadaProject.directory;
			
			this.isIncluded = fromScadaProject.isIncluded;
			this.isSystem = fromScadaProject.isSystem;
			this.product = fromScadaProject.product;

			this.Summary = fromScadaProject.Summary;
			this.Text = this.Name = fromScadaProject.Name;
			// Assigns the same list object, so both nodes see any change to the included project
			// names.
			this.IncludedProjects = fromScadaProject.IncludedProjects;
			this.ImageIndex = this.SelectedImageIndex = 2;
			// Gives the new node a clone of the source project as its child.
			this.Nodes.Add((ScadaProject) fromScadaProject.Clone());
		}
		// ====================================================================

		#endregion

		#region Properties
		public bool IsIncluded
		{
			get { return isIncluded; }
			set { isIncluded = value; }
		}
		// ====================================================================
		public bool IsSystem
		{
			get { return isSystem; }
			set { isSystem = value; }
		}
		// ====================================================================
		public string Directory
		{
			get
			{
				return directory;
			}
		}
		// ====================================================================
		public bool IOConverted
		{
			get
			{
				// True while the backup made by a conversion exists. A restore moves the backup
				// back over units.dbf, which makes this false again.
				return File.Exists(Path.Combine(this.Directory, sc_UnitsOriginal));
			}
		}
		// ====================================================================
		#endregion

		#region Methods

		// ====================================================================
		// Summarise
		// ====================================================================
        // This is used to create a summary report of this node and all of its children.
		public void Summarise(object sender, DoWorkEventArgs e)
		{	
			// The DoWork argument is an object array whose first element is the BackgroundWorkerEx
			// running this method.
			Object[] parameters = (Object[])e.Argument;
			this.worker = (BackgroundWorkerEx)parameters[0];

            if (summariseDelegatesDictionary == null)
            {
                summariseDelegatesDictionary = new Dictionary<SummariseDelegate, string>();
                summariseDelegatesDictionary.Add(this.SummariseClusters, "clusters");
                summariseDelegatesDictionary.Add(this.SummariseNetworkAddresses, "network addresses");
                summariseDelegatesDictionary.Add(this.SummariseServers, "servers");
                summariseDelegatesDictionary.Add(this.SummarisePorts, "ports");
                summariseDelegatesDictionary.Add(this.SummariseIODevices, "I/O devices");
                summariseDelegatesDictionary.Add(this.SummariseTags, "tags");
                summariseDelegatesDictionary.Add(this.SummariseTrends, "trends");
                summariseDelegatesDictionary.Add(this.SummariseAlarms, "alarms");
                summariseDelegatesDictionary.Add(this.SummariseReports, "reports");
                summariseDelegatesDictionary.Add(this.SummariseMimics, "mimics");
            }
			// Both summaries are replaced on each call, so nothing accumulates across repeated
			// summaries.
			this.SummaryRecursive = new ScadaProjectSummary();
			this.SummaryIndividual = new ScadaProjectSummary();
			
			// Without a product, nothing is read and both summaries stay empty.
			this.product = ProductManager.Instance.GetProductFromProject(this);
			
			if (this.product != null)
			{
				List<string> projectList = new List<string>();
				
				if (this.IncludedProjects.Count > 0)
				{
					// The list holds lower-cased names and includes this project itself.
					this.CreateRecursedProjectList(this, ref projectList);
					
					// The progress total counts every step of both passes: the recursive pass
					// covers projectList, and the individual pass adds one more project. With two
					// included projects there are 3 names, so (3 + 1) × 10 = 40 steps.
					this.worker.StartSequence((projectList.Count + 1) * summariseDelegatesDictionary.Count);
					
					this.PerformSummary(projectList, this.SummaryRecursive);
				}
				else
				{
					this.worker.StartSequence(summariseDelegatesDictionary.Count);
				}
				
				// The same list is reused for the individual pass, holding only this project's
				// lower-cased name.
				projectList.Clear();
				projectList.Add(this.Name.ToLower());
				this.PerformSummary(projectList, this.SummaryIndividual);
				this.worker.StopSequence();
				
				Thread.Sleep(500);
			}
		}
	
		// ====================================================================
		public bool ContainsNode(ScadaProject project)
		{
			// Only direct children are checked, comparing each child's Text with the project's
			// Name case-insensitively.
			foreach (TreeNode node in this.Nodes)
			{
				if (node.Text.ToLower() == project.Name.ToLower())
					return true;
			}
			
			return false;
		}

		// ====================================================================
		public void Run()
		{
			// The project is not started while either the runtime or the runtime manager process
			// is found. A message is shown and nothing else changes.
			if (CodeUtilities.ProcessIsRunning("torleren32.exe"))
			{
				UserInterface.ShowMessage(String.Format("Run '{0}'", this.Name),
										  "Torleren32.exe is currently running.\r\nYou need to close the runtime before you can run this project.",
										  MessageBoxIcon.Error);
				return;
			}
			if (CodeUtilities.ProcessIsRunning("runtimemanager.exe"))
			{
				UserInterface.ShowMessage(String.Format("Run '{0}'", this.Name),
										  "RuntimeManager.exe is currently running.\r\nYou need to close the runtime manager before you can run this project.",
										  MessageBoxIcon.Error);
				return;
			}
			// The INI entries are written before the compile and start tasks are queued.
			this.SetAsCurrent();
			this.CompileAndRun();
		}
		
		// ====================================================================
		public bool IsCompiled()
		{
			bool compiled = false;
			ProjectCitManager projectCit = null;

			// Compiled only when project.cit reports the state exactly "COMPILED". Any exception
			// while reading it yields false.
			try
			{
				projectCit = new ProjectCitManager(Path.Combine(this.Directory, "project.cit"));
				compiled = (projectCit.CompilationState == "COMPILED");
			}
			catch (Exception)
			{
			}
			finally
			{
				projectCit = null;
            	GC.Collect();
			}
			return compiled;
		}

		// ====================================================================
		private TaskResult StartRuntime(Object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
		{
			
			// Looked up again because this runs as a queued task after Run. With no product,
			// nothing happens.
			this.product = ProductManager.Instance.GetProductFromProject(this);
			
			if (this.product != null)
			{
				// Checked again here because the compile task queued before this one may have
				// failed. That is the only case the message covers.
				if (this.IsCompiled())
				{
					this.product.StartRuntime();
				}
				else
				{
					UserInterface.ShowMessage("Project not compiled",
											  String.Format("The project '{0}' failed to compile, so will not be run.", this.Name),
											  MessageBoxIcon.Error);
				}
			}

			// Reports success in every branch, including when no product is found or the project
			// is not compiled.
			return TaskResult.TR_SUCCEEDED;
		}

		// ====================================================================
		public TaskResult Compile(Object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
		{
			// args[0] must be a bool; CompileAndRun passes true.
			bool synchronous = (bool)args[0];
			
			this.Compile(synchronous);

			return TaskResult.TR_SUCCEEDED;
		}


		// ====================================================================
		public void Compile(bool synchronous)
		{
			ScadaProduct product = ProductManager.Instance.GetProductFromProject(this);
			
			// The synchronous flag is passed unchanged to the product found for this project.
			product.Compile(this, synchronous);
		}
		
		// ====================================================================
		public void ConvertIOTask(Object sender, DoWorkEventArgs e)
		{
			// The first element of the DoWork argument is the worker. ConvertIO(true) converts
			// this project and its includes.
			Object[] parameters = (Object[])e.Argument;
			BackgroundWorkerEx worker = (BackgroundWorkerEx)parameters[0];

			this.ConvertIO(true);
		}

		// ====================================================================
		public void RestoreIOTask(Object sender, DoWorkEventArgs e)
		{
			// Same layout as ConvertIOTask; ConvertIO(false) restores the backups instead.
			Object[] parameters = (Object[])e.Argument;
			BackgroundWorkerEx worker = (BackgroundWorkerEx)parameters[0];

			this.ConvertIO(false);
		}

		// ====================================================================
		public int ConvertIO(bool bToDisk)
		{
			// The product resolves the included project names below.
			ScadaProduct product = ProductManager.Instance.GetProductFromProject(this);
			// Counts 1 for each units.dbf actually rewritten or restored. If this project and two
			// included ones all change, the result is 3.
			int count = this.ConvertUnitsDBF(bToDisk);
			
			// Included projects are converted recursively. A project included twice is converted
			// twice; one that includes itself, directly or through others, is not entered again.
			this.convertingIO = true;
			foreach (string project in this.IncludedProjects)
			{
				ScadaProject includedProject = product.GetProject(project);
				if (includedProject != null && !includedProject.convertingIO)
				{
					count += includedProject.ConvertIO(bToDisk);
				}
			}
			// Cleared after the loop so that a later, separate conversion of this project is not
			// skipped.
			this.convertingIO = false;
			
			return count;
		}

		// ====================================================================
		private int ConvertUnitsDBF(bool bToDisk)
		{
			bool result = false;
			
			string unitsFile = Path.Combine(this.Directory, "units.dbf");
			string unitsOrigFile = Path.Combine(this.Directory, sc_UnitsOriginal);
			if (!bToDisk)
			{
				// Restores only when both the backup and units.dbf exist. units.dbf is deleted,
				// the backup is moved into its place (which removes the backup and so clears
				// IOConverted), and the restored file's write time is set to now.
				if (File.Exists(unitsOrigFile) && File.Exists(unitsFile))
				{
					File.Delete(unitsFile);
					File.Move(unitsOrigFile, unitsFile);
					File.SetLastWriteTime(unitsFile, DateTime.Now);
					result = true;
				}
			}
			else
			{
				// The backup is made only when there is none yet, so a second conversion keeps
				// the original ports in it rather than already converted ones.
				if (!File.Exists(unitsOrigFile))
				{
					File.Copy(unitsFile, unitsOrigFile);
				}

				// The product is needed for its version check below.
				if (this.product == null)
					this.product = ProductManager.Instance.GetProductFromProject(this);

				// If units.dbf cannot be read, 0 is returned, but a backup created just above
				// remains.
				DataTable unitsTable = DBFFile.TryAndRead(unitsFile);
				if (unitsTable == null)
					return 0;
				
				foreach (DataRow unitsRow in unitsTable.Rows)
				{
					string port = unitsRow["PORT"].ToString();
					
					// Rows already on MEMORY or DISKDRV, in any letter case, are left as they are.
					if (!port.Equals("MEMORY", StringComparison.CurrentCultureIgnoreCase) &&
                    	!port.Equals("DISKDRV", StringComparison.CurrentCultureIgnoreCase))
					{
						// When PersistToDiskDrv is on or IsV720OrHigher is false, the row moves to
						// the DISKDRV port and its old port is kept in COMMENT. Otherwise the port
						// stays, and MEMORY and PERSIST are set. Example in disk mode: a row on
						// COM1 becomes PORT=DISKDRV, COMMENT="Original port: COM1".
						if (Settings.Default.PersistToDiskDrv || !this.product.IsV720OrHigher)
						{
							unitsRow["COMMENT"] = "Original port: " + port;						
							unitsRow["PORT"] = "DISKDRV";
						}
						else
						{
							unitsRow["COMMENT"] = "MEMORY mode, PERSIST set by EM";
							unitsRow["MEMORY"] = "TRUE";
							unitsRow["PERSIST"] = "TRUE";
						}
					}
				}
				 
				// The result is 1 only if the table was written back.
				result = DBFFile.TryAndWrite(unitsTable, unitsFile);
			}
			
			return (result ? 1 : 0);
		}

		// ====================================================================
		public void UpdatePagesTask(Object sender, DoWorkEventArgs e)
		{
			// The DoWork argument holds the worker and a nested object array of two bools:
			// recurse, then fastUpdate.
			Object[] parameters = (Object[])e.Argument;
			BackgroundWorkerEx worker = (BackgroundWorkerEx)parameters[0]; 
			Object[] args = (Object[])parameters[1];

			bool recurse = (bool)args[0];
			bool fastUpdate = (bool)args[1];

			this.UpdatePages(recurse, fastUpdate, worker);
		}
		
		// ====================================================================
		public void UpdatePages(bool bRecurse, bool fastUpdate, BackgroundWorkerEx worker)
		{
			ScadaProduct product = ProductManager.Instance.GetProductFromProject(this);
			// The current ShowSystemProjects value is saved so it can be put back after the run;
			// it is set to 1 for the run itself.
			string showSystemProjects = product.GetINIString("CtExplore", "ShowSystemProjects", "0");

			// When a configuration environment is open, Torleren Explorer is closed. The loop then
			// polls every 50 ms until none is active or cancellation is requested. startupConfig
			// remembers this so the environment is started again at the end.
			bool startupConfig = product.IsAnyStartupConfigurationActive();
			if (startupConfig)
			{
				worker.PushMessage("Waiting for configuration environment to close...");
				product.CloseTorlerenExplorer();

				while (product.IsAnyStartupConfigurationActive())
				{
					if (worker.CancellationPending)
						break;
					Thread.Sleep(50);
				}
				Thread.Sleep(1000);
				worker.PopMessage();
			}
			// A cancellation here returns before any INI setting or monitoring is changed, and the
			// closed configuration environment is not restarted.
			if (worker.CancellationPending)
				return;
			
			worker.PushMessage("Preparing to update pages...");
			
			product.SetINIString("CtExplore", "ShowSystemProjects", "1");
			
			List<ScadaProject> projectList = new List<ScadaProject>();

			// Includes come first, deepest first, with this project last. Example: if this
			// includes B and B includes C, the order is C, B, this.
			if (bRecurse)
				this.AddIncludedProjects(ref projectList, this, product);

			projectList.Add(this);
			
			// A hidden Graphics Builder instance does the selecting and updating; it is quit after
			// the loop.
			IGraphicsBuilder graphicsBuilder = new GraphicsBuilderClass();
			graphicsBuilder.Visible = false;
			
			Thread.Sleep(1000);
			
			// Watching of the master DBF is off during the loop. Afterwards it is set from the
			// WatchMasterDBF setting, not from its earlier state.
			product.EnableMonitoringOfMasterDBF(false);
			
			// One progress step per project.
			worker.StartSequence(projectList.Count);
			worker.AppendProgressPercentage = true;
			
			int count = 1;
			int updated = 0;
			
			worker.PopMessage();
			
			foreach (ScadaProject project in projectList)
			{
				if (worker.CancellationPending)
					break;
				
				// count is raised here, before any error handling, so count <= projectList.Count
				// below holds for every project but the last. Example with 3 projects: on the
				// third, count becomes 4.
				worker.PushMessage(String.Format("Updating pages in project {0} of {1}: {2} - ", count++, projectList.Count, project.Name));
				
				bool bSelect = true;
				// Selection is skipped when Graphics Builder already has this project selected,
				// compared case-insensitively.
				if (graphicsBuilder.ProjectSelected().ToLower() != project.Name.ToLower())
				{
					try
					{
						graphicsBuilder.ProjectSelect(project.Name);
					}
					catch (Exception ex)
					{
						bSelect = false;

						// For a project that is not last, the error dialog runs on the UI thread
						// and answering No ends the loop. For the last project, the error is only
						// shown.
						if (count <= projectList.Count)
						{
							DialogResult result = (DialogResult)FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowUpdatePagesError), new Object[] {project, ex});
							if (result == DialogResult.No)
							{
								worker.PopMessage();
								break;
							}
						}
						else
						{
							FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowUpdatePagesErrorNoAsk), new Object[] {project, ex});
							worker.PopMessage();
							break;
						}
					}
				}
				// Pages are updated only when selection succeeded or was not needed. If selection
				// failed and the dialog was not answered No, the loop goes on to the next project
				// without counting this one.
				if (bSelect)
				{
					try
					{
						graphicsBuilder.ProjectUpdatePages(fastUpdate);
						// updated counts only projects whose update raised no exception.
						updated++;
					}
					catch (Exception ex)
					{
						if (count <= projectList.Count)
						{
							DialogResult result = (DialogResult)FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowUpdatePagesError), new Object[] {project, ex});
							if (result == DialogResult.No)
							{
								worker.PopMessage();	
								break;
							}
						}
						else
						{
							FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowUpdatePagesErrorNoAsk), new Object[] {project, ex});
							worker.PopMessage();
							break;
						}
					}
				}
				// Each pass ends with a one-second pause, a progress step and the popping of this
				// project's message; a break above skips all three.
				Thread.Sleep(1000);
				worker.StepCompleted();
				worker.PopMessage();
			}
			// The result message stays pushed until Graphics Builder has quit and the
			// configuration environment has closed.
			worker.PushMessage(String.Format("Updated pages in {0} of {1} projects - ", updated, projectList.Count));	
			worker.AppendProgressPercentage = false;
			
			graphicsBuilder.Quit();

			Thread.Sleep(1000);
			
			// Waits with no cancellation check until the startup configuration is no longer
			// active.
			while (product.IsStartupConfigurationActive())
			{
				Thread.Sleep(50);
			}

			Thread.Sleep(1000);
			worker.PopMessage();
			
			worker.PushMessage("Restoring Torleren Explorer settings...");
			product.SetINIString("CtExplore", "ShowSystemProjects", showSystemProjects);

			Thread.Sleep(1000);
			
			// The configuration environment is restarted only if one was open when the method
			// began.
			if (startupConfig)
			{
				product.StartConfig();
				Thread.Sleep(1000);
			}

			product.EnableMonitoringOfMasterDBF(Settings.Default.WatchMasterDBF);
		}

		// ====================================================================
		public void PackTask(Object sender, DoWorkEventArgs e)
		{
			Object[] parameters = (Object[])e.Argument;
			BackgroundWorkerEx worker = (BackgroundWorkerEx)parameters[0];
			// Same argument layout as UpdatePagesTask, but with a single bool, recurse.
			Object[] args = (Object[])parameters[1];
			bool recurse = (bool)args[0];

			this.Pack(recurse, worker);
		}

		// ====================================================================
		public void Pack(bool bRecurse, BackgroundWorkerEx worker)
		{
			// Follows the same steps as UpdatePages, using ProjectPackDatabase and the pack error
			// dialogs. The project order also differs.
			ScadaProduct product = ProductManager.Instance.GetProductFromProject(this);
			string showSystemProjects = product.GetINIString("CtExplore", "ShowSystemProjects", "0");

			bool startupConfig = product.IsAnyStartupConfigurationActive();
			if (startupConfig)
			{
				worker.PushMessage("Waiting for configuration environment to close...");
				product.CloseTorlerenExplorer();

				while (product.IsAnyStartupConfigurationActive())
				{
					if (worker.CancellationPending)
						break;
					Thread.Sleep(50);
				}
				Thread.Sleep(1000);
				worker.PopMessage();
			}
			if (worker.CancellationPending)
				return;

			worker.PushMessage("Preparing to pack...");
			product.SetINIString("CtExplore", "ShowSystemProjects", "1");
			
			List<ScadaProject> projectList = new List<ScadaProject>();
			// This project is listed first, then its includes, deepest first. Example: if this
			// includes B and B includes C, the order is this, C, B.
			projectList.Add(this);

			if (bRecurse)
				this.AddIncludedProjects(ref projectList, this, product);

			IGraphicsBuilder graphicsBuilder = new GraphicsBuilderClass();
			graphicsBuilder.Visible = false;

			Thread.Sleep(1000);
			
			product.EnableMonitoringOfMasterDBF(false);
	
			worker.StartSequence(projectList.Count);
			worker.AppendProgressPercentage = true;
			
			int count = 1;
			int packed = 0;
			
			worker.PopMessage();
			
			foreach (ScadaProject project in projectList)
			{
				if (worker.CancellationPending)
					break;
			
				// count is raised before it is compared, so errors on every project but the last
				// ask whether to go on.
				worker.PushMessage(String.Format("Packing project {0} of {1}: {2} - ", count++, projectList.Count, project.Name));
				
				bool bSelect = true;
				if (graphicsBuilder.ProjectSelected().ToLower() != project.Name.ToLower())
				{
					try {
						graphicsBuilder.ProjectSelect(project.Name);
					}
					catch (Exception ex)
					{
						bSelect = false;
						
						if (count <= projectList.Count)
						{
							DialogResult result = (DialogResult)FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowPackError), new Object[] {project, ex});
							if (result == DialogResult.No)
							{
								worker.PopMessage();
								break;
							}
						}
						else
						{
							FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowPackErrorNoAsk), new Object[] {project, ex});
							worker.PopMessage();
							break;
						}
					}
				}
				if (bSelect)
				{
					try 
					{
						graphicsBuilder.ProjectPackDatabase();
						// packed counts only projects whose pack raised no exception.
						packed++;
					}
					catch (Exception ex)
					{
						if (count <= projectList.Count)
						{
							DialogResult result = (DialogResult)FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowPackError), new Object[] {project, ex});
							if (result == DialogResult.No)
							{
								worker.PopMessage();
								break;
							}
						}
						else
						{
							FrmMain.Instance.Invoke(new FrmMain.ShowErrorDelegate(FrmMain.Instance.ShowPackErrorNoAsk), new Object[] {project, ex});
							worker.PopMessage();
							break;
						}
					}
				}
				Thread.Sleep(1000);
				worker.StepCompleted();
				worker.PopMessage();
			}
			worker.PushMessage(String.Format("Packed {0} of {1} projects - ", packed, projectList.Count));
			worker.AppendProgressPercentage = false;
			
			graphicsBuilder.Quit();
			
			Thread.Sleep(1000);
			
			while (product.IsStartupConfigurationActive())
			{
				Thread.Sleep(50);
			}
	
			Thread.Sleep(1000);
			worker.PopMessage();
			
			worker.PushMessage("Restoring Torleren Explorer settings...");
			product.SetINIString("CtExplore", "ShowSystemProjects", showSystemProjects);
			
			Thread.Sleep(1000);
			
			if (startupConfig)
			{
				product.StartConfig();
				Thread.Sleep(1000);
			}
			
			product.EnableMonitoringOfMasterDBF(Settings.Default.WatchMasterDBF);
		}
		
		// ====================================================================
		public void SetAsCurrent()
		{
			// With no product, nothing is written.
			this.product = ProductManager.Instance.GetProductFromProject(this);
			
			if (this.product != null)
			{
				// Records this project's name and folder in the CtEdit section; LastDatabasePath
				// and Run both get the folder.
				this.product.SetINIString("CtEdit", "LastDatabase", this.Name);
				this.product.SetINIString("CtEdit", "LastDatabasePath", this.Directory);
				this.product.SetINIString("CtEdit", "Run", this.Directory);
			}
		}
		
		// ====================================================================
		private void AddIncludedProjects(ref List<ScadaProject> projectList, ScadaProject project, ScadaProduct product)
		{
			foreach (string name in project.IncludedProjects)
			{
				// Names the product cannot resolve are skipped.
				ScadaProject includedProject = product.GetProject(name);
				if (includedProject != null && !projectList.Contains(includedProject))
				{
					// Included projects are added depth first, before their includers, and any
					// duplicates are skipped. A project is listed while its own includes are
					// added, so one that includes it is not entered again, then moved after them.
					projectList.Add(includedProject);
					AddIncludedProjects(ref projectList, includedProject, product);
					
					projectList.Remove(includedProject);
                    projectList.Add(includedProject);
				}
			}
		}
		
		// ====================================================================
		private void CompileAndRun()
		{
			TaskSequence ts = new TaskSequence();
			// Compile is queued only when IsCompiled is false. The runtime start is always queued
			// and checks compilation itself.
			if (!this.IsCompiled())
			{
				ts.AddTask(new Task("Compile project", new Task.TaskDelegate(this.Compile), true, new Object[] {true}));
			}
			ts.AddTask(new Task("Start runtime", new Task.TaskDelegate(this.StartRuntime), true, new Object[] {}));
			ts.ExecuteAsync();
		}
		
		// ====================================================================
		private void CreateRecursedProjectList(ScadaProject project, ref List<string> projectList)
		{
			// Builds lower-cased names with each parent before its includes. Example: if A
			// includes B and C, and B includes D, the list is a, b, d, c.
			if (!projectList.Contains(project.Name.ToLower()))
				projectList.Add(project.Name.ToLower());
			
			foreach (string name in project.IncludedProjects)
			{
				// Uses this.product, so Summarise must set it before this is called.
				ScadaProject includedProject = this.product.GetProject(name);
				if (includedProject != null)
				{
					// The parent is added before its includes. A child with includes adds itself
					// inside the recursive call, unless it is already listed (so a cycle ends).
					if (includedProject.IncludedProjects.Count > 0 && !projectList.Contains(name.ToLower()))
					{
						this.CreateRecursedProjectList(includedProject, ref projectList);
					}
					if (!projectList.Contains(name.ToLower()))
						projectList.Add(name.ToLower());
				}
			}
		}
		
		// ====================================================================
		private delegate void SummariseDelegate(ScadaProject project);

        // ====================================================================
		private void PerformSummary(List<string> projectList, ScadaProjectSummary scadaProjectSummary)
		{
            // Every read and link step below writes through this field, so this assignment picks
            // which summary the pass fills.
            this.Summary = scadaProjectSummary;

			foreach (string name in projectList)
			{
				// Names the product cannot resolve add no progress steps, so the sequence total is
				// then not reached.
				ScadaProject project = this.product.GetProject(name);
				
				if (project != null)
				{
					this.worker.PushMessage(project.Name);
					
					// Each step reads the project's tables into Summary and counts one progress
					// step. A cancellation returns at once, leaving the linking below undone and
					// the project's message still pushed.
					foreach (var d in summariseDelegatesDictionary)
                    {
                        this.worker.PushMessage(String.Format(": Summarising {0}...", d.Value));
					    d.Key(project);
					    if (this.worker.CancellationPending)
						    return;
					    this.worker.StepCompleted();
					    this.worker.PopMessage();
                    }
					
					this.worker.PopMessage();
				}
			}
			// Linking runs once, after all projects are read, so links can join items from
			// different projects. Servers need the per-cluster network addresses made first.
			// Standby devices are found through the IO servers and ports that the preceding steps
			// built.
			this.AddNetworkAddressesToClusters();
			this.AddServersToClusterNetworks();
			this.AddIOServersToIOSummary();
			this.AddIODevicesToPorts();
			this.AddPortsToIOServers();
			this.AddStandbyIODevicesToPrimaryIODevices();
		}
		
		// ====================================================================
		private void SummariseClusters(ScadaProject project)
		{
			this.ReadClusters(project);
		}
		
		// ====================================================================
		private void SummariseNetworkAddresses(ScadaProject project)
		{
			this.ReadNetworkAddresses(project);
		}
		
		// ====================================================================
		private void SummariseTags(ScadaProject project)
		{
			// Tags come from variable.dbf rows; local variables add only a total count from
			// locvar.dbf.
			this.ReadVariableTags(project);
			this.ReadLocalVariables(project);
		}

		// ====================================================================
		private void SummariseIODevices(ScadaProject project)
		{
			this.ReadIODevices(project);
		}
		
		// ====================================================================
		private void SummariseTrends(ScadaProject project)
		{
			this.ReadTrends(project);
		}

		// ====================================================================
		private void SummariseAlarms(ScadaProject project)
		{
			Summary.Alarm.DigitalAlarmCount += ReadRecordCount(project, "digalm.dbf");
			Summary.Alarm.AnalogAlarmCount  += ReadRecordCount(project, "anaalm.dbf");
			Summary.Alarm.AdvAlarmCount     += ReadRecordCount(project, "advalm.dbf");
			Summary.Alarm.MultiDigAlarmCount+= ReadRecordCount(project, "argdig.dbf");
			// argana.dbf is read only for versions below 7.30.
			if (this.product.ShortVersionDouble < 7.3)
			{
				Summary.Alarm.ArgyleAnaAlarmCount+= ReadRecordCount(project, "argana.dbf");
			}
			Summary.Alarm.TSAlarmCount      += ReadRecordCount(project, "hresalm.dbf");
			Summary.Alarm.TSDigAlarmCount   += ReadRecordCount(project, "tsdig.dbf");
			Summary.Alarm.TSAnaAlarmCount   += ReadRecordCount(project, "tsana.dbf");
		}

		// ====================================================================
		private void SummariseReports(ScadaProject project)
		{
			Summary.Report.TotalReportCount += ReadRecordCount(project, "reports.dbf");
		}

		// ====================================================================
		private void SummariseMimics(ScadaProject project)
		{
			Summary.Mimic.PageCount += ReadRecordCount(project, "pages.dbf");
		}
		
		// ====================================================================
		private void SummariseServers(ScadaProject project)
		{
			this.ReadServers(project, "IO", "scanner.dbf");

			// scanner.dbf is read for IO servers on every version; trend, alarm and report servers
			// are read only when IsV700OrHigher is true.
			if (this.product.IsV700OrHigher)
			{
				this.ReadServers(project, "Trend", "trnsrv.dbf");
				this.ReadServers(project, "Alarm", "almsrv.dbf");
				this.ReadServers(project, "Report", "repsrv.dbf");
			}
		}
		
		// ====================================================================
		private void SummarisePorts(ScadaProject project)
		{
			this.ReadPorts(project);
		}

		// ====================================================================
		private bool ReadClusters(ScadaProject project)
		{
			bool result = false;
			
			// Returns false only when cluster.dbf cannot be read; an empty table still returns
			// true. Each row adds a cluster with no network addresses yet.
			DataTable clusterTable = DBFFile.TryAndRead(Path.Combine(project.Directory, "cluster.dbf"));
			if (clusterTable != null)
			{
				foreach (DataRow clusterRow in clusterTable.Rows)
				{
					ScadaProjectSummary.Cluster cluster = new ScadaProjectSummary.Cluster();
					
					cluster.Name = clusterRow["NAME"].ToString();
									
					this.Summary.Clusters.Add(cluster);
				}
				
				result = true;
			}
			
			return result;
		}

		// ====================================================================
		private bool ReadNetworkAddresses(ScadaProject project)
		{
			bool result = false;
			
			// Returns false only when netaddr.dbf cannot be read. Each row adds one address with
			// its name, address and comment.
			DataTable networkAddrTable = DBFFile.TryAndRead(Path.Combine(project.Directory, "netaddr.dbf"));
			if (networkAddrTable != null)
			{
				foreach (DataRow networkAddrRow in networkAddrTable.Rows)
				{
					ScadaProjectSummary.NetworkAddress network = new ScadaProjectSummary.NetworkAddress();
					
					network.Name = networkAddrRow["NAME"].ToString();
					network.Address = networkAddrRow["ADDRESS"].ToString();
					network.Comment = networkAddrRow["COMMENT"].ToString();
									
					this.Summary.NetworkAddresses.Add(network);
					
				}
				
				result = true;
			}
			
			return result;
		}

		// ====================================================================
		private void AddNetworkAddressesToClusters()
		{
			// Every network address is copied into every cluster, whatever project each came from.
			// Example: 2 clusters and 3 addresses give 3 copies in each, 6 in all. Servers are
			// later attached to these copies, not to Summary.NetworkAddresses.
			foreach (ScadaProjectSummary.NetworkAddress network in this.Summary.NetworkAddresses)
			{
				foreach (ScadaProjectSummary.Cluster cluster in this.Summary.Clusters)
				{
					cluster.NetworkAddresses.Add(new ScadaProjectSummary.NetworkAddress(network));
				}
			}
		}

		// ====================================================================
		private void AddIOServersToIOSummary()
		{
			// An IOServer entry is made for each server that ReadServers tagged with the service
			// "IO", which are those read from scanner.dbf.
			foreach (ScadaProjectSummary.Server server in this.Summary.Servers)
			{
				if (server.Service == "IO")
				{
					ScadaProjectSummary.IOServer ioServer = new ScadaProjectSummary.IOServer(server);
					this.Summary.IO.IOServers.Add(ioServer);
				}
			}
		}
		
		// ====================================================================
		private void AddPortsToIOServers()
		{
			// Each port goes to the first IO server whose name matches case-insensitively, and a
			// built-in port goes to the first IO server in the list. A port that matches none, or
			// any port when there are no IO servers, is attached nowhere.
			foreach (ScadaProjectSummary.Port port in this.Summary.IO.Ports)
			{
				foreach (ScadaProjectSummary.IOServer ioServer in this.Summary.IO.IOServers)
				{
					if (port.IOServerName.ToLower() == ioServer.Name.ToLower() ||
					    port.IsBuiltIn)
					{
						ioServer.Ports.Add(new ScadaProjectSummary.Port(port));
						break;
					}
				}
			}
		}

		// ====================================================================
		private void AddIODevicesToPorts()
		{
			// diskdrv is can be a port name in place of a comm port so need to add a record for it
			ScadaProjectSummary.Port diskDrvPort = new ScadaProjectSummary.Port();
			diskDrvPort.Name = "DiskDrv";
			diskDrvPort.IOServerName = "";
			this.Summary.IO.Ports.Add(diskDrvPort);
			
			// memory is can be a port name in place of a comm port so need to add a record for it
			ScadaProduct product = ProductManager.Instance.GetProductFromProject(this);
			// Added only when the product's major version is below 7. In both cases the added port
			// has no IO server name.
			if (product != null && product.MajorVersion < 7)
			{
				ScadaProjectSummary.Port memoryPort = new ScadaProjectSummary.Port();
				memoryPort.Name = "Memory";
				memoryPort.IOServerName = "";
				this.Summary.IO.Ports.Add(memoryPort);
			}
			
			// Each device is copied under the first port whose name matches its PORT value
			// case-insensitively; a device with no matching port is attached nowhere. The ports
			// come from every project read, so a device can land on a same-named port from another
			// project.
			foreach (ScadaProjectSummary.IODevice ioDevice in this.Summary.IO.IODevices)
			{
				foreach (ScadaProjectSummary.Port port in this.Summary.IO.Ports)
				{
					if (ioDevice.PortName.ToLower() == port.Name.ToLower())
					{
						port.IODevices.Add(new ScadaProjectSummary.IODevice(ioDevice));
						break;
					}
				}
			}
		}

		// ====================================================================
		private void AddStandbyIODevicesToPrimaryIODevices()
		{
			// A device that is not primary is copied as a standby under the first primary device
			// with the same Number. The search walks IO servers, their ports and those ports'
			// devices. A standby with no such primary is left unattached.
			foreach (ScadaProjectSummary.IODevice ioDevice in this.Summary.IO.IODevices)
			{
				if (!ioDevice.IsPrimary)
				{
					bool found = false;
					foreach (ScadaProjectSummary.IOServer ioServer in this.Summary.IO.IOServers)
					{
						foreach (ScadaProjectSummary.Port port in ioServer.Ports)
						{
							foreach (ScadaProjectSummary.IODevice compIODevice in port.IODevices)
							{
								if (compIODevice.IsPrimary && compIODevice.Number == ioDevice.Number)
								{
									found = true;
									compIODevice.StandbyDevices.Add(new ScadaProjectSummary.IODevice(ioDevice));
									// This break leaves only the device loop. The found checks
									// below then stop the port and server loops.
									break;
								}
							}
							if (found)
								break;
						}
						if (found)
							break;
					}
				}
			}
		}
		
		// ====================================================================
		private void AddServersToClusterNetworks()
		{
			// A server with a cluster name goes to the matching cluster's network address whose
			// name matches NETADDR. With no NETADDR, it goes to that cluster's only address, if
			// the cluster has exactly one. A server with no cluster name is placed the same way,
			// but only when there is exactly one cluster. All name matches ignore case.
			foreach (ScadaProjectSummary.Server server in this.Summary.Servers)
			{
				if (server.ClusterName.Length > 0)
				{
					string serverClusterName = server.ClusterName.ToLower();
					
					foreach (ScadaProjectSummary.Cluster cluster in this.Summary.Clusters)
					{
						if (serverClusterName == cluster.Name.ToLower())
						{
							if (server.NetworkAddressName.Length > 0)
							{
								string serverNetworkAddrName = server.NetworkAddressName.ToLower();
								
								foreach (ScadaProjectSummary.NetworkAddress network in cluster.NetworkAddresses)
								{
									if (serverNetworkAddrName == network.Name.ToLower())
									{
										network.Servers.Add(server);
										// This break leaves only the address loop; the cluster
										// loop goes on, so each cluster with the same name can
										// receive the server.
										break;
									}
								}
							}
							else
							{
								if (cluster.NetworkAddresses.Count == 1)
								{
									cluster.NetworkAddresses[0].Servers.Add(server);
									// This break leaves the cluster loop.
									break;
								}
							}
						}
					}
				}
				else
				{
					if (this.Summary.Clusters.Count == 1)
					{
						if (server.NetworkAddressName.Length > 0)
						{
							string serverNetworkAddrName = server.NetworkAddressName.ToLower();
								
							foreach (ScadaProjectSummary.NetworkAddress network in this.Summary.Clusters[0].NetworkAddresses)
							{
								if (serverNetworkAddrName == network.Name.ToLower())
								{
									network.Servers.Add(server);
									break;
								}
							}
						}
						else
						{
							if (this.Summary.Clusters[0].NetworkAddresses.Count == 1)
							{
								this.Summary.Clusters[0].NetworkAddresses[0].Servers.Add(server);
							}
						}
					}
				}
			}
		}
		
		// ====================================================================
		private void ReadServers(ScadaProject project, string serviceName, string dbfFileName)
		{
			// Columns missing from the table become empty strings. An empty MODE value is read as
			// "Primary", while a table with no MODE column gives an empty Mode.
			DataTable serversTable = DBFFile.TryAndRead(Path.Combine(project.Directory, dbfFileName));
			if (serversTable != null)
			{
				foreach (DataRow serverRow in serversTable.Rows)
				{
					ScadaProjectSummary.Server server = new ScadaProjectSummary.Server();
					
					server.Name = serverRow["NAME"].ToString();
					server.Service = serviceName;
					
					if (serversTable.Columns.Contains("NETADDR"))
					{
						server.NetworkAddressName = serverRow["NETADDR"].ToString();
					}
					else
					{
						server.NetworkAddressName = "";
					}
					if (serversTable.Columns.Contains("CLUSTER"))
					{
						server.ClusterName = serverRow["CLUSTER"].ToString();
					}
					else
					{
						server.ClusterName = "";
					}
					if (serversTable.Columns.Contains("MODE"))
					{
						server.Mode = serverRow["MODE"].ToString() == "" ? "Primary" : serverRow["MODE"].ToString();
					}
					else
					{
						server.Mode = "";
					}
					
					this.Summary.Servers.Add(server);
				}
			}
		}
		
		// ====================================================================
		private void ReadPorts(ScadaProject project)
		{
			DataTable portsTable = DBFFile.TryAndRead(Path.Combine(project.Directory, "ports.dbf"));
			if (portsTable != null)
			{
				foreach (DataRow portRow in portsTable.Rows)
				{
					ScadaProjectSummary.Port port = new ScadaProjectSummary.Port();
					
					// Each row adds one port, linked to its IO server by the SERVER value.
					port.Name = portRow["NAME"].ToString();
					port.IOServerName = portRow["SERVER"].ToString();

					this.Summary.IO.Ports.Add(port);
				}
			}
		}
		// ====================================================================
		private void ReadIODevices(ScadaProject project)
		{
			DataTable unitsTable = DBFFile.TryAndRead(Path.Combine(project.Directory, "units.dbf"));
			if (unitsTable != null)
			{
				foreach (DataRow unitsRow in unitsTable.Rows)
				{
					ScadaProjectSummary.IODevice ioDevice = new ScadaProjectSummary.IODevice();
					
					ioDevice.Name = unitsRow["NAME"].ToString();
					// A NUMBER value that is not an integer counts as 0.
					int.TryParse(unitsRow["NUMBER"].ToString(), out ioDevice.Number);
					ioDevice.Protocol = unitsRow["PROTOCOL"].ToString();
					ioDevice.Address = unitsRow["ADDR"].ToString();
					ioDevice.PortName = unitsRow["PORT"].ToString();
					ioDevice.Mode = unitsRow["MODE"].ToString();
					ioDevice.IOServerName = unitsRow["SERVER"].ToString();
					// MEMORY and PERSIST are read only if present: DataRow throws when a column
					// name is not in the table, and the catch leaves the unread fields unset.
					try {
						ioDevice.Memory = unitsRow["MEMORY"].ToString();
						ioDevice.Persist = unitsRow["PERSIST"].ToString();
					}
					catch
					{}
					// The driver name is DiskDrv for a DISKDRV port in any case; otherwise it is
					// the protocol with every digit removed, so protocol ABC12 gives ABC.
					if (ioDevice.PortName.ToLower() == "diskdrv")
					{
						ioDevice.DriverName = "DiskDrv";
					}
					else
					{
						ioDevice.DriverName = Regex.Replace(ioDevice.Protocol, @"[\d]", "");
					}
					

					// The description comes from DriverName.dll in this.product's bin folder, the
					// summarising project's product, even for included projects. It is empty if
					// that file is absent.
					string dllFileName = Path.Combine(this.product.BinPath, ioDevice.DriverName + ".dll");
					if (File.Exists(dllFileName))
					{
						ioDevice.DriverDescription = CodeUtilities.GetFileDescriptionString(dllFileName);
					}
					else
					{
						ioDevice.DriverDescription = "";
					}

					this.Summary.IO.IODevices.Add(ioDevice);
				}
			}
		}

		// ====================================================================
		private void ReadVariableTags(ScadaProject project)
		{
			DataTable varTable = DBFFile.TryAndRead(Path.Combine(project.Directory, "variable.dbf"));
			if (varTable != null)
			{
				foreach (DataRow varRow in varTable.Rows)
				{
					// Each row counts once in the project-wide tag totals and once more on the
					// first device whose name matches UNIT. Only devices already in Summary can
					// match, so a row read before its device is listed counts only in the totals.
					AddTag(varRow["TYPE"].ToString(), this.Summary.IO.Tags);
					AddTagToIODevice(varRow["TYPE"].ToString(), varRow["UNIT"].ToString());
				}
			}
		}

		// ====================================================================
		private int ReadRecordCount(ScadaProject project, string dbfFile)
		{
			// A missing or unreadable file counts as 0 records.
			int count = 0;
			
			DataTable dataTable = DBFFile.TryAndRead(Path.Combine(project.Directory, dbfFile));
			if (dataTable != null)
			{
				count = dataTable.Rows.Count;
			}
			
			return count;
		}

		// ====================================================================
		private void ReadTrends(ScadaProject project)
		{
			DataTable trendsTable = DBFFile.TryAndRead(Path.Combine(project.Directory, "trend.dbf"));
			if (trendsTable != null)
			{
				foreach (DataRow trendRow in trendsTable.Rows)
				{
					// TRN_EVENT and TRN_PERIODIC_EVENT, in any case, are counted as event trends.
					// Every other type, including an empty one, is taken as periodic and binned by
					// SAMPLEPER.
					if(trendRow["TYPE"].ToString().ToUpper() == "TRN_EVENT")
					{
						this.Summary.Trend.EventTrendCount++;
					}
					else if(trendRow["TYPE"].ToString().ToUpper() == "TRN_PERIODIC_EVENT")
					{
						this.Summary.Trend.PeriodicEventTrendCount++;
					}
					else
					{	
						this.AddPeriodicTrend(trendRow["SAMPLEPER"].ToString());
					}
				}
			}
		}

		// ====================================================================
		private void ReadLocalVariables(ScadaProject project)
		{
			DataTable localVarsTable = DBFFile.TryAndRead(Path.Combine(project.Directory, "locvar.dbf"));
			if (localVarsTable != null)
			{
				this.Summary.IO.LocalVariableCount += localVarsTable.Rows.Count;
			}
		}

		// ====================================================================
		private void AddTagToIODevice(string tagType, string unitName)
		{
			foreach (ScadaProjectSummary.IODevice ioDeviceSummary in this.Summary.IO.IODevices)
			{
				if (unitName.ToLower() == ioDeviceSummary.Name.ToLower())
				{
					AddTag(tagType, ioDeviceSummary.Tags);
					break;
				}
			}
		}
		
		// ====================================================================
		private void AddTag(string tagType, ScadaProjectSummary.TagCounts counts)
		{
			// Type matching ignores case; any type other than these four counts as other.
			switch (tagType.ToLower())
			{
				case "digital": { counts.DigitalTagCount++; break; }
				case "int": { counts.IntegerTagCount++; break; }
				case "real": { counts.RealTagCount++; break; }
				case "string": { counts.StringTagCount++; break; }
				default: { counts.OtherTagCount++; break; }
			}
		}

		// ====================================================================
		private void AddPeriodicTrend(string trendPeriod)
		{
			// Stays 0 when parsing throws, so an unparsable period counts only as unknown.
			int trendPeriodMS = 0;
			try
			{
				if (trendPeriod.Length == 0)
				{
					// An empty sample period is taken as 10 seconds
					trendPeriod = "00:00:10";
				}

				// A value with a colon is parsed as a time of day and turned into ms from its
				// hours, minutes and seconds. Any other value is taken as seconds, read with a dot
				// as the decimal separator. Examples: "00:01:30" gives 90000 ms and "0.5" gives
				// 500 ms.
				if (trendPeriod.Contains(":"))
				{
					DateTime tempDateTime = Convert.ToDateTime(trendPeriod);
					trendPeriodMS = (tempDateTime.Second * 1000) +
						       		(tempDateTime.Minute * 1000 * 60) +
						       		(tempDateTime.Hour * 60 * 60 * 1000);
				}
				else
				{
					trendPeriodMS = Convert.ToInt32(CodeUtilities.ConvertStringToDoubleUsingDot(trendPeriod) * 1000);
				}
			}
			catch
			{
				this.Summary.Trend.UnknownPeriodicTrendCount++;
			}
			
			// A period of 0 ms or less, such as "0" or "00:00:00", is neither binned nor counted
			// as unknown.
			if (trendPeriodMS > 0)
			{
				this.Summary.Trend.TotalPeriodMS += trendPeriodMS;
				
				this.Summary.Trend.PeriodicTrendMSSamplePeriods.Add(trendPeriodMS);

				// Bins by upper bounds of 1 s, 1 min, 1 h, 24 h and 7 days in ms. 90000 ms lands
				// in MinTrendCount and 500 ms in MSTrendCount.
				if (trendPeriodMS < 1000)
				{
					this.Summary.Trend.MSTrendCount++;
				}
				else if (trendPeriodMS < 60000)
				{
					this.Summary.Trend.SecTrendCount++;
				}
				else if (trendPeriodMS < 3600000)
				{
					this.Summary.Trend.MinTrendCount++;
				}
				else if (trendPeriodMS < 86400000)
				{
					this.Summary.Trend.HourTrendCount++;
				}
				else if (trendPeriodMS < 604800000)
				{
					this.Summary.Trend.DayTrendCount++;
				}
				else
				{
					this.Summary.Trend.OtherPeriodicTrendCount++;
				}
			}
		}
		
		// ====================================================================
		private ScadaProjectSummary.NetworkAddress GetNetworkFromName(string networkName)
		{
			// Returns the first entry in Summary.NetworkAddresses whose name matches
			// case-insensitively, or null when none does.
			ScadaProjectSummary.NetworkAddress network = null;
			
			foreach (ScadaProjectSummary.NetworkAddress networkToCheck in this.Summary.NetworkAddresses)
			{
				if (networkName.ToLower() == networkToCheck.Name.ToLower())
				{
					network = networkToCheck;
					break;
				}
			}
			
			return network;
		}
		
		#endregion
	}
}
