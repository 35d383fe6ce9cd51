/*
 * Runs the main window: one root node of installed products (level 1), each holding its projects
 * (level 2), with included projects nested below the projects that include them, and menus that
 * act on the selected node. Product data is reloaded on a BackgroundWorkerEx by ReadProductData,
 * guarded by dataReaderLock, and every reload ends in Read_Completed, which rebuilds the tree,
 * finds the active version again and switches file watchers back on. Reads, automatic scans and
 * version swaps share the one worker field, and its IsBusy state, together with the taskRunning
 * flag set by task sequences, decides whether menus open and whether the program may quit. Startup
 * is a chain of callbacks: Load, then a read, then an optional scan, then tree creation and
 * watcher setup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Principal;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace Torleren.EnvironmentManager
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Signature of the parameterless ReadProductData overload.
        /// </summary>
        private delegate void ReadProductDataDelegate();
        /// <summary>
        /// Signature of the ReadProductData overload that takes a completion callback.
        /// OnMasterDBFChanged passes this explicit type to BeginInvoke so that the one-argument
        /// overload is the one called, with a null callback.
        /// </summary>
        private delegate void ReadProductDataCallBackDelegate(RunWorkerCompletedEventHandler completionCallback);
        /// <summary>
        /// Set by versionTree_MouseDown on a left-button double click. The next BeforeExpand or
        /// BeforeCollapse cancels itself and clears the flag, so a double click starts config or
        /// opens a folder without also toggling the node open or shut.
        /// </summary>
        private bool doubleClickEvent = false;
        /// <summary>
        /// Raised by RunProject just around its MakeActive call, and read and cleared by
        /// MakeActive_Completed, which then starts the runtime instead of the usual post-swap
        /// actions.
        /// </summary>
        private bool runProjectRequested = false;
        /// <summary>
        /// Written only by SetTaskFlag, which each task sequence built here runs as its first step
        /// (true) and as a finally step (false). CurrentlyDoingTask reads it to block context
        /// menus, double-click config and quitting while a sequence runs.
        /// </summary>
        private bool taskRunning = false;

        #region Variables

        /// <summary>
        /// Monitor lock that the UI thread holds for the whole length of a background read, from
        /// ReadProductData until Read_Completed releases it, so that only one read runs at a time.
        /// </summary>
        private object dataReaderLock = new Object();
        /// <summary>
        /// The most recently started background worker, from a read, an automatic scan or a swap.
        /// Each start replaces it, so CurrentlyDoingOperation and the refresh button's cancel only
        /// ever see the newest worker; MakeActive compares it before and after to learn whether it
        /// started one.
        /// </summary>
        private BackgroundWorkerEx worker;
        /// <summary>
        /// Watchers whose events OnMasterDBFChanged switched off. Entries are added on watcher
        /// threads and drained on the UI thread, so every access takes a lock on the list itself.
        /// </summary>
        private List<FileSystemWatcher> watcherSources = new List<FileSystemWatcher>();
        /// <summary>
        /// The names, in lower case, of the projects whose included projects AddIncludedProjects
        /// is adding, outermost first.
        /// </summary>
        private List<string> includingProjects = new List<string>();
        /// <summary>
        /// Remembers which product a restore ran against, for RestoreProjects_ReadCompleted to
        /// select its node once the reload has finished; reset to null there.
        /// </summary>
        private ScadaProduct lastRestoredProduct = null;
        private Settings settings;

        #endregion Variables

        /// <summary>
        /// Name of the project the last restore produced, paired with lastRestoredProduct; an empty
        /// string means there is nothing to select after the next read.
        /// </summary>
        private string lastRestoredProject = "";

        /// <summary>
        /// Matches ShowPackError, ShowPackErrorNoAsk, ShowUpdatePagesError and
        /// ShowUpdatePagesErrorNoAsk, all of which take the failing project and its exception and
        /// return the user's answer or None.
        /// </summary>
        public delegate DialogResult ShowErrorDelegate(ScadaProject project, Exception ex);


        /// <summary>
        /// Usage text for the command-line switches, listing each switch and the forms of version
        /// number or quoted INI path it accepts. It is public so that it can be shown outside this
        /// form.
        /// </summary>
        public static readonly string scAllowedArguments = "Supported arguments:\n\n-[help|?]\n   Displays command line usage help.\n\n-activeversion\n   Displays the currently active version.\n\n-makeactive=<M.mm[.ppp.bbb]|iniPath>\n   Swaps to the specified version.\n\n-startconfig=<M.mm|iniPath>\n   Starts the configuration environment.\n\n-startruntime=<M.mm|iniPath> -project=<projectName>\n   Runs the specified project.\n\nWhere:\n   'M' is the major version.\n   'm' is the minor version.\n   'ppp' is the patch version.\n   'bbb' is the build version.\n   'iniPath' is the path to an INI file enclosed in quotes.\n   'projectname' is the project name.\n\nFor more information, please refer to the online help.";


        #region Constructor
        /// <summary>
        /// Only Instance calls this. InitializeComponent must run first: InitialiseToolTips needs
        /// btnRefresh and InitVersionTree needs versionTree, and the placeholder root node it adds
        /// stays until the first CreateVersionTree.
        /// </summary>
        private FrmMain()
        {
            InitializeComponent();
            InitialiseToolTips();
            InitVersionTree();

            // Window title built from the assembly's product version.
            Text = "Environment Manager v" + Application.ProductVersion;

            //get settings
            settings = Settings.Default;
        }

        #endregion Constructor

        #region Singleton
        /// <summary>
        /// Backing field of the singleton. HighlightActiveProductTS reads it directly so that it
        /// never creates the form as a side effect.
        /// </summary>
        private static FrmMain _instance = null;

        public static FrmMain Instance
        {
            get
            {
                // Created lazily on the first read of Instance, on whichever thread reads it;
                // later reads return the same form.
                if (_instance == null)
                {
                    _instance = new FrmMain();
                }

                return _instance;
            }
        }

        #endregion Singleton

        /// <summary>
        /// Returns what the text box shows, which is a product name, or the localised "unknown" or
        /// "none" word set by DetectActiveVersion; compare it with product.Name only with that in
        /// mind.
        /// </summary>
        public string ActiveVersion
        {
            get
            {
                return txtActiveVersion.Text;
            }
        }

        /// <summary>
        /// Exposes the product context menu so that its items can be reached from outside the form.
        /// </summary>
        public ToolStrip ProductToolStrip
        {
            get
            {
                return productContextMenu;
            }
        }

        #region Overrides
        /// <summary>
        /// WinForms reads this when it creates the window handle; the base parameters are taken and
        /// handed to UserInterface.AddDropShadow by reference before being returned.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                UserInterface.AddDropShadow(ref createParams);
                return createParams;
            }
        }

        #endregion Overrides

        #region Version detection

        /// <summary>
        /// Entry point for callers on other threads. It does nothing until the main form exists.
        /// When called off the UI thread, the highlight is queued with BeginInvoke and has not yet
        /// happened when this returns.
        /// </summary>
        public static void HighlightActiveProductTS()
        {
            // Before the main form exists there is no tree to update, so the call is dropped.
            if (_instance == null)
                return;
            if (_instance.InvokeRequired)
            {
                // The lambda reads _instance again when the UI thread runs it, not when it is
                // queued.
                _instance.BeginInvoke((MethodInvoker)(() => _instance.HighlightActiveProduct()));
            }
            else
            {
                _instance.HighlightActiveProduct();
            }
        }

        public void HighlightActiveProduct()
        {
            // Tag is empty whenever DetectActiveVersion found no active product, and null before
            // it has first run; in both cases node fonts and icons are left as they are and only
            // the repaint below happens.
            if ((txtActiveVersion.Tag != null) && 
                (!string.IsNullOrEmpty (txtActiveVersion.Tag.ToString ())))
            {
                ProductManager productManager = ProductManager.Instance;

                // try and highlight the type name
                foreach (ScadaProduct product in productManager.Products)
                {
                    // Searches from the root node. GetTreeNodeFromText passes a node's own text
                    // through ScadaProduct.GetCoreName before comparing, so a node whose text
                    // already carries the display add-on is still matched when the search reaches
                    // it.
                    TreeNode foundNode = GetTreeNodeFromText(versionTree.Nodes[0], product.Name);
                    // Refreshed for every product, even one without a node, and always before
                    // GetIconIndex is read for that product's node.
                    product.SetInstalledStatus();

                    if (foundNode != null)
                    {
                       // Both indices are set so that the icon stays the same when the node is
                       // selected.
                       foundNode.ImageIndex = foundNode.SelectedImageIndex = product.GetIconIndex();

                        if(product.IsVersionActive)
                        {
                            Font font = new Font( versionTree.Font, FontStyle.Bold);
                            foundNode.NodeFont = font;
                            // CreateProductNode gives the node the bare product name as text; from
                            // the first highlight on, the text also carries NameDisplayAddOn.
                            foundNode.Text = product.Name + product.NameDisplayAddOn;
                        }
                        else
                        {
                            // Non-active products are set back to regular, which undoes the bold
                            // from an earlier highlight when the active version changes.
                            var font = new Font(versionTree.Font, FontStyle.Regular);
                            foundNode.NodeFont = font;
                            foundNode.Text = product.Name + product.NameDisplayAddOn;
                        }
                    }
                }
            }
            // Repaints whether or not anything was changed above.
            versionTree.Refresh();
        }

        /// <summary>
        /// Text holds the display name, or the localised "unknown" or "none" word. Tag holds the
        /// active product's INI path, or an empty string. Other code relies on this split:
        /// RunProject and CaptureCommonFiles compare Text with product.Name, and
        /// MakeActive_Completed looks the active product up again.
        /// </summary>
        public string DetectActiveVersion()
        {
            // With no products at all there is nothing to ask, so the else branch writes "none"
            // straight away without the wait cursor.
            if (ProductManager.Instance.Products.Count > 0)
            {
                Cursor = Cursors.WaitCursor;

                // get the active version
                ScadaProduct product = ProductManager.Instance.GetActiveProduct();
                if (product != null)
                {
                    // Text gets the name and Tag the INI path; HighlightActiveProduct needs a
                    // non-empty Tag before it does anything.
                    txtActiveVersion.Text = product.Name;
                    txtActiveVersion.Tag = product.INIPath;
                }
                else
                {
                    // Products exist but none is active, e.g. after a swap was cancelled part way;
                    // the empty Tag makes HighlightActiveProduct leave the nodes alone.
                    txtActiveVersion.Text = Program.GetLocalisedString("unknown");
                    txtActiveVersion.Tag = "";
                }

                Cursor = Cursors.Default;
            }
            else
            {
                txtActiveVersion.Text = Program.GetLocalisedString("none");
                txtActiveVersion.Tag = "";
            }

            // highlight the product
            HighlightActiveProduct();

            // return the version
            return txtActiveVersion.Text;
        }
        #endregion Version detection

        #region Dynamic progress box creation
        /// <summary>
        /// The box is modal and is disposed by the using block once ShowDialog returns, so the
        /// caller must not use it afterwards.
        /// </summary>
        public void RunOwnedProgressBox(FrmProgressBox frmProgressBox)
        {
            using (frmProgressBox)
            {
                // Owning it keeps the box above the main form and minimises it together with the
                // form.
                AddOwnedForm(frmProgressBox);

                // If the main form is hidden, then the progress box must be shown in the taskbar.
                frmProgressBox.ShowInTaskbar = !Visible;
                // Blocks this handler until the box closes, while the UI thread keeps pumping
                // messages.
                frmProgressBox.ShowDialog(this);
            }
        }
        #endregion Dynamic progress box creation

        /// <summary>
        /// Yes is the default button and means "go on with the remaining projects"; the caller
        /// receives the DialogResult as the answer.
        /// </summary>
        public DialogResult ShowPackError(ScadaProject project, Exception ex)
        {
            return UserInterface.AskQuestion("Failed to pack project",
                String.Format("An error occurred whilst packing project '{0}': {1}.\n\n" +
                                "Try swapping to this version with the 'Register GBA Interface' option enabled.\n\n" +
                                "Continue packing other projects?", project.Name, ex.Message),
                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows the same error without a question and returns None, so a caller can never read
        /// this result as "continue".
        /// </summary>
        public DialogResult ShowPackErrorNoAsk(ScadaProject project, Exception ex)
        {
            UserInterface.ShowMessage("Failed to pack project",
                String.Format("An error occurred whilst packing project '{0}': {1}.\n\n" +
                                "Try swapping to this version with the 'Register GBA Interface' option enabled.",
                                project.Name, ex.Message),
                                MessageBoxIcon.Error);

            return DialogResult.None;
        }

        /// <summary>
        /// Same pattern as ShowPackError for page updates: Yes, the default, means go on with the
        /// other projects.
        /// </summary>
        public DialogResult ShowUpdatePagesError(ScadaProject project, Exception ex)
        {
            return UserInterface.AskQuestion("Failed to update pages",
                String.Format("An error occurred whilst updating pages in project '{0}': {1}.\n\n" +
                                "Try swapping to this version with the 'Register GBA Interface' option enabled.\n\n" +
                                "Continue updating pages in other projects?", project.Name, ex.Message),
                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// No question is asked; None is returned so the caller has no answer to act on.
        /// </summary>
        public DialogResult ShowUpdatePagesErrorNoAsk(ScadaProject project, Exception ex)
        {
            UserInterface.ShowMessage("Failed to update pages",
                String.Format("An error occurred whilst updating pages in project '{0}': {1}.\n\n" +
                                "Try swapping to this version with the 'Register GBA Interface' option enabled.",
                                project.Name, ex.Message),
                                MessageBoxIcon.Error);

            return DialogResult.None;
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, so this also works
        /// before the form has first been shown.
        /// </summary>
        public void SetForeground()
        {
            Win32Wrapper.SetForegroundWindow(Handle);
        }

        /// <summary>
        /// The tooltip field is declared with the designer fields but is created only here, so this
        /// must run before anything calls UpdateRefreshBtnToolTip.
        /// </summary>
        private void InitialiseToolTips()
        {
            refreshToolTip = new ToolTip();
            refreshToolTip.ToolTipIcon = ToolTipIcon.Info;
            refreshToolTip.ToolTipTitle = "Tip";
            refreshToolTip.IsBalloon = true;
            refreshToolTip.Active = true;
            // Starts in idle mode, where the button means refresh.
            UpdateRefreshBtnToolTip(false);
        }

        /// <summary>
        /// The same button cancels during an operation and refreshes otherwise (btnRefresh_Click),
        /// so its tip is swapped by SetUIToProgressMode to match.
        /// </summary>
        private void UpdateRefreshBtnToolTip(bool progressModeEnabled)
        {
            if (progressModeEnabled)
            {
                refreshToolTip.SetToolTip(btnRefresh, "Click to cancel the current operation.");
            }
            else
            {
                refreshToolTip.SetToolTip(btnRefresh, "Click to detect the active version and\nrefresh the installation tree.");
            }
        }

        #region Form controls - Main menu event handlers
        /// <summary>
        /// Returns true when quitting is refused; FrmMain_FormClosing uses the value as e.Cancel.
        /// Tree state, the product list and the window position are saved; the closing main form
        /// then ends the program.
        /// </summary>
        private bool Quit()
        {
            //Cancel exit if busy doing operations
            if ((CurrentlyDoingOperation()) || (CurrentlyDoingTask()))
            {
                // Either a background worker or a task sequence is running; returning true cancels
                // the close.
                UserInterface.ShowMessage("Cannot quit", "Please cancel the current operation before exiting.", MessageBoxIcon.Error);
                return true;
            }

            // Expansion is copied into each product's IsExpanded before
            // ProductManager.Instance.Save runs, then the window geometry is stored in the
            // settings.
            SaveVersionTreeState();
            ProductManager.Instance.Save();
            SaveWindowPosition();
            return false;
        }

        private void programExitMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through FrmMain_FormClosing, so Quit may still refuse to close.
            Close();
        }

        private void programAboutMenuItem_Click(object sender, EventArgs e)
        {
            // Show the About box
            using (FrmAbout frmAbout = new FrmAbout())
            {
                // Shown modally without an owner and disposed when it closes.
                frmAbout.ShowDialog();
            }
        }

        private void programOptionsMenuItem_Click(object sender, EventArgs e)
        {
            // save current settings
            bool ShowSystemProjects = Settings.Default.ShowSystemProjects;
            // Both settings are captured before the dialog so that the changes made in it can be
            // detected afterwards.
            string Language = Settings.Default.Language;

            // show the options dialog
            using (FrmOptions frmOptions = new FrmOptions())
            {
                frmOptions.ShowDialog();
            }

            //check to see if the language has changed
            if (Settings.Default.Language != Language)
            {
                // The default button is No; answering No keeps the old language until the next
                // start.
                DialogResult result = UserInterface.AskQuestion ("Program restart required", "To change the language, Environment Manager needs to be restarted.\r\n\r\nRestart now?", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                if(result == DialogResult.Yes) {
                    // Restarting closes this form the normal way, so FrmMain_FormClosing and Quit
                    // run first.
                    Application.Restart();
                }
            }

            // The tree is rebuilt only when this option changes, because CreateProductNode and
            // AddIncludedProjects filter system projects by it.
            if (Settings.Default.ShowSystemProjects != ShowSystemProjects)
            {
                CreateVersionTree();
            }

            // Applied every time the dialog closes, whether or not the option changed.
            EnableMonitoringMasterDBFs(Settings.Default.WatchMasterDBF);
        }

        private void programScanThisPCMenuItem_Click(object sender, EventArgs e)
        {
            // Manual scan with the scanner dialog; no completion callback is wanted here.
            ScanForInstallations(false, null);
        }

        /// <summary>
        /// Automatic mode runs FrmScanner.AutoScan on a new worker, with progress shown in the main
        /// window and Scan_Completed followed by completionCallBack on finish. Manual mode shows
        /// FrmScanner modally and, on OK, reloads data with ScanForInstallations_ReadCompleted;
        /// completionCallBack is not used in that branch.
        /// </summary>
        private void ScanForInstallations(bool bAutoScan, RunWorkerCompletedEventHandler completionCallBack)
        {
            if (bAutoScan)
            {
                // Scan in mode without UI
                SetUIToProgressMode(true, false);
                // Replaces the worker field, so the refresh button now cancels this scan.
                worker = new BackgroundWorkerEx();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(AutoScanForInstallations);
                worker.ProgressChanged += new ProgressChangedEventHandler(Operation_ProgressChanged);
                // Subscribed before completionCallBack, so Scan_Completed always runs first and
                // the caller's callback sees the UI already out of progress mode.
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Scan_Completed);

                if (completionCallBack != null)
                {
                    worker.RunWorkerCompleted += completionCallBack;
                }

                object[] parameters = new object[] { worker };
                // The worker travels in an object array so that AutoScanForInstallations can take
                // it from index 0 and report progress through it.
                worker.RunWorkerAsync(parameters);
            }
            else
            {
                // Scan in mode with UI
                using (FrmScanner frmScanner = new FrmScanner())
                {
                    if (frmScanner.ShowDialog() == DialogResult.OK)
                    {
                        // If a read is already running, ReadProductData returns at once and this
                        // callback never runs.
                        ReadProductData(ScanForInstallations_ReadCompleted);
                    }
                }
            }
        }

        private void Scan_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Leaves progress mode with the one-argument overload, which also resets the bar style
            // and the details link.
            SetUIToProgressMode(false);

            // Reuses the manual-scan completion to set up watchers; the tree itself is not rebuilt
            // here.
            ScanForInstallations_ReadCompleted(null, null);
        }

        private void ScanForInstallations_ReadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Refresh master DBF monitoring
            InitMonitoringMasterDBFs();
            EnableMonitoringMasterDBFs(Settings.Default.WatchMasterDBF);
        }

        /// <summary>
        /// Runs on the worker thread. The FrmScanner here is created, used and disposed on that
        /// thread and is not shown; only its AutoScan method is called.
        /// </summary>
        private void AutoScanForInstallations(object sender, DoWorkEventArgs e)
        {
            object[] parameters = (object[])e.Argument;
            BackgroundWorkerEx worker = (BackgroundWorkerEx)parameters[0];

            using (FrmScanner frmScanner = new FrmScanner())
            {
                frmScanner.AutoScan(worker);
            }
        }

        private void BrowseForInstallations ()
        {
            // A 100-entry array passed by reference to BrowseForFiles, which supplies the chosen
            // paths through it.
            string[] FilesPaths = new string[100];

            if (UserInterface.BrowseForFiles("Locate product INI file(s)", "Scada INI Files (*.ini)|*.ini|All Files (*.*)|*.*", ref FilesPaths) == DialogResult.OK)
            {
                int newProductCount = 0;
                foreach (string INIPath in FilesPaths)
                {
                    // Only a non-null result counts as a new product.
                    ScadaProduct product = ProductManager.Instance.Products.Add(INIPath);
                    if (product != null)
                    {
                        ++newProductCount;

                        // New products get their watcher here and now, because rebuilding the tree
                        // does not set watchers up.
                        product.InitMonitoringOfMasterDBF(new FileSystemEventHandler(OnMasterDBFChanged));
                        product.EnableMonitoringOfMasterDBF(Settings.Default.WatchMasterDBF);
                    }
                }

                // Saved even when nothing new was added.
                ProductManager.Instance.Save();

                if (newProductCount > 0)
                {
                    CreateVersionTree();
                }

                // The count covers only non-null results, e.g. choosing three INI files of which
                // two are added reports "2 new product(s) found."
                UserInterface.ShowMessage("INI analysis", newProductCount.ToString() + " new product(s) found.", MessageBoxIcon.Information);
            }
        }
        #endregion Form controls - Main menu event handlers

        #region Form controls - Program events
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Hidden while the first-run message is shown or the saved geometry is applied, then
            // shown below.
            Hide();

            //if this is the first startup then show the user a message to import a product file
            if (Settings.Default.IsFirstStartup)
            {
                //show message
                UserInterface.ShowMessage("Welcome to Environment Manager", "Environment Manager is the version management tool for power users of Vijeo Torleren and rebrands.\r\n\r\nAs this is the first run of the program, you should import an ECF archive (packaged with the installer) via Program->Import.  This archive contains program files for different SCADA releases that will enable version swapping.\r\n\r\nhttp://www.torleren.com\r\nCopyright © Zallanex Electric 2004 - " + System.DateTime.Now.Year.ToString() + ".", MessageBoxIcon.Information);

                //save the window size / position for future app openings
                SaveWindowPosition();
            }
            else
            {
                // Return window to last position
                if (LastWindowPositionValid())
                {
                    // The saved geometry is applied only when it lies wholly on one screen;
                    // otherwise the window keeps its default placement.
                    ReturnWindowToLastPosition();
                }
            }

            // Reads the registry so that the menu check mark is right before the window appears.
            UpdateMiniDumpMenu();
            Show();

            // First link of the startup chain; the tree shows "Loading..." until the read
            // completes.
            ReadProductData(FrmMain_Load_ReadCompleted);
        }

        private void FrmMain_Load_ReadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Scans when the setting asks for it, or when the read found no products at all, e.g.
            // on a first run with nothing saved.
            if (Settings.Default.ScanAtStartup || 
                ProductManager.Instance.Products.Count == 0)
            {
                // Scan_Completed runs first, then FrmMain_Load_ScanCompleted.
                ScanForInstallations(true, FrmMain_Load_ScanCompleted);
            }
            else
            {
                // No scan is needed, so the last link of the chain is called directly with null
                // arguments.
                FrmMain_Load_ScanCompleted(null, null);
            }
        }

        private void FrmMain_Load_ScanCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Builds the tree from the data that the read, and any scan, produced, then finds and
            // highlights the active version.
            CreateVersionTree();
            DetectActiveVersion();

            // First startup isn't anymore
            if (Settings.Default.IsFirstStartup)
            {
                // Clearing ScanAtStartup too means later starts scan only when the product list
                // comes back empty.
                Settings.Default.IsFirstStartup = false;
                Settings.Default.ScanAtStartup = false;
                Settings.Default.Save();
            }

            // Set master DBF monitoring
            InitMonitoringMasterDBFs();
            EnableMonitoringMasterDBFs(Settings.Default.WatchMasterDBF);
        }

        /// <summary>
        /// Hooks OnMasterDBFChanged into each product's watcher; whether it raises events is set
        /// separately by EnableMonitoringMasterDBFs.
        /// </summary>
        private void InitMonitoringMasterDBFs()
        {
            foreach (ScadaProduct product in ProductManager.Instance.Products)
            {
                product.InitMonitoringOfMasterDBF(new FileSystemEventHandler(OnMasterDBFChanged));
            }
        }

        /// <summary>
        /// Switches every product's watcher on or off; callers pass Settings.Default.WatchMasterDBF
        /// to return to the user's choice.
        /// </summary>
        private void EnableMonitoringMasterDBFs(bool bEnabled)
        {
            foreach (ScadaProduct product in ProductManager.Instance.Products)
            {
                product.EnableMonitoringOfMasterDBF(bEnabled);
            }
        }

        /// <summary>
        /// FileSystemWatcher raises this on a thread-pool thread, so the reload is passed to the UI
        /// thread with BeginInvoke. Raising is switched off on the watcher that fired, so a burst
        /// of change events does not queue one reload each. Read_Completed calls
        /// OnMasterDBFChanged_ReadCompleted at the end of every read, which switches every watcher
        /// that fired back on, also those whose reload found another read running.
        /// </summary>
        private void OnMasterDBFChanged(object source, FileSystemEventArgs e)
        {
            // The sender is taken to be the watcher that fired, and it is switched off at once.
            FileSystemWatcher watcherSource = (FileSystemWatcher)source;
            watcherSource.EnableRaisingEvents = false;
            // Locked because several watchers may fire at once on different threads.
            lock (watcherSources)
            {
                watcherSources.Add(watcherSource);
            }

            // Data store was changed outside of the application, reload data
            BeginInvoke(new ReadProductDataCallBackDelegate(ReadProductData), new object[] { null });
        }

        /// <summary>
        /// Runs at the end of every read through Read_Completed. Each collected watcher is switched
        /// back on once, and the list is emptied so that a later read does not repeat it.
        /// </summary>
        private void OnMasterDBFChanged_ReadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (watcherSources)
            {
                foreach (FileSystemWatcher watcherSource in watcherSources)
                {
                    watcherSource.EnableRaisingEvents = true;
                }
                watcherSources.Clear();
            }
        }
        #endregion Form controls - Program events

        #region Form controls - Window position functions
        /// <summary>
        /// Stores the current outer bounds in the settings and saves them at once.
        /// </summary>
        private void SaveWindowPosition()
        {
            Settings.Default.LastWindowLeft = Location.X;
            Settings.Default.LastWindowTop = Location.Y;
            Settings.Default.LastWindowWidth = Width;
            Settings.Default.LastWindowHeight = Height;
            Settings.Default.Save();
        }

        /// <summary>
        /// Does no checking of its own; FrmMain_Load calls it only after LastWindowPositionValid
        /// has passed.
        /// </summary>
        private void ReturnWindowToLastPosition()
        {
            Left = Settings.Default.LastWindowLeft;
            Top = Settings.Default.LastWindowTop;
            Width = Settings.Default.LastWindowWidth;
            Height = Settings.Default.LastWindowHeight;
        }

        private bool LastWindowPositionValid()
        {
            // Rebuilt from the four saved settings.
            Rectangle lastWindowRect = new Rectangle(Settings.Default.LastWindowLeft, Settings.Default.LastWindowTop, Settings.Default.LastWindowWidth, Settings.Default.LastWindowHeight);

            bool windowInVisibleRect = false;
            foreach (Screen scrn in Screen.AllScreens)
            {
                // Contains needs the whole rectangle inside a single screen. With screens at
                // 0-1920 and 1920-3840 wide, a window at Left 1800 with Width 400 spans both, so
                // it is rejected.
                if (scrn.Bounds.Contains(lastWindowRect))
                {
                    windowInVisibleRect = true;
                    break;
                }
            }

            return windowInVisibleRect;
        }
        #endregion Form controls - Window position functions

        #region Form controls - Version tree
        /// <summary>
        /// The order of the images sets the indices used elsewhere: 1 for the root node and 4 for
        /// error nodes in this file, and the values from GetIconIndex for product nodes. Inserting
        /// or reordering images shifts all of them.
        /// </summary>
        private void InitVersionTree()
        {
            // Create an image list with the icons we'll be using
            ImageList imageList = new ImageList();
            // Each name must match the embedded resource name exactly, including the namespace
            // prefix.
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.ScadaProduct.ico")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.ScadaInstallations.ico")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.ScadaProject.bmp")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.ScadaRuntime.ico")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.MissingProject.bmp")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.datastore16x16.ico")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.datastoreplus16x16.ico")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.datastoreg16x16.ico")));
            imageList.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.datastoreplusg16x16.ico")));

            versionTree.ImageList = imageList;

            // Create tree root and expand it
            versionTree.ImageIndex = versionTree.SelectedImageIndex = 0;
            // NodeSorter fixes the order that versionTree.Sort applies in CreateVersionTree.
            versionTree.TreeViewNodeSorter = new NodeSorter();
            // Placeholder root that the first CreateVersionTree clears away.
            versionTree.Nodes.Add(new TreeNode("Loading...", 1, 1));
        }

        private void SaveVersionTreeState()
        {
            if (versionTree.Nodes.Count > 0)
            {
                // Only product nodes, the children of the root, are examined; project expansion is
                // not kept.
                foreach (TreeNode productNode in versionTree.Nodes[0].Nodes)
                {
                    ScadaProduct product = GetProductFromNode(productNode);

                    if (product != null)
                    {
                        // A product with no project nodes is recorded as expanded whatever its
                        // node says, so its projects show expanded once they appear.
                        if (productNode.Nodes.Count == 0)
                        {
                            product.IsExpanded = true;
                        }
                        else
                        {
                            // The node's own expand state is kept for products that have projects.
                            product.IsExpanded = productNode.IsExpanded;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a rebuild and Sort. Nodes whose product cannot be found are left as built.
        /// </summary>
        private void RestoreVersionTreeState()
        {
            if (versionTree.Nodes.Count > 0)
            {
                foreach (TreeNode productNode in versionTree.Nodes[0].Nodes)
                {
                    ScadaProduct product = GetProductFromNode(productNode);

                    if (product != null)
                    {
                        if (product.IsExpanded)
                        {
                            productNode.Expand();
                        }
                        else
                        {
                            productNode.Collapse();
                        }
                    }
                }
            }
        }

        private void CreateVersionTree()
        {
            // BeginUpdate and EndUpdate hold back repainting while every node is replaced.
            versionTree.BeginUpdate();
            // Must come before Clear, because the old nodes are the only record of which products
            // were expanded.
            SaveVersionTreeState();
            // ScadaProject objects are themselves tree nodes and are reused on each rebuild, so
            // the old tree must be emptied before they are added again.
            versionTree.Nodes.Clear();

            TreeNode installationsNode = new TreeNode("Scada Installations", 1, 1);
            
            ProductManager productManager = ProductManager.Instance;

            // Write each product to the version tree
            foreach (ScadaProduct product in productManager.Products)
            {
                // Every product is added, with no filtering at this level.
                installationsNode.Nodes.Add(CreateProductNode(product));
            }

            versionTree.Nodes.Add(installationsNode);
            versionTree.Sort();
            // Restored after Sort so that each node is expanded or collapsed in its final
            // position.
            RestoreVersionTreeState();
            versionTree.Nodes[0].EnsureVisible();
            versionTree.Nodes[0].Expand();
            versionTree.EndUpdate();
            versionTree.Focus();

            // Run last, because it searches the new nodes for each product and sets their fonts
            // and icons.
            HighlightActiveProduct();
        }

        private TreeNode CreateProductNode(ScadaProduct product)
        {
            // The text starts as the bare name and gets the display add-on from
            // HighlightActiveProduct.
            TreeNode productNode = new TreeNode(product.Name, 0, 0);
            productNode.ToolTipText = product.INIPath;
            // Name carries the add-on and is the key that the context menu handlers use to look
            // the product up through versionTree.SelectedNode.Name.
            productNode.Name = product.Name + product.NameDisplayAddOn;
            productNode.ImageIndex = productNode.SelectedImageIndex = product.GetIconIndex();

            // Write each project to the version tree
            for (int projectNumber = 0; projectNumber < product.Projects.Count; ++projectNumber)
            {
                ScadaProject project = product.Projects[projectNumber];
                // The same project objects are reused on every build, so their old children are
                // cleared before AddIncludedProjects adds them again.
                project.Nodes.Clear();

                // System projects are left out unless the option to show them is set.
                if ((!project.IsSystem) || (Settings.Default.ShowSystemProjects))
                {
                    // The tree will start with projects that don't refer to any other project
                    if (!project.IsIncluded)
                    {
                        // Only projects that no other project includes become top-level nodes;
                        // included projects appear only as clones below their includers.
                        AddIncludedProjects(product, ref project);
                        productNode.Nodes.Add(project);
                    }
                }
            }

            return productNode;
        }

        /// <summary>
        /// A project that lists itself, or a project that includes it, gets only an error node. The
        /// check covers the whole list before any child is added, and it ignores case. Each
        /// included project's subtree is built before it is cloned. TreeNode.Clone copies the
        /// whole subtree, and the clone is needed because one TreeNode cannot sit under several
        /// parents. A name with no matching project adds an error node with image 4.
        /// </summary>
        private void AddIncludedProjects(ScadaProduct product, ref ScadaProject project)
        {
            // The whole list is checked before anything is added. For A including B and B
            // including A: building A pushes "a", then building B finds "a" in includingProjects,
            // so B gets one error node and no children, and A then receives a clone of that B.
            foreach (string name in project.IncludedProjects)
            {
                if (name.ToLower() == project.Name.ToLower() || includingProjects.Contains(name.ToLower()))
                {
                    // Circular reference detected
                    project.Nodes.Add("Error", String.Format("Project includes itself: '{0}'", name), 4, 4);
                    // Returns before the push below, so includingProjects stays balanced on this
                    // path.
                    return;
                }
            }

            // Pushed before the recursion and popped after it, so the list always holds the chain
            // of projects currently being expanded.
            includingProjects.Add(project.Name.ToLower());
            foreach (string name in project.IncludedProjects)
            {
                ScadaProject includedProject = product.GetProject(name);

                if (includedProject != null)
                {
                    // A hidden system project is skipped silently, without an error node.
                    if ((!includedProject.IsSystem) || (Settings.Default.ShowSystemProjects))
                    {
                        if (includedProject.IncludedProjects.Count > 0)
                        {
                            // CreateProductNode clears a project's children only when its own turn
                            // in the loop comes, so this subtree may be cleared again later; the
                            // clone taken below keeps its own copy.
                            AddIncludedProjects(product, ref includedProject);
                        }

                        // Avoid duplicates -- as level of grouping rises this will not cause
                        // stack full of duplicated references
                        if (!project.ContainsNode(includedProject))
                        {
                            // TreeNode.Clone copies the whole subtree at this moment, so later
                            // changes to includedProject's children do not reach the clone.
                            ScadaProject includedProjectClone = (ScadaProject)includedProject.Clone();
                            project.Nodes.Add(includedProjectClone);
                        }
                    }
                }
                else
                {
                    // A name that GetProject cannot resolve gets an error node with the
                    // missing-project image.
                    project.Nodes.Add("Error", String.Format("Missing included project: '{0}'", name), 4, 4);
                }
            }
            includingProjects.Remove(project.Name.ToLower());
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F5 reaches the form whichever control has focus.
            if (e.KeyCode == Keys.F5)
            {
                ReadProductData();
            }
        }
        #endregion Form controls - Version tree

        #region Form controls - F1 Static help
        private void FrmMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Raised by F1 and by the form's help button.
            UserInterface.ShowHelp(this);
        }
        #endregion Form controls - F1 Static help

        #region Form controls - Installation context menu
        private void installationsRefreshMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads without a completion callback.
            ReadProductData();
        }

        /// <summary>
        /// Convenience overload for refreshes that need no follow-up.
        /// </summary>
        public void ReadProductData ()
        {
            ReadProductData(null);
        }

        /// <summary>
        /// Each successful TryEnter here is paired with exactly one Monitor.Exit in Read_Completed.
        /// Monitor ownership belongs to a thread, so this must be called on the UI thread, where
        /// BackgroundWorker also raises RunWorkerCompleted. An Exit on any other thread throws
        /// SynchronizationLockException. Monitor is re-entrant, so a lock this thread already
        /// holds counts as not obtained. When the lock is not obtained, the caller's completion
        /// callback is never subscribed and so never runs.
        /// </summary>
        public void ReadProductData(RunWorkerCompletedEventHandler completionCallBack)
        {
            // Attempt to get exclusive lock
            if (Monitor.IsEntered(dataReaderLock) || !Monitor.TryEnter(dataReaderLock))
            {
                // Could not get lock, a refresh worker is already running
                return;
            }

            // Marquee bar and no details link; SetUIToProgressMode(false) in Read_Completed undoes
            // this.
            SetUIToProgressMode(true, false);
            // Replaces the worker field, so the refresh button now cancels this read.
            worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            // ProductManager.ReadProductData runs on the worker thread; completion and progress
            // handlers run back on the UI thread.
            worker.DoWork += new DoWorkEventHandler(ProductManager.Instance.ReadProductData);
            worker.ProgressChanged += new ProgressChangedEventHandler(Operation_ProgressChanged);
            // Subscribed before the caller's callback, so the tree is rebuilt and the lock
            // released before that callback runs, and the callback may start another read.
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Read_Completed);

            if (completionCallBack != null)
            {
                worker.RunWorkerCompleted += completionCallBack;
            }

            object[] parameters = new object[] { worker };
            // The worker travels in an object array so that the DoWork handler can report progress
            // through it.
            worker.RunWorkerAsync(parameters);
        }

        /// <summary>
        /// Runs whatever the outcome; e.Error and e.Cancelled are not examined.
        /// </summary>
        private void Read_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The tree is rebuilt first, because DetectActiveVersion highlights the new nodes.
            CreateVersionTree();
            SetUIToProgressMode(false);
            DetectActiveVersion();
            ProductManager.Instance.Save();
            // Watchers that fired before or during this read are switched back on here.
            OnMasterDBFChanged_ReadCompleted(sender, e);

            // Release lock
            Monitor.Exit(dataReaderLock);
        }

        private void versionTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // if the node is the installations root ignore.. else do the start config
            if (e.Node != versionTree.Nodes[0])
            {
                // get the current product from the node we clicked on
                ProductManager productManager = ProductManager.Instance;
                // A null result is taken to mean that the node is not a product node.
                ScadaProduct product = productManager.Products[e.Node.Name];

                // see if we are working with a product
                if (product != null)
                {
                    // if there are no operations in progress and the compile is not active
                    if (!CurrentlyDoingOperation() && !CurrentlyDoingTask() && !product.IsCompileActive() )
                    {
                        // Config starts only when nothing is running and the product reports no
                        // active compile; otherwise the double click does nothing.
                        product.StartConfig();
                    }

                    // else see if we are working with a project
                } 
                else
                {
                    ScadaProject project = GetProjectFromNode(e.Node);
                    if (project != null)
                    {
                        // A project node opens its folder in Explorer instead.
                        CodeUtilities.ShowInExplorer(project.Directory);
                    }
                    else
                    {
                        UserInterface.ShowMessage("Project not found", "The selected project does not exist.", MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void versionTree_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the second click of a double click sets the flag; versionTree_BeforeExpand
                // or versionTree_BeforeCollapse clears it.
                if (e.Clicks > 1)
                {
                    doubleClickEvent = true;
                }
            }      
            else if (e.Button == MouseButtons.Right)
            {
                TreeView treeView = (TreeView)sender;
                // Selecting the node under the cursor lets the menu handlers act on
                // versionTree.SelectedNode; a click on empty space clears the selection.
                treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
            }
        }

        private void versionTree_MouseUp(object sender, MouseEventArgs e)
        {
            // No context menu opens while a worker or a task sequence is running.
            if (!CurrentlyDoingOperation () && !CurrentlyDoingTask ())
            {
                // If the node that's been right-clicked on is a top level product, show
                // the product context menu
                if (e.Button == MouseButtons.Right)
                {
                    TreeView treeView = (TreeView)sender;
                    Point screenPoint;
                    Point point = new Point(e.X, e.Y);
                    Point clientPoint;

                    // A right click away from any node shows no menu.
                    TreeNode selectedNode = treeView.GetNodeAt(point);
                    if (selectedNode != null)
                    {
                        // Get absolute screen position
                        screenPoint = treeView.PointToScreen(point);

                        // Translate to client coords
                        clientPoint = PointToClient(screenPoint);

                        // Level 0 is the root, 1 a product and 2 or more a project or an included
                        // project.
                        int iNodeLevel = NodeLevel(selectedNode);
                        if (iNodeLevel == 0)
                        {
                            // The menus are shown relative to the form, so the tree point is
                            // converted to screen and then to form coordinates first.
                            installationsContextMenu.Show(this, clientPoint);
                        }
                        else if (iNodeLevel >= 1)
                        {
                            ScadaProduct product = null;
                            ScadaProject project = null;

                            if (iNodeLevel == 1)
                            {
                                product = GetProductFromNode(selectedNode);
                            }
                            else
                            {
                                project = GetProjectFromNode(selectedNode);
                                if (project != null)
                                {
                                    // get the product so that the product guard can make sparse checks
                                    product = ProductManager.Instance.GetProductFromProject(project);
                                }
                            }

                            if (product == null || !product.IsValid())
                            {
                                // Debug.WriteLine is compiled only into debug builds; in this
                                // branch the printed value is always False.
                                Debug.WriteLine(String.Format("Missing: FValid {0}", product != null && product.IsValid()));
                                // Shown when no product could be found, or when the product
                                // reports itself not valid.
                                productMissingContextMenu.Show(this, clientPoint);
                            }
                            else
                            {
                                //product or project node
                                if (iNodeLevel == 1)
                                {
                                    // Items are adjusted for this product before every show,
                                    // because one menu serves all products.
                                    AdjustProductContextMenu(product);
                                    productContextMenu.Show(this, clientPoint);
                                }
                                else
                                {
                                    AdjustProjectContextMenu(project);
                                    projectContextMenu.Show(this, clientPoint);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One menu is shared by all projects, so each item is reset for the project about to be
        /// shown.
        /// </summary>
        private void AdjustProjectContextMenu(ScadaProject project)
        {
            // show
            if (project != null)
            {
                //do not let included projects be run
                projectContextMenu.Items["projectRunMenuItem"].Visible = !project.IsIncluded;
                // Run and compile are hidden for included projects, which appear only as clones
                // under their includers.
                projectContextMenu.Items["toolStripSeparator13"].Visible = !project.IsIncluded;
                projectContextMenu.Items["projectCompileMenuItem"].Visible = !project.IsIncluded;

               // stop user packing an older rebrand
                projectPackMenuItem.Enabled = true;
                projectPackMenuItem.ToolTipText = String.Empty;
                ScadaProduct product = ProductManager.Instance.GetProductFromProject(project);
                if (product != null)
                {
                    // older than 6.1, or 6.1 before service release 2
                    if (product.ShortVersionDouble < 6.1 ||
                        (product.ShortVersionDouble == 6.1 && product.ServiceRelease < 2))
                    {
                        projectPackMenuItem.Enabled = false;
                        projectPackMenuItem.ToolTipText = Program.GetLocalisedString("packProjectToolTip");
                    }
                }

                //show the mode that DD will be restored or swapped to
                string mode = Settings.Default.PersistToDiskDrv || !product.IsV720OrHigher ? " (Disk)" : " (Mem)";
                // An already converted project offers restore; otherwise it offers convert.
                if (project.IOConverted)
                {
                    projectContextMenu.Items["projectConvertIOMenuItem"].Text = Program.GetLocalisedString("restoreIO") + mode;
                }
                else
                {
                    projectContextMenu.Items["projectConvertIOMenuItem"].Text = Program.GetLocalisedString("convertIO") + mode;
                }
            }
        }

        /// <summary>
        /// The menu is shared by all products, so every state set here is set again on every open.
        /// </summary>
        private void AdjustProductContextMenu(ScadaProduct product)
        {
            if (product != null)
            {
                productStartRuntimeMenuItem.Enabled = true;
                productStartConfigMenuItem.Enabled = true;

                // Set the start runtime menu text to show which project it will run
                string projectName = product.GetINIString("CtEdit", "LastDatabase", "").Trim();
                if (projectName.Length == 0)
                {
                    projectName = Program.GetLocalisedString("noProjectSelected");
                    // With no project recorded there is nothing to run, so the item is disabled
                    // and its tooltip explains why.
                    productStartRuntimeMenuItem.Enabled = false;
                    productStartRuntimeMenuItem.ToolTipText = Program.GetLocalisedString("startRuntimeToolTip");
                }
                else
                {
                    productStartRuntimeMenuItem.ToolTipText = string.Empty;
                }

                // Shows which project will run, e.g. the localised start-runtime text followed by
                // " (Plant1)" when LastDatabase is Plant1.
                productContextMenu.Items["productStartRuntimeMenuItem"].Text = String.Format("{0} ({1})", Program.GetLocalisedString("startRuntime"), projectName);

                // See if a compile is in progress, if so don't let the user start runtime manager, or config explorer
                if (product.IsCompileActive())
                {
                    // An active compile blocks both starting runtime and starting config.
                    productStartRuntimeMenuItem.Enabled = false;
                    productStartConfigMenuItem.Enabled = false;
                }

                // Only show swap menu items if the product has program files
                bool bShowAsInstalled = false;
                bool bStorageSetupForReactivation = false;
                bool bMarkActivationOption = false;

                bShowAsInstalled = product.HasCommonFiles;
                // Without program files none of the swap items apply, and all four are hidden
                // below.
                if (bShowAsInstalled)
                {
                    bStorageSetupForReactivation = product.HasStoredCommonFiles;
                    // True for a product that is not the active one; only then is the "make
                    // active" wording used instead of "reactivate".
                    bMarkActivationOption = (product.IsVersionActive == false);
                }

                if (!bShowAsInstalled)
                {
                    productContextMenu.Items["productMakeActiveMenuItem"].Visible = false;
                    productContextMenu.Items["productCaptureCommonFilesMenuItem"].Visible = false;
                    productContextMenu.Items["productImportCommonFilesMenuItem"].Visible = false;
                    productContextMenu.Items["toolStripSeparator1"].Visible = false;
                }
                else
                {
                    if (bMarkActivationOption)
                    {
                        productContextMenu.Items["productMakeActiveMenuItem"].Text = Program.GetLocalisedString("makeActiveProductMenu");
                    }
                    else
                    {
                        productContextMenu.Items["productMakeActiveMenuItem"].Text = Program.GetLocalisedString("reactivateProductMenu");
                    }

                    productContextMenu.Items["productMakeActiveMenuItem"].Visible = true;
                    // Example: a product with program files and stored files that is not active
                    // shows "make active", enabled, with import hidden; with no stored files the
                    // item shows but is disabled and import is offered.
                    productContextMenu.Items["productMakeActiveMenuItem"].Enabled = bStorageSetupForReactivation;
                    // Capturing is only offered for the product that is active now.
                    productContextMenu.Items["productCaptureCommonFilesMenuItem"].Visible = product.IsVersionActive;
                    productContextMenu.Items["productImportCommonFilesMenuItem"].Visible = !(bStorageSetupForReactivation);
                    productContextMenu.Items["toolStripSeparator1"].Visible = true;
                }

                if (productMakeActiveMenuItem.Enabled == false)
                {
                    productMakeActiveMenuItem.ToolTipText = Program.GetLocalisedString("makeActiveToolTip");
                }
                else
                {
                    productMakeActiveMenuItem.ToolTipText = string.Empty;
                }

                // The Computer Setup Editor item shows only when its executable is in the
                // product's bin folder.
                bool FoundCompSetupEd = File.Exists(Path.Combine(product.BinPath, "computersetupeditor.exe"));

                productOpenINIMenuItem.DropDownItems["productComputerSetupEditorMenuItem"].Visible = FoundCompSetupEd;

                // Each folder item is hidden when its folder does not exist, and shows the path as
                // its tooltip otherwise.
                UpdateFolderMenu("productBinMenuItem", product.BinPath);
                UpdateFolderMenu("productConfigMenuItem", product.ConfigPath);
                UpdateFolderMenu("productDataMenuItem", product.DataPath);
                UpdateFolderMenu("productLogsMenuItem", product.LogsPath);
                UpdateFolderMenu("productUserMenuItem", product.UserPath);

                // Generate help submenu for this product
                productViewHelpMenuItem.DropDownItems.Clear();
                productViewHelpMenuItem.DropDownItems.AddRange(product.HelpDropDownItems);

                // Generate driver readme submenu for this product
                if (Directory.Exists(product.DriverReadmePath))
                {
                    productOpenDriverReadmeMenuItem.Visible = true;
                    productOpenDriverReadmeMenuItem.DropDownItems.Clear();
                    productOpenDriverReadmeMenuItem.DropDownItems.AddRange(product.ReadmeDropDownItems);
                }
                else
                {
                    productOpenDriverReadmeMenuItem.Visible = false;
                }

                // The log items are refreshed before their count is read.
                product.UpdateLogFileDropDownItems();

                // Generate log submenu for this product
                if (product.LogDropDownItems.Count > 0)
                {
                    productOpenLogMenuItem.Visible = true;
                    productOpenLogMenuItem.DropDownItems.Clear();
                    productOpenLogMenuItem.DropDownItems.AddRange(product.LogDropDownItems);
                }
                else
                {
                    productOpenLogMenuItem.Visible = false;
                }
            }
        }

        /// <summary>
        /// menuNodeName must match the designer name of an item in the open-folder submenu; the
        /// lookup is by that name.
        /// </summary>
        private void UpdateFolderMenu(string menuNodeName, string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                productOpenFolderMenuItem.DropDownItems[menuNodeName].Visible = true;
                productOpenFolderMenuItem.DropDownItems[menuNodeName].ToolTipText = folderPath;
            }
            else
            {
                productOpenFolderMenuItem.DropDownItems[menuNodeName].Visible = false;
            }
        }

        /// <summary>
        /// Counts the parents: root 0, product 1, top-level project 2, included projects 3 and
        /// deeper; a null node counts as level 0.
        /// </summary>
        private int NodeLevel(TreeNode node)
        {
            int level = 0;

            if (node != null)
            {
                while ((node = node.Parent) != null)
                {
                    ++level;
                }
            }

            return level;
        }

        private void productContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Don't close the context menu for the help items
            if ((e.ClickedItem.Name != "productViewHelpMenuItem") &&
                (e.ClickedItem.Name != "productOpenFolderMenuItem") &&
                (e.ClickedItem.Name != "productOpenINIMenuItem") &&
                (e.ClickedItem.Name != "productOpenDriverReadmeMenuItem") &&
                (e.ClickedItem.Name != "productOpenLogMenuItem"))
            {
                // Hide the context menu
                productContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

                // get the current version
                ProductManager productManager = ProductManager.Instance;
                // Looked up by the selected node's Name, which CreateProductNode set to the name
                // plus the display add-on.
                ScadaProduct product = productManager.Products[versionTree.SelectedNode.Name];

                if (product != null)
                {

                    #region Make active
                    if (e.ClickedItem.Name == "productMakeActiveMenuItem")
                    {
                        MakeActive(product);
                    }
                    #endregion Make active
                    #region Import common files

                    else if (e.ClickedItem.Name == "productImportCommonFilesMenuItem")
                    {
                        ImportCommonFilesSets(product);
                    }
                    #endregion Import common files
                    #region Capture common files
                    else if (e.ClickedItem.Name == "productCaptureCommonFilesMenuItem")
                    {
                        CaptureCommonFiles(product);
                    }
                    #endregion Capture common files
                    #region Remove product
                    else if (e.ClickedItem.Name == "productRemoveMenuItem")
                    {
                        RemoveProduct(product);
                    }
                    #endregion Remove product
                    #region Label product
                    else if (e.ClickedItem.Name == "productLabelMenuItem")
                    {
                        LabelProduct(product);
                    }
                    #endregion Label product
                    #region Upgrade project(s)
                    else if (e.ClickedItem.Name == "productUpgradeProjectsMenuItem")
                    {
                        UpgradeProjects(product);
                    }
                    #endregion Upgrade project(s)
                    #region Product properties
                    else if (e.ClickedItem.Name == "productPropertiesMenuItem")
                    {
                        using (FrmProductProperties frmProductProperties = new FrmProductProperties(product))
                        {
                            frmProductProperties.ShowDialog();
                        }

                        // The product may have been renamed in the dialog, so the node's key and
                        // tooltip are rebuilt to keep later lookups working.
                        versionTree.SelectedNode.Name = product.Name + product.NameDisplayAddOn; //assure that if the product name changes the name of the tree node does too
                        versionTree.SelectedNode.ToolTipText = product.INIPath;
                    }
                    #endregion Product properties
                    #region Product start config
                    else if (e.ClickedItem.Name == "productStartConfigMenuItem")
                    {
                        product.StartConfig();
                    }
                    #endregion Product start config
                    #region Product start CiUSAFE
                    else if (e.ClickedItem.Name == "productViewLicenseKeyMenuItem")
                    {
                        product.StartCiUSafe();
                    }
                    #endregion Product start CiUSAFE
                    #region Start runtime
                    else if (e.ClickedItem.Name == "productStartRuntimeMenuItem")
                    {
                        StartRuntime(product);
                    }
                    #endregion Start runtime
                    #region Back up project(s)
                    else if (e.ClickedItem.Name == "productMultiBackupMenuItem")
                    {
                        BackupProjects(product);
                    }
                    
                    #endregion Back up project(s)
                    #region Restore project(s)
                    else if (e.ClickedItem.Name == "productMultiRestoreMenuItem")
                    {
                        RestoreProjects(product);
                    }
                    #endregion Restore project(s)
                    #region Collect log files
                    else if (e.ClickedItem.Name == "productCollectLogFilesMenuItem")
                    {
                        CollectLogFiles(product);
                    }
                    #endregion Collect log files
                }
            }
        }

        private void StartRuntime(ScadaProduct product)
        {
            // The project is the one recorded as LastDatabase; when GetProject finds none,
            // RunProject does nothing.
            string projectName = product.GetINIString("CtEdit", "LastDatabase", "").Trim();

            // Bindings only runs a project so there's no point the user selecting a project or prompting to run this
            RunProject(product, product.GetProject(projectName));
        }

        /// <summary>
        /// Runs when an item of the open-folder submenu is clicked; the main menu handler skipped
        /// it so that the submenu could open.
        /// </summary>
        private void productOpenFolderMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Hide the context menu
            productContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            // get the current version
            ProductManager productManager = ProductManager.Instance;
            ScadaProduct product = productManager.Products[versionTree.SelectedNode.Name];

            if (product != null)
            {
                // Bin folder options
                if (e.ClickedItem.Name == "productBinMenuItem")
                {
                    CodeUtilities.ShowInExplorer(product.BinPath);
                }
                // Data folder options
                else if (e.ClickedItem.Name == "productDataMenuItem")
                {
                    CodeUtilities.ShowInExplorer(product.DataPath);
                }
                // User folder options
                else if (e.ClickedItem.Name == "productUserMenuItem")
                {
                    CodeUtilities.ShowInExplorer(product.UserPath);
                }
                // Config folder options
                else if (e.ClickedItem.Name == "productConfigMenuItem")
                {
                    CodeUtilities.ShowInExplorer(product.ConfigPath);
                }
                // Log folder options
                else if (e.ClickedItem.Name == "productLogsMenuItem")
                {
                    CodeUtilities.ShowInExplorer(product.LogsPath);
                }
            }
        }

        private void CollectLogFiles(ScadaProduct product)
        {
            // Modal, so the menu handler returns only after the collection dialog closes.
            using (FrmLogFileCollection frmLogFileCollection = new FrmLogFileCollection(product))
            {
                frmLogFileCollection.ShowDialog();
            }
        }
        #endregion Form controls - Installation context menu

        #region Form controls - Collapsable tree handling
        private void versionTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Consumes the flag set by the double click, so only the one toggle that the double
            // click caused is cancelled.
            if (doubleClickEvent)
            {
                e.Cancel = true;
                doubleClickEvent = false;
            }
        }

        private void versionTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (doubleClickEvent)
            {
                e.Cancel = true;
                doubleClickEvent = false;
            }
        }
        #endregion Form controls - Collapsable tree handling

        #region Form controls - Project context menu
        private void projectContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // don't hide the menu for the update pages task as the user can select options from a submenu
            if (e.ClickedItem.Name != "projectUpdatePagesMenuItem")
            {
                // Hide the context menu
                projectContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

                // get the current project
                ScadaProject project = GetProjectFromNode(versionTree.SelectedNode);
                // The product is found by climbing from the project node to its level-1 ancestor.
                ScadaProduct product = GetProductFromNode(versionTree.SelectedNode);

                if (project != null)
                {
                    #region Run project
                    if (e.ClickedItem.Name == "projectRunMenuItem")
                    {
                        RunProject(product, project);
                    }
                    #endregion Run project
                    #region Open folder
                    else if (e.ClickedItem.Name == "projectOpenFolderMenuItem")
                    {
                        CodeUtilities.ShowInExplorer(project.Directory);
                    }
                    #endregion Open folder
                    #region Back up project(s)
                    else if (e.ClickedItem.Name == "projectMultiBackupMenuItem")
                    {
                        BackupProjects(product, project);
                    }
                    #endregion Back up project(s)
                    #region Convert/restore project I/O
                    else if (e.ClickedItem.Name == "projectConvertIOMenuItem")
                    {
                        RunConvertProjectIOTasks(product, project);
                    }
                    #endregion Convert/restore project I/O
                    #region Pack project(s)
                    else if (e.ClickedItem.Name == "projectPackMenuItem")
                    {
                        RunPackProjectsTasks(product, project);
                    }
                    #endregion Pack project(s)
                    #region Compile project
                    else if (e.ClickedItem.Name == "projectCompileMenuItem")
                    {
                        project.Compile(false);
                    }
                    #endregion Compile project
                    #region Property utility
                    else if (e.ClickedItem.Name == "projectPropertiesMenuItem")
                    {
                        using (FrmProjectProperties frmProjectProperties = new FrmProjectProperties(project))
                        {
                            frmProjectProperties.ShowDialog();
                        }
                    }
                    #endregion Property utility
                }
                else
                {
                    // only show a message if someone clicks on the menu option
                    UserInterface.ShowMessage("Project not found", "The selected project does not exist.", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Order: set the task flag, stop this product's watcher, convert or restore I/O, prepare
        /// the GBATask, pack, compile; the AddFinallyTask steps restore the watcher and clear the
        /// flag. WatchMasterDBF is read when the sequence is built, not when it ends.
        /// </summary>
        private void RunConvertProjectIOTasks(ScadaProduct product, ScadaProject project)
        {
            // Set up and execute operation
            GBATask packOperation = new GBATask("Pack project(s)", product);
            TaskSequence convertProjectsTaskSequence = new TaskSequence();

            convertProjectsTaskSequence.AddTask(new Task(String.Empty, new Task.TaskDelegate(SetTaskFlag), false, new object[] { true }));
            convertProjectsTaskSequence.AddTask(new Task(String.Empty, new Task.TaskDelegate(SetMonitoringOfMasterDBF), false, new object[] { product, false }));
            convertProjectsTaskSequence.AddTask(new Task("Convert/restore project I/O", new Task.TaskDelegate(ConvertProjectIO), true, new object[] { product, project }));
            convertProjectsTaskSequence.AddTask(new Task("Initialise GBA interface", new Task.TaskDelegate(packOperation.PrepareForUse), true, new object[] { null }));
            convertProjectsTaskSequence.AddTask(new Task("Pack project(s)", new Task.TaskDelegate(PackProjects), true, new object[] { product, project }));
            convertProjectsTaskSequence.AddTask(new Task("Compile project", new Task.TaskDelegate(project.Compile), true, new object[] { true }));
            convertProjectsTaskSequence.AddFinallyTask(new Task(String.Empty, new Task.TaskDelegate(SetMonitoringOfMasterDBF), false, new object[] { product, Settings.Default.WatchMasterDBF }));
            convertProjectsTaskSequence.AddFinallyTask(new Task(String.Empty, new Task.TaskDelegate(SetTaskFlag), false, new object[] { false }));

            convertProjectsTaskSequence.ExecuteAsync();
        }

        /// <summary>
        /// Reports TR_SUCCEEDED only when the user finally answers Yes to "pack and compile now";
        /// cancelling the first question, declining, or an exception all give TR_FAILED.
        /// </summary>
        private TaskResult ConvertProjectIO(object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
        {
            ScadaProduct product = (ScadaProduct)args[0];
            ScadaProject project = (ScadaProject)args[1];
            DialogResult result = DialogResult.None;

            // A converted project takes the restore branch, any other the convert branch.
            if (project.IOConverted)
            {
                //asked to restore 
                DialogResult restore = UserInterface.AskQuestion("Restore I/O devices", String.Format("This will restore the original unit configuration for the project '{0}' and all its included projects. Please ensure NO application has Units.dbf open. Proceed?", project.Name), MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1);
                if(restore == DialogResult.OK)
                {
                    try
                    {
                        //convert ioconverted back to original config, packing and compilation will be done by caller
                        using (FrmProgressBox frmProgressBox = new FrmProgressBox(project.RestoreIOTask, "Restoring I/O configuration"))
                        {
                            frmProgressBox.ShowDialog();
                        }

                        // No is the default button, so pressing Enter declines packing and the
                        // task reports failure.
                        result = UserInterface.AskQuestion("Restore complete", "The I/O device configuration has been successfully restored.\n\nDo you want to pack and compile your project now?",
                                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    }
                    catch (Exception ex)
                    {
                        UserInterface.ShowMessage("Error restoring I/O configuration", "An error occurred whilst reverting to original unit settings.\n\nError: " + ex.Message, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                //ask user if they want to convert in this either / or manner
                DialogResult convert = UserInterface.AskQuestion ("Convert I/O devices to Persist", String.Format("This will convert all units (except Memory units) to use the persist mode for the project '{0}' and all its included projects.\n\nThis will allow the project to be run without field PLC hardware. Please ensure NO application has Units.dbf open. Proceed?", project.Name), MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1);
                if (convert == DialogResult.OK)
                {
                    try
                    {
                        using (FrmProgressBox frmProgressBox = new FrmProgressBox(project.ConvertIOTask, "Converting I/O configuration"))
                        {
                            frmProgressBox.ShowDialog();
                        }

                        result = UserInterface.AskQuestion ("Conversion complete", "The I/O device configuration has been successfully converted to DiskDrv.\nNote: If this project is networked, you may need to adjust your [DNS] (pre v7.00) or Network settings (post v6.10) for use on this network.\n\nDo you want to pack and compile your project now?", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    }
                    catch (Exception ex)
                    {
                        UserInterface.ShowMessage ("Error converting I/O configuration", "An error occurred whilst converting unit settings.\n\nError: " + ex.Message, MessageBoxIcon.Error);
                    }
                }
            }

            // result stays None unless a question after a completed convert or restore was
            // answered, so only an explicit Yes succeeds.
            if (result != DialogResult.Yes)
            {
                return TaskResult.TR_FAILED;
            }

            return TaskResult.TR_SUCCEEDED;
        }

        private void projectUpdatePagesMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The update-pages item kept the menu open for this submenu; it is closed now that a
            // choice has been made.
            projectContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            // get the current project
            ScadaProject project = GetProjectFromNode(versionTree.SelectedNode);
            ScadaProduct product = GetProductFromNode(versionTree.SelectedNode);

            // Only the product is checked here before the task sequence is started.
            if (product != null)
            {
                if (e.ClickedItem.Name == "projectFastUpdateMenuItem")  
                {
                    RunUpdatePagesTasks(product, project, true);
                }
                else if (e.ClickedItem.Name == "projectFullUpdateMenuItem")
                {
                    RunUpdatePagesTasks(product, project, false);
                }
            }
        }

        /// <summary>
        /// Same shape as the pack sequence: flag on, watcher off, GBATask preparation, the page
        /// update; watcher and flag are restored by the finally steps.
        /// </summary>
        private void RunUpdatePagesTasks(ScadaProduct product, ScadaProject project, bool fastUpdate)
        {
            // Set up and execute operation
            GBATask updateOperation = new GBATask("Update pages", product);
            TaskSequence updatePagesTaskSequence = new TaskSequence();

            updatePagesTaskSequence.AddTask(new Task(String.Empty, new Task.TaskDelegate(SetTaskFlag), false, new object[] { true }));
            updatePagesTaskSequence.AddTask(new Task(String.Empty, new Task.TaskDelegate(SetMonitoringOfMasterDBF), false, new object[] { product, false }));
            updatePagesTaskSequence.AddTask(new Task("Initialise GBA interface", new Task.TaskDelegate(updateOperation.PrepareForUse), true, new object[] { null }));
            updatePagesTaskSequence.AddTask(new Task("Update pages", new Task.TaskDelegate(UpdatePages), true, new object[] { product, project, fastUpdate }));
            updatePagesTaskSequence.AddFinallyTask(new Task(String.Empty, new Task.TaskDelegate(SetMonitoringOfMasterDBF), false, new object[] { product, Settings.Default.WatchMasterDBF }));
            updatePagesTaskSequence.AddFinallyTask(new Task(String.Empty, new Task.TaskDelegate(SetTaskFlag), false, new object[] { false }));

            //Execute the task sequence
            updatePagesTaskSequence.ExecuteAsync();
        }

        /// <summary>
        /// Flag on, watcher off, GBATask preparation, packing; the finally steps put the watcher
        /// back to the setting read now and clear the flag.
        /// </summary>
        private void RunPackProjectsTasks(ScadaProduct product , ScadaProject project )
        {
            // Set up and execute operation
            GBATask packOperation = new GBATask("Pack project(s)", product);

            TaskSequence tasks = new TaskSequence();

            tasks.AddTask(new Task(String.Empty, new Task.TaskDelegate(SetTaskFlag), false, new object[] { true }));
            tasks.AddTask(new Task(String.Empty, new Task.TaskDelegate(SetMonitoringOfMasterDBF), false, new object[] { product, false }));
            tasks.AddTask(new Task("Initialise GBA interface", new Task.TaskDelegate(packOperation.PrepareForUse), true, new object[] { null }));
            tasks.AddTask(new Task("Pack project(s)", new Task.TaskDelegate(PackProjects), true, new object[] { product, project }));
            tasks.AddFinallyTask(new Task(String.Empty, new Task.TaskDelegate(SetMonitoringOfMasterDBF), false, new object[] { product, Settings.Default.WatchMasterDBF }));
            tasks.AddFinallyTask(new Task(String.Empty, new Task.TaskDelegate(SetTaskFlag), false, new object[] { false }));

            //Execute the task sequence
            tasks.ExecuteAsync();
        }

        /// <summary>
        /// args is [product, project, fastUpdate], as built in RunUpdatePagesTasks.
        /// </summary>
        public TaskResult UpdatePages(object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
        {
            ScadaProduct product = (ScadaProduct)args[0];
            ScadaProject project = (ScadaProject)args[1];
            bool fastUpdate = (bool)args[2];
            bool bPagesUpdated = false;
            bool executeOnIncludedProjects = false;

            if (project.IncludedProjects.Count > 0)
            {
                // Asked only for projects with includes; Cancel, the default button, ends the task
                // as failed.
                DialogResult result = UserInterface.AskQuestion("Update pages", String.Format("Do you want to update pages in all included projects as well?\n\nClick 'Yes' to update '{0}' and all its included projects, or 'No' to just update this project.", project.Name), MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);
                if (result == DialogResult.Cancel)
                {
                    return TaskResult.TR_FAILED;
                }

                if (result == DialogResult.Yes)
                {
                    executeOnIncludedProjects = true;
                }
            }

            try
            {
                using (FrmProgressBox frmProgressBox = new FrmProgressBox(project.UpdatePagesTask, "Updating pages", "Please wait...", ProgressBarStyle.Continuous))
                {
                    // Cancelling is offered only when several projects will be updated.
                    frmProgressBox.Cancellable = executeOnIncludedProjects;
                    // Handed to the project's UpdatePagesTask through the progress box as [include
                    // other projects, fast update].
                    frmProgressBox.Arguments = new object[] { executeOnIncludedProjects, fastUpdate };
                    frmProgressBox.ShowDialog();
                }

                bPagesUpdated = true;
            }
            catch (Exception ex)
            {
                // Any exception while the box runs is shown here and the task reports TR_FAILED.
                UserInterface.ShowMessage("Error updating pages", "The Graphics Builder Automation interface returned an error:\n\n" + ex.Message, MessageBoxIcon.Error);
            }

            // Return success flag
            if (!bPagesUpdated)
            {
                return TaskResult.TR_FAILED;
            }

            return TaskResult.TR_SUCCEEDED;
        }

        /// <summary>
        /// args is [product, project], as built in RunPackProjectsTasks and
        /// RunConvertProjectIOTasks.
        /// </summary>
        public TaskResult PackProjects(object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
        {
            ScadaProduct product = (ScadaProduct)args[0];
            ScadaProject project = (ScadaProject)args[1];
            bool bPacked = false;
            bool executeOnIncludedProjects = false;

            if (project.IncludedProjects.Count > 0)
            {
                // Asked only for projects with includes; Cancel, the default button, fails the
                // task, Yes also packs every included project.
                DialogResult result = UserInterface.AskQuestion("Pack project(s)", String.Format("Do you want to pack all included projects as well?\n\nClick 'Yes' to pack '{0}' and all its included projects, or 'No' to just pack this project.", project.Name), MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);
                if (result == DialogResult.Cancel)
                {
                    return TaskResult.TR_FAILED;
                }

                if (result == DialogResult.Yes)
                {
                    executeOnIncludedProjects = true;
                }
            }

            try
            {
                using (FrmProgressBox frmProgressBox = new FrmProgressBox(project.PackTask, "Packing project(s)", "Please wait...", ProgressBarStyle.Continuous))
                {
                    frmProgressBox.Cancellable = executeOnIncludedProjects;
                    // Handed to the project's PackTask through the progress box.
                    frmProgressBox.Arguments = new object[] { executeOnIncludedProjects };
                    frmProgressBox.ShowDialog();
                }

                bPacked = true;
            }
            catch (Exception ex)
            {
                UserInterface.ShowMessage("Error packing projects", "The Graphics Builder Automation interface returned an error:\n\n" + ex.Message, MessageBoxIcon.Error);
            }

            // Return success flag
            if (!bPacked)
            {
                return TaskResult.TR_FAILED;
            }

            return TaskResult.TR_SUCCEEDED;
        }

        /// <summary>
        /// Task step with args [product, enabled]; it always reports success.
        /// </summary>
        public TaskResult SetMonitoringOfMasterDBF(object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
        {
            ScadaProduct product = (ScadaProduct)args[0];
            bool bEnabled = (bool)args[1];

            product.EnableMonitoringOfMasterDBF(bEnabled);

            return TaskResult.TR_SUCCEEDED;
        }

        /// <summary>
        /// Task step with args [flag]; the first and last steps of every sequence here use it to
        /// bracket the run.
        /// </summary>
        public TaskResult SetTaskFlag(object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
        {
            taskRunning = (bool)args[0];

            return TaskResult.TR_SUCCEEDED;
        }

        private void RunProject(ScadaProduct product, ScadaProject project)
        {
            if ((product != null) && (project != null))
            {
                // Ensure correct version (to prevent user risking falure to start because
                // of invalid unit configuration)
                if (txtActiveVersion.Text != product.Name)
                {
                    DialogResult result = UserInterface.AskQuestion(String.Format("Run project '{0}'", project.Name), String.Format("Do you want to swap to '{0}' first (recommended)?", product.Name), MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        // The project is made current before the swap, so that the runtime started
                        // after the swap runs this project.
                        project.SetAsCurrent();
                        // runProjectRequested is read in MakeActive_Completed, after a swap that
                        // ended without error or cancellation, and cleared there in any case.
                        runProjectRequested = true;
                        MakeActive(product);
                        // A refused swap starts no worker, and its request ends here.
                        runProjectRequested = CurrentlyDoingOperation();
                    }
                    else if (result == DialogResult.No)
                    {
                        // No runs the project on whatever version is active now, without swapping.
                        project.Run();
                    }
                    // Else cancel, do nothing
                }
                else
                {
                    // Run
                    project.Run();
                }
            }
        }
        #endregion Form controls - Project context menu

        #region Form controls - Utilities
        /// <summary>
        /// Climbs to the level-1 ancestor, e.g. from an included project at level 3 up to its
        /// product; the root or a null node yields null.
        /// </summary>
        private ScadaProduct GetProductFromNode(TreeNode node)
        {
            for (; NodeLevel(node) >= 2; node = node.Parent) ;

            if (NodeLevel(node) == 1)
            {
                // The lookup key is passed through ScadaProduct.GetCoreName first, unlike the
                // handlers that index Products by SelectedNode.Name as it stands.
                return ProductManager.Instance.Products[ScadaProduct.GetCoreName(node.Name)];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Climbs only from level 3 or deeper, so a node at level 2 or above is returned as it is,
        /// and a non-null node never yields null.
        /// </summary>
        private TreeNode GetRootProjectNode(TreeNode node)
        {
            for (; NodeLevel(node) >= 3; node = node.Parent) ;

            return node;
        }

        /// <summary>
        /// Follows the last child down to a leaf, e.g. root, then last product P2, then its last
        /// project Y, which is returned when Y has no children.
        /// </summary>
        private TreeNode GetLastTreeNode(TreeNode treeNode)
        {
            // Get the last child tree node
            if (treeNode.Nodes.Count > 0)
            {
                return GetLastTreeNode(treeNode.Nodes[treeNode.Nodes.Count - 1]);
            }
            else
            {
                // Else return this node
                return treeNode;
            }
        }

        /// <summary>
        /// Depth-first search returning the first match in child order, compared trimmed and
        /// case-insensitively. Each child's text is compared as it stands; when that fails the
        /// recursive call compares the child's text through GetCoreName, then searches its
        /// children.
        /// </summary>
        private TreeNode GetTreeNodeFromText(TreeNode topNode, string text)
        {
            TreeNode foundNode = null;

            // Only the starting node and nodes reached through recursion have their text passed
            // through GetCoreName.
            if (ScadaProduct.GetCoreName(topNode.Text.Trim().ToLower()) == text.Trim().ToLower())
            {
                return topNode;
            }

            foreach (TreeNode childNode in topNode.Nodes)
            {
                if (childNode.Text.Trim().ToLower() == text.Trim().ToLower())
                {
                    foundNode = childNode;
                    break;
                }
                else
                {
                    TreeNode deeperSearchNode = GetTreeNodeFromText(childNode, text);

                    if (deeperSearchNode != null)
                    {
                        foundNode = deeperSearchNode;
                        break;
                    }
                }
            }

            return foundNode;
        }

        private ScadaProject GetProjectFromNode(TreeNode node)
        {
            ScadaProject project = null;
            ScadaProduct product = GetProductFromNode(node);

            if (product != null)
            {
                // The project is looked up by the node's Name within the node's product.
                project = product.GetProject(node.Name);
            }

            return project;
        }
        #endregion Form controls - Utilities

        #region Form controls - Label version or INI
        private void LabelProduct(ScadaProduct product)
        {
            // Yes labels the version, No labels the INI file, and Cancel, the default, does
            // neither.
            DialogResult result = UserInterface.AskQuestion("Label version or INI?",
                "You can choose to label this product's version (which will apply to all instances of this product version on this computer), or this product's INI file (which will apply only to this particular instance of this product).\r\n\r\nClick 'Yes' to change the version label, or 'No' to change the INI label.", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);
            if (result == DialogResult.Yes)
            {
                LabelProductVersion(product);
            }
            else if (result == DialogResult.No)
            {
                LabelProductINI(product);
            }
        }

        private void LabelProductVersion(ScadaProduct product)
        {
            string versionLabel = product.VersionLabel;
            string title = String.Format("Label product version - {0}", product.Name);
            if (versionLabel.Length > 0)
            {
                title = String.Format("Change product version label - {0}", product.Name);
            }

            string message = "Specify a version specific label such as 'Release', 'Service Pack 1' or 'On Process Beta':";
            if (UserInterface.AskForInput(title, message, ref versionLabel) == DialogResult.OK)
            {
                // Nothing is applied when the label is unchanged.
                if (versionLabel != product.VersionLabel)
                {
                    product.ApplyVersionLabel(versionLabel);
                    // A version label can cover more than one installed product, so all product
                    // data is read again instead of only rebuilding the tree.
                    ReadProductData();
                }
            }
        }

        private void LabelProductINI(ScadaProduct product)
        {
            string productLabel = product.INILabel;
            string title = String.Format("Label product INI - {0}", product.Name);
            if (productLabel.Length > 0)
            {
                title = String.Format("Change product INI label - {0}", product.Name);
            }

            string message = "Specify an INI specific label such as 'Site 101' or 'Test Config #2':";
            if (UserInterface.AskForInput(title, message, ref productLabel) == DialogResult.OK)
            {
                // An INI label touches only this product, so rebuilding the tree and detecting the
                // active version is enough.
                if (productLabel != product.INILabel)
                {
                    product.ApplyINILabel(productLabel);
                    CreateVersionTree();
                    DetectActiveVersion();
                }
            }
        }
        #endregion Form controls - Label version or INI

        #region Form controls - Upgrade projects
        private void UpgradeProjects(ScadaProduct product)
        {
            // Upgrading is refused while the runtime is active.
            if (product.IsRuntimeActive())
            {
                UserInterface.ShowMessage(String.Format("Upgrade projects - {0}", product.Name), "Please close the runtime before attempting to upgrade this product's projects.", MessageBoxIcon.Error);
            }
            else
            {
                // Upgrades only when the call that closes the product's explorer returns true.
                if (product.CloseTorlerenExplorerAndWait())
                {
                    product.UpgradeProjects();
                }
            }
        }
        #endregion Form controls - Upgrade projects

        #region Form controls - Remove product
        private void RemoveProduct(ScadaProduct product)
        {
            // No is the default button; only the list entry is removed, not the installation.
            DialogResult result = UserInterface.AskQuestion(String.Format("Remove product '{0}'", product.Name), "Remove this product from the list?\r\nNote: This will NOT remove the product installation itself.", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                if (product.HasStoredCommonFiles == true)
                {
                    DialogResult deleteFilesResult = UserInterface.AskQuestion(String.Format("Remove stored files for product '{0}'", product.Name), "Environment Manager is storing a set of program files for this product.\r\nDo you wish to delete these files?\r\nNote: This will NOT affect the product installation itself.", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    if (deleteFilesResult == DialogResult.Yes)
                    {
                        try
                        {
                            // Read-only flags are cleared through the whole folder first, because
                            // Directory.Delete will not delete read-only files.
                            CodeUtilities.RemoveReadOnlyAttributeFromDirectory(product.CommonFilesStorageFolder, true);
                            Directory.Delete(product.CommonFilesStorageFolder, true);
                        }
                        catch (Exception ex)
                        {
                            // A failed delete is reported, and the product is still removed from
                            // the list below.
                            UserInterface.ShowMessage("Failed to delete stored program files", String.Format("Storage folder: {0}\r\nError: {1}\r\n\r\nPlease delete this folder manually.", product.CommonFilesStorageFolder, ex.Message), MessageBoxIcon.Error);
                        }
                    }
                }

                // The list is not saved here; it is saved on quitting or after the next read.
                ProductManager.Instance.Products.Remove(product);
                CreateVersionTree();
            }
        }
        #endregion Form controls - Remove product

        #region Form controls - Installation management menu
        private void installationsContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Close the context menu
            installationsContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            if (e.ClickedItem.Name == "scanMenuItem")
            {
                ScanForInstallations(false, null);
            }
            else if (e.ClickedItem.Name == "addNewMenuItem")
            {
                BrowseForInstallations ();
            }
            else if (e.ClickedItem.Name == "removeAllMenuItem")
            {
                RemoveAllProducts();
            }
            else if (e.ClickedItem.Name == "expandAllMenuItem")
            {
                // ExpandAll opens every level below the root, while the collapse item folds only
                // the root.
                versionTree.Nodes[0].ExpandAll();
            }
            else if (e.ClickedItem.Name == "collapseAllMenuItem")
            {
                versionTree.Nodes[0].Collapse();
            }
        }

        /// <summary>
        /// Each product gets its own confirmation, so answering No for some keeps them; the tree is
        /// rebuilt after every removal.
        /// </summary>
        private void RemoveAllProducts()
        {
            List<ScadaProduct> productsToRemove = new List<ScadaProduct>();
            foreach (ScadaProduct product in ProductManager.Instance.Products)
            {
                // RemoveProduct affects the Products collection, so call it later
                productsToRemove.Add(product);
            }

            foreach (ScadaProduct product in productsToRemove)
            {
                RemoveProduct(product);
            }
        }
        #endregion Form controls - Installation management menu

        #region Form controls - Capture common files
        private void CaptureCommonFiles(ScadaProduct product)
        {
            bool bReadyToCapture = true;

            // Check it's OK to capture files:
            // To avoid problems if this version is still registered then rescan to ensure Production Manager and drivers
            // point to the correct files.
            DetectActiveVersion();

            if (txtActiveVersion.Text != product.Name)
            {
                // No is the default button; only Yes lets the capture go on.
                DialogResult result = UserInterface.AskQuestion(String.Format("Capture files for '{0}'", product.Name),
                    String.Format("Looking at file versions, the current set of files in {0} may not belong to this product.\r\n\r\nYou should only capture from the last product version you have installed or made active. If you have just installed a hotfix, this warning may be ignored.  If you have just installed a service pack or an earlier version, it may not have installed correctly.  See the help topic 'Installation Management - Best Practice' for assistance.\r\n\r\nProceed with capture anyway?",
                    product.CommonFilesLiveFolder),
                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

                bReadyToCapture = (result == DialogResult.Yes);
            }

            if (bReadyToCapture)
            {
                DialogResult result = UserInterface.AskQuestion(String.Format("Capture program files for '{0}'", product.Name),
                    String.Format("Environment Manager will now make a copy of the files in:\r\n{0} plus others\r\n\r\nand save them into:\r\n\r\n{1}\\\r\n\r\nProceed?", product.CommonFilesLiveFolder, product.CommonFilesStorageFolder),
                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    // The capture runs inside a modal progress box, and its title depends on the
                    // minor version support setting.
                    using (FrmProgressBox frmProgressBox = new FrmProgressBox(product.CaptureCommonFiles, Settings.Default.MinorVersionSupport ?  "Storing common and bin files" : "Storing program files"))
                    {
                        frmProgressBox.ShowDialog();
                    }
                    Cursor = Cursors.Default;

                    string sAdditionalMessage = (!Settings.Default.MinorVersionSupport ? "Capture of program files complete.\r\nYou can now swap back to this version at any time." : "Capture of common and bin files complete.\r\nYou can now swap back to this version at any time.");
                    sAdditionalMessage += "\r\n**It is recommended you back your project up as well**";

                    UserInterface.ShowMessage(String.Format("Capture program files for '{0}'", product.Name),
                        sAdditionalMessage , MessageBoxIcon.Information);
                }
            }
        }
        #endregion Form controls - Capture common files

        #region Form controls - Button
        private void btnRefresh_Click(object sender, EventArgs e)
        {     
            // While a worker is busy the button requests cancellation instead; taskRunning is not
            // considered here.
            if (CurrentlyDoingOperation())
            {
                // CancelAsync only sets a request that the running DoWork handler has to notice.
                worker.CancelAsync();
            }
            else
            {
                ReadProductData();
            }
        }

        /// <summary>
        /// The one-argument form passes swappingVersion as true, giving a continuous bar and a
        /// visible details link.
        /// </summary>
        private void SetUIToProgressMode(bool progressModeEnabled)
        {
            SetUIToProgressMode(progressModeEnabled, true);
        }

        /// <summary>
        /// The progress bar and the active-version box share one place and are switched together,
        /// and the options, import and export menu items are disabled while progress shows.
        /// </summary>
        private void SetUIToProgressMode(bool progressModeEnabled, bool swappingVersion)
        {
            programOptionsMenuItem.Enabled = !progressModeEnabled;
            programImportCommonFilesMenuItem.Enabled = !progressModeEnabled;
            programExportCommonFilesMenuItem.Enabled = !progressModeEnabled;
            txtActiveVersion.Visible = !progressModeEnabled;
            progressBar.Visible = progressModeEnabled;

            progressBar.Style = swappingVersion ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
            // Reset so that a new operation starts from an empty bar.
            progressBar.Value = 0;
            UpdateRefreshBtnToolTip(progressModeEnabled);
            UpdateHelpHyperlink(progressModeEnabled, swappingVersion);
            if (progressModeEnabled)
            {
                btnRefresh.BackgroundImage = Properties.Resources.stopSmall;
                lblCurrentActiveVersion.Select();
            }
            else
            {
                btnRefresh.BackgroundImage = Properties.Resources.refresh;
                // Put back because Operation_ProgressChanged may have replaced the label text with
                // status messages.
                lblCurrentActiveVersion.Text = Program.GetLocalisedString("lblCurrentActiveVersion");
            }
        }
        #endregion Form controls - Button

        #region Form controls - Progress bar

        public void MakeActive(ScadaProduct product)
        {
            MakeActive(product, null);
        }

        public void MakeActive(ScadaProduct product, RunWorkerCompletedEventHandler completionCallBack)
        {
            // Kept to tell afterwards whether this call started a new worker.
            BackgroundWorkerEx previousWorker = worker;
            if ( product.HasStoredCommonFiles == false )
            {
                // The checks run in this order, and the first one that fails decides the message;
                // the last refusal, when the explorer does not close, shows none.
                UserInterface.ShowMessage(String.Format("Make '{0}' active", product.Name), "Sorry, this product cannot be made active because there are no stored program files available.  Please capture or import a set of program files first.", MessageBoxIcon.Error);
            }
            //v2.16+ have bin files stored with each store and that is now required
            else if ((Settings.Default.MinorVersionSupport) && (product.StorageFlags.HasFlag(ScadaProduct.StoreageEnums.HasBinFiles) == false))
            {
                // With minor version support on, stores lacking the HasBinFiles storage flag are
                // refused.
                UserInterface.ShowMessage(String.Format("Make '{0}' active", product.Name), "Sorry, you have minor version support set and the store does not have the product\\bin or GAC files stored, perhaps it is a pre v2.16+ store. Please refresh store.", MessageBoxIcon.Error);
            }
            else if (product.IsAnyRuntimeActive())
            {
                UserInterface.ShowMessage(String.Format("Make '{0}' active", product.Name), "Torleren32.exe and/or RuntimeManager.exe are currently running.\r\nYou need to close the runtime before swapping versions.", MessageBoxIcon.Error);
            }
            else if (product.CloseTorlerenExplorerAndWait())
            {
                // Make the product active
                SetUIToProgressMode(true);
                worker = new BackgroundWorkerEx();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                // The product's MakeActive runs on the worker thread.
                worker.DoWork += new DoWorkEventHandler(product.MakeActive);
                worker.ProgressChanged += new ProgressChangedEventHandler(Operation_ProgressChanged);
                // Subscribed before completionCallBack, so the UI is updated and the runtime or
                // config started before the caller hears back.
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MakeActive_Completed);

                if (completionCallBack != null)
                {
                    worker.RunWorkerCompleted += completionCallBack;
                }

                object[] parameters = new object[] { worker };
                worker.RunWorkerAsync(parameters);
            }

            // A refused swap still reports back, later as a swap does, so that a caller waiting
            // for it goes on.
            if ((worker == previousWorker) && (completionCallBack != null))
                BeginInvoke(completionCallBack, this, new RunWorkerCompletedEventArgs(null, null, true));
        }

        /// <summary>
        /// Raised on the UI thread. A string state replaces the label text, a ProgressBarStyle
        /// state changes the bar style, and the percentage is always applied, e.g. 40 with
        /// "Copying" shows that text and a bar at 40.
        /// </summary>
        private void Operation_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is string)
            {
                lblCurrentActiveVersion.Text = (string)e.UserState;
            }
            else if (e.UserState is ProgressBarStyle)
            {
                progressBar.Style = (ProgressBarStyle)e.UserState;
            }

            // The percentage must lie inside the bar's range, or setting Value throws.
            progressBar.Value = e.ProgressPercentage;
        }

        private void MakeActive_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUIToProgressMode(false);
            // Done before the outcome is checked, so the text box shows whatever is really active
            // even after a failure.
            DetectActiveVersion();

            bool bFinishedActivation = false;

            // First check for exception
            if (e.Error != null)
            {
                // The whole exception text is shown, stack trace included.
                UserInterface.ShowMessage("Version swap failed", "Error: " + e.Error.ToString(), MessageBoxIcon.Error);
            }
            else if (e.Cancelled)
            {
                UserInterface.ShowMessage("Version swap cancelled", "You need to complete a version swap before running a product.  The reported currently active version may be incorrect until this is done.", MessageBoxIcon.Error);
            }
            else
            {
                bFinishedActivation = true;
            }

            // Then see if product activation completed succesfully
            if (bFinishedActivation)
            {
                // The product DetectActiveVersion just found active.
                ScadaProduct activatedProduct = ProductManager.Instance.GetActiveProduct();

                if (activatedProduct != null)
                {
                    if (runProjectRequested)
                    {
                        runProjectRequested = false;
                        // A run request from RunProject starts the runtime instead of the config
                        // and runtime settings below.
                        activatedProduct.StartRuntime();
                    }
                    else
                    {
                        // Both settings may be on, which starts config and then runtime.
                        if (Settings.Default.StartConfig)
                        {
                            activatedProduct.StartConfig();
                        }

                        if (Settings.Default.StartRuntime)
                        {
                            activatedProduct.StartRuntime();
                        }
                    }
                }
            }

            // A run request belongs to this swap alone, whatever its outcome.
            runProjectRequested = false;
        }

        /// <summary>
        /// False before any worker exists. Inside a RunWorkerCompleted handler the worker already
        /// reports IsBusy false.
        /// </summary>
        private bool CurrentlyDoingOperation()
        {
            return (worker != null)
                ? worker.IsBusy
                : false;
        }

        /// <summary>
        /// True between the first and the last step of a task sequence built in this form.
        /// </summary>
        private bool CurrentlyDoingTask()
        {
            return taskRunning;
        }
        #endregion Form controls - Progress bar

        #region Form controls - Back up / restore projects
        /// <summary>
        /// Modal backup dialog for the product's projects.
        /// </summary>
        private void BackupProjects(ScadaProduct product)
        {
            using (FrmProjectBackup frmProjectBackup = new FrmProjectBackup(product))
            {
                frmProjectBackup.ShowDialog();
            }
        }

        /// <summary>
        /// Backup dialog that is also given the chosen project.
        /// </summary>
        private void BackupProjects(ScadaProduct product, ScadaProject project)
        {
            using (FrmProjectBackup frmProjectBackup = new FrmProjectBackup(product, project))
            {
                frmProjectBackup.ShowDialog();
            }
        }

        private void RestoreProjects(ScadaProduct product)
        {
            // Disable monitoring of master DBF to avoid multiple reads when restoring project version
            product.EnableMonitoringOfMasterDBF(false);

            using (FrmProjectRestore frmProjectRestore = new FrmProjectRestore(product))
            {
                if (frmProjectRestore.ShowDialog() == DialogResult.OK)
                {
                    lastRestoredProject = frmProjectRestore.ProjectResultString;
                    lastRestoredProduct = product;
                    // If another read is running, RestoreProjects_ReadCompleted never runs and the
                    // stored names stay until the next restore.
                    ReadProductData(RestoreProjects_ReadCompleted);
                }
            }

            // Enable monitoring of master DBF (if it was turned on in the forst place)
            product.EnableMonitoringOfMasterDBF(Settings.Default.WatchMasterDBF);
        }

        private void RestoreProjects_ReadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Find the tree node of the product and expand it
            if ((lastRestoredProject.Length > 0) && (lastRestoredProduct != null))
            {
                // The product node is found by name; the project search then covers only that
                // product's subtree.
                TreeNode productNode = GetTreeNodeFromText(versionTree.Nodes[0], lastRestoredProduct.Name);
                if (productNode != null)
                {
                    // And the restored project
                    TreeNode projectNode = GetTreeNodeFromText(productNode, lastRestoredProject);
                    if (projectNode != null)
                    {
                        // If this project's a child select the parent
                        TreeNode parentProjectNode = GetRootProjectNode(projectNode);
                        if (parentProjectNode != null)
                        {
                            versionTree.SelectedNode = parentProjectNode;
                        }
                        else
                        {
                            // The restored project is the root node of a tree
                            versionTree.SelectedNode = projectNode;
                        }
                    }
                }
            }

            // Cleared so that the next read's callback has nothing left over to select.
            lastRestoredProject = "";
            lastRestoredProduct = null;
        }
        #endregion Form controls - Back up / restore projects

        #region Form controls - Program help menu
        private void programHelpMenuItem_Click(object sender, EventArgs e)
        {
            UserInterface.ShowHelp(this);
        }
        #endregion Form controls - Program help menu

        #region Form controls - Program menu
        /// <summary>
        /// Program-menu form, with no target product.
        /// </summary>
        private void ImportCommonFilesSets()
        {
            ImportCommonFilesSets(null);
        }

        private void ImportCommonFilesSets(ScadaProduct product)
        {
            // A 1000-entry array passed by reference to BrowseForFiles, which supplies the chosen
            // archives through it.
            string[] commonFilesSetPaths = new string[1000];
            DialogResult result = UserInterface.BrowseForFiles("Import program files archive(s)", "Scada program file archives (*.ecf)|*.ecf", ref commonFilesSetPaths);
            if (result == DialogResult.OK)
            {
                bool productAdded = false;
                foreach (string commonFilesSetFilename in commonFilesSetPaths)
                {
                    // Each archive gets its own import dialog, and the first one not ended with OK
                    // stops the rest.
                    if (ImportCommonFileSet(commonFilesSetFilename, product))
                    {
                        productAdded = true;
                    }
                    else
                    {
                        break;
                    }
                }
 
                if (productAdded)
                {
                    // Labels are read again before the reload, so that the rebuilt tree includes
                    // the imported sets.
                    ProductManager.Instance.ReReadCommonFileLabels();
                    ReadProductData();
                }
            }
        }

        /// <summary>
        /// True only when the import dialog closed with OK.
        /// </summary>
        private bool ImportCommonFileSet(string setFilename, ScadaProduct product)
        {
            DialogResult result = DialogResult.None;

            using (FrmCommonFilesImport frmCommonFilesImport = new FrmCommonFilesImport(setFilename, product))
            {
                result = frmCommonFilesImport.ShowDialog();
            }

            return (result == DialogResult.OK);
        }

        private void programImportCommonFilesMenuItem_Click(object sender, EventArgs e)
        {
            ImportCommonFilesSets();
        }

        private void programExportCommonFilesMenuItem_Click(object sender, EventArgs e)
        {
            // Modal export dialog; nothing in this form changes after it closes.
            using (FrmCommonFilesExport frmCommonFilesExport = new FrmCommonFilesExport())
            {
                frmCommonFilesExport.ShowDialog();
            }
        }
        #endregion Form controls - Program menu

        #region Form controls - Close event handler
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Quit also runs when Windows is shutting down, and its refusal applies there as well.
            e.Cancel = Quit();
        }
        #endregion Form controls - Close event handler

        #region Form controls - Installation context menu
        private void installationsAddNewMenuItem_Click(object sender, EventArgs e)
        {
            BrowseForInstallations ();
        }
        #endregion Form controls - Installation context menu

        #region Form controls - Product context menu
        private void productOpenINIMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Hide the context menu
            productContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            // get the current version
            ProductManager productManager = ProductManager.Instance;
            ScadaProduct product = productManager.Products[versionTree.SelectedNode.Name];

            if (product != null)
            {
                if (e.ClickedItem.Name == "productNotepadMenuItem")
                {
                    // The INI file is opened in Notepad through RunNonElevated.
                    CodeUtilities.RunNonElevated("notepad", product.INIPath, String.Empty);
                }
                else if (e.ClickedItem.Name == "productComputerSetupEditorMenuItem")
                {
                    product.StartCSE();
                }
            }
        }
        #endregion

        #region Current active version help tip text handling
        private void lblCurrentActiveVersionHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // During an operation the link toggles detailed progress, but only while the link is
            // visible, which is during a swap.
            if (CurrentlyDoingOperation())
            {
                if (lblCurrentActiveVersionHelp.Visible)
                {
                    // Toggle value
                    Settings.Default.ShowDetailedProgress = !Settings.Default.ShowDetailedProgress;
                }

                // Rewrites the link text to match the toggled setting.
                UpdateHelpHyperlink(true, true);
            }
            else
            {
                // Outside an operation the link opens the help topic on the active version.
                UserInterface.ShowHelp(this, "current_active_version.htm");
            }
        }

        /// <summary>
        /// Three states: during a swap it shows or hides details, during any other operation it is
        /// hidden, and when idle it leads to help.
        /// </summary>
        private void UpdateHelpHyperlink(bool progressModeEnabled, bool swappingVersions)
        {
            // Update text
            if (progressModeEnabled)
            {
                if (swappingVersions)
                {
                    if (Settings.Default.ShowDetailedProgress)
                    {
                        lblCurrentActiveVersionHelp.Text = Program.GetLocalisedString("hideDetails");
                    }
                    else
                    {
                        lblCurrentActiveVersionHelp.Text = Program.GetLocalisedString("showDetails");
                    }

                    lblCurrentActiveVersionHelp.Visible = true;
                }
                else
                {
                    lblCurrentActiveVersionHelp.Visible = false;
                }
            }
            else
            {
                lblCurrentActiveVersionHelp.Text = Program.GetLocalisedString("whatDoesThisMean");
                lblCurrentActiveVersionHelp.Visible = true;
            }

            // Update location
            lblCurrentActiveVersionHelp.Left = (progressBar.Right - lblCurrentActiveVersionHelp.Width);
        }

        /// <summary>
        /// Index of the first screen holding the whole form, or 0 when none does, e.g. a form
        /// spanning two monitors.
        /// </summary>
        private int GetMainScreenNumber()
        {
            int mainScreenNumber = 0;

            for (int screenNumber = 0; screenNumber < Screen.AllScreens.Length; ++screenNumber)
            {
                if (Screen.AllScreens[screenNumber].Bounds.Contains(Bounds))
                {
                    mainScreenNumber = screenNumber;
                    break;
                }
            }

            return mainScreenNumber;
        }
        #endregion

        private void productViewHelpMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Hide the context menu
            productContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            // get the current version
            ProductManager productManager = ProductManager.Instance;
            ScadaProduct product = productManager.Products[versionTree.SelectedNode.Name];

            // Items without a name are ignored.
            if ((product != null) && (e.ClickedItem != null))
            {
                // The product's own help item, recognised by its name, opens the product's help.
                if (e.ClickedItem.Name == "productHelpMenuItem")
                {
                    product.ViewHelp();
                }
                else if (e.ClickedItem.Name.Length > 0)
                {
                    // Any other item's Name is itself what gets run, through RunNonElevated.
                    CodeUtilities.RunNonElevated(e.ClickedItem.Name, String.Empty, String.Empty);
                }
            }
        }

        private void productMissingContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            productMissingContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            // Found through the node's ancestors, so a node whose product could not be found does
            // nothing here.
            ScadaProduct product = GetProductFromNode(versionTree.SelectedNode);
            // Only the remove item acts; the info item has no action in this handler.
            if ((product != null) && (e.ClickedItem != null) && (e.ClickedItem.Name == "productMissingRemoveMenuItem"))
            {
                RemoveProduct(product);
            }
        }

        private void productOpenDriverReadmeMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Hide the context menu
            productContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            // get the current version
            ProductManager productManager = ProductManager.Instance;
            ScadaProduct product = productManager.Products[versionTree.SelectedNode.Name];

            if ((product != null) && (e.ClickedItem != null))
            {
                // The folder item opens the readme folder; any other named item is run by its
                // Name.
                if (e.ClickedItem.Name == "productDriverReadmeFolderMenuItem")
                {
                    CodeUtilities.ShowInExplorer(product.DriverReadmePath);
                }
                else if (e.ClickedItem.Name.Length > 0)
                {
                    CodeUtilities.RunNonElevated(e.ClickedItem.Name, String.Empty, String.Empty);
                }
            }
        }

        private void productOpenLogMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Hide the context menu
            productContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);

            // get the current version
            ProductManager productManager = ProductManager.Instance;
            ScadaProduct product = productManager.Products[versionTree.SelectedNode.Name];

            if ((product != null) && (e.ClickedItem != null))
            {
                // Each log item's Name is what gets run, through RunNonElevated.
                CodeUtilities.RunNonElevated(e.ClickedItem.Name, String.Empty, String.Empty);
            }
        }

        /// <summary>
        /// A click elsewhere in the app normally closes the menu; the close is cancelled when the
        /// foreground window's process is this one, so clicks inside the program's own windows
        /// leave the menu open.
        /// </summary>
        private void productContextMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked)
            {
                IntPtr hFocusWnd = Win32Wrapper.GetForegroundWindow();
                uint dwProcessId = 0;
                // GetWindowThreadProcessId returns a non-zero thread id on success and fills
                // dwProcessId with the window's process id.
                if ((Win32Wrapper.GetWindowThreadProcessId(hFocusWnd, out dwProcessId) > 0)
                    && (dwProcessId == Process.GetCurrentProcess().Id))
                {
                    e.Cancel = true;
                }
            }
          
        }

        #region Form controls - Troubleshooting menu

        private void fullminidumpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item does not check itself on click, so Checked still shows the stored state:
            // checked writes 1, unchecked writes 3, and the menu is then read back from the
            // registry.
            if (fullminidumpToolStripMenuItem.Checked)
            {
                SetMiniDumpType(1);
            }
            else
            {
                SetMiniDumpType(3);
            }

            UpdateMiniDumpMenu();
        }

        private void UpdateMiniDumpMenu()
        {
            // Checked exactly when the stored value is 3.
            fullminidumpToolStripMenuItem.Checked = (GetMiniDumpType() == 3);
        }

        private void SetMiniDumpType(int type)
        {
            bool bSuccess = false;
            string sErrorString = "A registry error occurred whilst trying to create the mini-dump key.";

            try
            {
                // Locate software key
                Microsoft.Win32.RegistryKey softwareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                if (softwareKey != null)
                {
                    Microsoft.Win32.RegistryKey torleren = softwareKey.CreateSubKey("Torleren");
                    if (torleren != null)
                    {
                        Microsoft.Win32.RegistryKey cidebughelp = torleren.CreateSubKey("CiDebugHelp");
                        if (cidebughelp != null)
                        {
                            Microsoft.Win32.RegistryKey torleren32 = cidebughelp.CreateSubKey("Torleren32");
                            if (torleren32 != null)
                            {
                                torleren32.SetValue("MiniDumpType", type, Microsoft.Win32.RegistryValueKind.DWord);
                                bSuccess = true;
                                // Keys are closed from the innermost out.
                                torleren32.Close();
                            }
                            cidebughelp.Close();
                        }
                        torleren.Close();
                    }
                    softwareKey.Close();
                }

            }
            catch (Exception e)
            {
                // The message below shows the base text, plus the exception message when one was
                // thrown.
                sErrorString = sErrorString + "\n\nError: " + e.Message;
            }

            if (!bSuccess)
            {
                UserInterface.ShowMessage("Error", sErrorString, MessageBoxIcon.Error);
            }
        }

        private int GetMiniDumpType()
        {
            // 1 is returned when the key or the value is missing.
            int value = 1; //default to old mini-dump

            Microsoft.Win32.RegistryKey torleren32 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Torleren\CiDebugHelp\Torleren32");
            if (torleren32 != null)
            {
                // The stored value is cast to int, which relies on it being a DWORD.
                value = (int)torleren32.GetValue("MiniDumpType", 1);
                torleren32.Close();
            }

            return value;
        }
	    #endregion Form controls - Troubleshooting menu

        #region HelpContextSensitive
        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty topic is passed, unlike the active-version link, which names its page.
            UserInterface.ShowHelp(this, "");
        }
        #endregion HelpContextSensitive
    }
}
