/*
 * Finds SCADA product installations by scanning folders for INI files, and lets the user save them
 * into the shared product list. The user picks one of three scopes: registry and standard install
 * folders, every fixed disk, or one chosen folder. Scan then runs ScanThread on a new thread, or
 * inline when AutoScan drives it with a progress worker and the form hidden. ScanThread builds the
 * folder list, drops missing folders, and walks each one through ScanDir and DirSearch, which keep
 * valid, not-yet-found products in foundProducts. The scanning and stopping flags coordinate Stop
 * with the walk, and the thread changes controls only through Invoke.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Torleren.EnvironmentManager
{
    public partial class FrmScanner : Form
    {
        #region Fields (8) 

        /// <summary>
        /// True from the Scan click until ScanThread's finally block. Clearing it early is how Stop
        /// tells the loops in ScanThread and DirSearch to break out.
        /// </summary>
        private bool scanning;
        /// <summary>
        /// Set by Stop and cleared by the scan thread as it ends; until then Scan, Save and Cancel
        /// wait, because the thread still uses the found products and the form.
        /// </summary>
        private bool stopping;
        /// <summary>
        /// Set only by AutoScan. It makes the scan run on the calling thread with no control
        /// updates, report progress through worker, and save the results itself at the end.
        /// </summary>
        private bool autoScan;
        /// <summary>
        /// Step total given to worker.StartSequence: one per top-level search folder, plus every
        /// subfolder below the folders that are searched recursively. DirSearch advances the worker
        /// once per folder it finishes listing.
        /// </summary>
        private int totalDirectories;
        /// <summary>
        /// Null unless AutoScan supplied it; every use below is guarded by a null check.
        /// </summary>
        private BackgroundWorkerEx worker;
        /// <summary>
        /// These three delegates are bound in the constructor and passed to Invoke, so the scan
        /// thread can change controls on the UI thread.
        /// </summary>
        private UpdateProgressBoxDelegate updateProgressBox;
        private UpdateResultsBoxDelegate updateResultsBox;
        private UpdateScanBtnDelegate updateScanBtn;
        /// <summary>
        /// Root paths of fixed drives, such as "C:\", filled once by EnumerateLocalDisks in the
        /// constructor.
        /// </summary>
        private List<string> fixedDisks = new List<string>();
        /// <summary>
        /// Products accepted in the current scan. Scan clears it, the Remove menu item trims it,
        /// and AlreadyFound and SaveProducts read it.
        /// </summary>
        private List<ScadaProduct> foundProducts = new List<ScadaProduct>();
        /// <summary>
        /// ScanThread searches this folder without recursion and leaves it out of the subfolder
        /// count.
        /// </summary>
        private string winDir = "";
        #endregion Fields 

        #region Constructors (1) 

        public FrmScanner()
        {
            // The disk list must be filled before GetLocalDisksString labels the local-disk
            // option. Checking radioAuto last raises CheckedChanged, which sets up the buttons
            // once every control exists.
            InitializeComponent();
            EnumerateLocalDisks();
            winDir = CodeUtilities.GetWindowsDir();
            radioLocalHDDs.Text += String.Format(" ({0})", GetLocalDisksString());
            updateProgressBox = new UpdateProgressBoxDelegate(UpdateProgressBox);
            updateResultsBox = new UpdateResultsBoxDelegate(UpdateResultsBox);
            updateScanBtn = new UpdateScanBtnDelegate(UpdateScanBtn);
            radioAuto.Checked = true;
        }
        #endregion Constructors 

        #region Delegates and Events (3) 

        // Delegates (3) 
        
        private delegate void UpdateProgressBoxDelegate(string text);
        /// <summary>
        /// Signatures match UpdateResultsBox and the parameterless UpdateScanBtn, which Invoke
        /// calls from the scan thread.
        /// </summary>
        private delegate void UpdateResultsBoxDelegate(ScadaProduct product);
        private delegate void UpdateScanBtnDelegate();
        #endregion Delegates and Events 

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds a drop shadow to the style parameters the window is created with.
                CreateParams cp = base.CreateParams;
                UserInterface.AddDropShadow(ref cp);
                return cp;
            }
        }

        #region Methods (28) 
        // Public Methods (1) 

        public void AutoScan(BackgroundWorkerEx worker)
        {
            // With autoScan set, the simulated Scan click makes Scan call ScanThread directly.
            // AutoScan therefore returns only after the scan and, unless cancelled, the save and
            // close have finished. worker must be stored before that click.
            autoScan = true;
            this.worker = worker;
            this.Hide();
            btnScan_Click(null, null);
        }

        // Private Methods (27) 

        private string GetLocalDisksString()
        {
            string disks = "";
            foreach (string disk in fixedDisks)
                disks += disk.TrimEnd('\\') + ", ";
            if (disks.Length > 0)
                disks = disks.Substring(0, disks.Length - 2);
            else
                disks = "<none>";
            return disks;
        }

        private void EnumerateLocalDisks()
        {
            string[] drives = Directory.GetLogicalDrives();
            // Clearing first means a repeated call does not add a drive twice.
            fixedDisks.Clear();
            foreach (string drive in drives)
            {
                // Only fixed drives that exist are kept. These drive both the local-disk option
                // and the per-disk Torleren folders.
                if (Win32Wrapper.GetDriveType(drive) == Win32Wrapper.DriveType.Fixed && Directory.Exists(drive))
                    fixedDisks.Add(drive);
            }
        }

        private void UpdateProgressBox(string text)
        {
            // Runs on the UI thread, reached through updateProgressBox.
            txtProgress.Text = text;
        }

        private void UpdateResultsBox(ScadaProduct product)
        {
            // Rows are keyed by the INI path in subitem 1 (exact text match), so a product already
            // shown has its row replaced rather than duplicated. Removing an item during the loop
            // is only followed by break, so enumeration never continues after the change.
            foreach (ListViewItem item in resultsList.Items)
            {
                if (item.SubItems[1].Text == product.INIPath)
                {
                    resultsList.Items.Remove(item);
                    break;
                }
            }
            // Subitem 1 holds the INI path that both this lookup and the Remove menu item match
            // on.
            string[] arr = new string[4] { product.Name, product.INIPath, product.BinPath, product.UserPath };
            ListViewItem itm = new ListViewItem(arr);
            resultsList.Items.Add(itm);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While a scan is running, Cancel acts as Stop and leaves the form open; while it is
            // stopping, Scan is disabled and Cancel does nothing.
            if (!scanning && !stopping)
            {
                // Closing with Cancel leaves foundProducts unsaved.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
                btnScan.PerformClick();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // folder is used only when the dialog returns OK. Setting the text raises TextChanged,
            // which selects the specific-folder option.
            string folder = "";
            DialogResult ret = UserInterface.BrowseForFolder("Select a folder to under which to search:", txtSpecificFolder.Text, System.Environment.SpecialFolder.MyComputer, false, ref folder);
            if (ret == DialogResult.OK)
                txtSpecificFolder.Text = folder;
        }

        private void txtSpecificFolder_TextChanged(object sender, EventArgs e)
        {
            // Typing a path selects its option so the text takes effect. Passing false keeps focus
            // in the text box while typing.
            radioSpecificFolder.Checked = true;
            UpdateScanBtn(false);
        }

        private void radioSpecificFolder_CheckedChanged(object sender, EventArgs e)
        {
            UpdateScanBtn(false);
        }

        private void UpdateScanBtn()
        {
            UpdateScanBtn(true);
        }

        private void UpdateScanBtn(bool focusChangeAllowed)
        {
            // Scan needs a usable scope: for a specific folder, the text must name an existing
            // directory, and the button stays off while stopping. Save needs at least one result
            // row and no running scan.
            bool enab = false;
            if (radioSpecificFolder.Checked)
                enab = Directory.Exists(txtSpecificFolder.Text);
            else
                enab = true;
            btnScan.Enabled = enab && !stopping;
            if (scanning)
            {
                btnScan.Text = Program.GetLocalisedString("Stop");
                btnSave.Enabled = false;
            }
            else
            {
                btnScan.Text = Program.GetLocalisedString("Scan");
                btnSave.Enabled = resultsList.Items.Count > 0 && !stopping;
                // Only the parameterless overload, called when a scan ends, lets focus jump to
                // Save. The handlers pass false so focus is not taken from the user.
                if (btnSave.Enabled && focusChangeAllowed)
                    btnSave.Focus();
            }
        }

        private void radioAuto_CheckedChanged(object sender, EventArgs e)
        {
            UpdateScanBtn(false);
        }

        private void radioLocalHDDs_CheckedChanged(object sender, EventArgs e)
        {
            UpdateScanBtn(false);
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // One button toggles both ways. During a scan, clearing scanning makes the loops stop
            // at their next check, and setting stopping disables the button until ScanThread's
            // finally block resets both flags.
            if (scanning)
            {
                scanning = false;
                stopping = true;
                UpdateScanBtn();
            }
            else
            {
                // scanning must be true before ScanThread starts, because its loops and DirSearch
                // stop as soon as it is false.
                scanning = true;
                UpdateScanBtn();
                Scan();
            }
        }

        private void Scan()
        {
            // Each scan starts from an empty result set, so unsaved results from an earlier scan
            // are dropped.
            foundProducts.Clear();
            resultsList.Items.Clear();
            // In auto mode the scan runs on the caller's thread. Otherwise it gets its own thread
            // so the form stays responsive.
            if (autoScan)
            {
                ScanThread();
            }
            else
            {
                ThreadStart ts = new ThreadStart(ScanThread);
                Thread thrd = new Thread(ts);
                thrd.Start();
            }
        }

        private void GetSearchDirsFromRegistry(ref List<string> searchFolders)
        {
            // Expected layout: product-name subkeys, each holding version subkeys with a
            // DefaultINIPath value. For each existing INI file, the Config and Bin entries of its
            // CtEdit section become search folders when they name existing directories. Each key
            // is closed after its subkeys are read.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Torleren\\SCADA Installs");
            if (key != null)
            {
                string[] productNames = key.GetSubKeyNames();
                foreach (string productName in productNames)
                {
                    RegistryKey productKey = key.OpenSubKey(productName);
                    if (productKey != null)
                    {
                        string[] versionNumbers = productKey.GetSubKeyNames();
                        foreach (string versionNumber in versionNumbers)
                        {
                            RegistryKey versionKey = productKey.OpenSubKey(versionNumber);
                            if (versionKey != null)
                            {
                                string iniPath = (string)versionKey.GetValue("DefaultINIPath", null);
                                if (iniPath != null && File.Exists(iniPath))
                                {
                                    string configPath = CodeUtilities.GetINIString("CtEdit", "Config", "", iniPath);
                                    if (Directory.Exists(configPath))
                                        searchFolders.Add(configPath);
                                    string binPath = CodeUtilities.GetINIString("CtEdit", "Bin", "", iniPath);
                                    if (Directory.Exists(binPath))
                                        searchFolders.Add(binPath);
                                }
                                versionKey.Close();
                            }
                        }
                        productKey.Close();
                    }
                }
                key.Close();
            }
        }

        private void ScanThread()
        {
            // Exactly one option fills this list, and its order is the scan order.
            List<string> searchFolders = new List<string>();
            if (radioSpecificFolder.Checked)
            {
                // The folder text is never empty here, because Scan stays disabled unless
                // Directory.Exists accepts the text. Appending the separator changes the text box,
                // which raises TextChanged and refreshes the Scan button, so it is done on the UI
                // thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    if (txtSpecificFolder.Text[txtSpecificFolder.Text.Length - 1] != Path.DirectorySeparatorChar)
                        txtSpecificFolder.Text += Path.DirectorySeparatorChar;
                    searchFolders.Add(txtSpecificFolder.Text);
                }));
            }
            else if (radioLocalHDDs.Checked)
            {
                foreach (string drive in fixedDisks)
                    searchFolders.Add(drive);
            }
            else if(radioAuto.Checked == true )
            {
                // The auto scope covers folders named in the registry, the Windows folder, and two
                // named folders under Program Files and under common application data. It also
                // adds a named folder at each disk root: "C:\" plus "Torleren" gives
                // "C:\Torleren".
                GetSearchDirsFromRegistry(ref searchFolders);
                searchFolders.Add(winDir);
                //ProgramFiles
                if (CodeUtilities.Is64BitOS() == true)
                {
                    // On 64-bit Windows, the x86 Program Files folder from the environment takes
                    // the place of the ProgramFiles special folder.
                    string path = Environment.GetEnvironmentVariable("ProgramFiles(x86)"); 
                    searchFolders.Add(Path.Combine(path, "Torleren"));
                    searchFolders.Add(Path.Combine(path, "Zallanex Electric"));                    
                }
                else
                {
                    searchFolders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Torleren"));
                    searchFolders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Zallanex Electric"));
                }
                //ProgramFilesCommon
                searchFolders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Torleren"));
                searchFolders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Zallanex Electric"));

                //old c:\ complete check
                foreach (string drive in fixedDisks)
                    searchFolders.Add(drive + "Torleren");
            }

            //remove non existant dirs.
            List<string> removethese = new List<string>();
            // Missing folders are collected first and removed in a second pass, because a List
            // cannot change while it is enumerated. A folder listed twice is still scanned twice,
            // but AlreadyFound keeps its products single.
            foreach (string dir in searchFolders)
            {
                if (!Directory.Exists(dir))
                    removethese.Add(dir);
            }

            foreach (string dir in removethese)
                searchFolders.Remove(dir);

            if (worker != null)
            {
                // The counting pass runs only with a worker, because only the worker shows a step
                // bar. It lists every subfolder of each recursive folder once up front, and checks
                // for cancellation between folders.
                totalDirectories = searchFolders.Count;
                worker.PushMessage("Calculating directories to search...");
                foreach (string folder in searchFolders)
                {
                    // The Windows folder is searched without recursion below, so only its own
                    // top-level step counts.
                    if (folder.CompareTo(winDir) != 0)
                    {
                        if (worker.CancellationPending == true)
                            return;
                        try
                        {
                            string[] allDirs = Directory.GetDirectories(folder, "*", SearchOption.AllDirectories);
                            totalDirectories += allDirs.Length;
                        }
                        catch
                        {
                            // A subfolder that cannot be read leaves this folder out of the count;
                            // DirSearch skips only that subfolder.
                        }
                    }
                }
                // After counting, the bar switches to continuous and the sequence starts at the
                // computed total.
                worker.SetProgressStyle(ProgressBarStyle.Continuous);
                worker.PopMessage();
                worker.PushMessage("Scanning...");
                worker.StartSequence(totalDirectories);
            }
            try
            {
                foreach (string folder in searchFolders)
                {
                    // This check stops between top-level folders, while DirSearch checks between
                    // files and between subfolders.
                    if (!scanning)  // We've been cancelled...
                        break;
                    // Not recursive to top level directory because the recursion does a lot of folders that
                    // are unimportant i.e. the Windows system folders and just slows things down.
                    ScanDir(folder, "*.ini", folder.CompareTo(winDir) != 0);
                    // Returning here still runs the finally block, which resets the flags and
                    // skips the auto save.
                    if (worker != null && worker.CancellationPending)
                        return;
                }
            }
            catch
            {
            }
            finally
            {
                // Resetting scanning and stopping here lets UpdateScanBtn show "Scan" again and
                // re-enable Scan and Save.
                // Outside auto mode, UpdateScanBtn touches controls, so it is marshalled through
                // Invoke.
                scanning = false;
                stopping = false;
                // Debug.WriteLine calls are compiled in because the file defines DEBUG at its top.
                System.Diagnostics.Debug.WriteLine(String.Format("FrmScanner: in Finally {0}", ProductManager.Instance.Products.Count));
                // A manual scan reports the row count; for example, two rows give "Scan complete.
                // Found 2 installation(s).  Click 'Save'...". It then refreshes the buttons.
                if (autoScan == false )
                {
                System.Diagnostics.Debug.WriteLine(String.Format("FrmScanner: !autoScan {0}", resultsList.Items.Count));
                    string msg = "Scan complete.";
                    if (resultsList.Items.Count > 0)
                        msg += "  Found " + resultsList.Items.Count + " installation(s).  Click 'Save' to manage these installations with Environment Manager.";
                    else
                        msg += "  No installations found.";
                    UpdateProgress(msg);
                    // Invoke runs the parameterless UpdateScanBtn, which may move focus to Save.
                    this.Invoke(updateScanBtn);
                }
                else
                {
                    // In auto mode, results are saved unless the worker was cancelled. The
                    // progress sequence is stopped first, and the thread waits 500 ms before
                    // saving.
                    bool continueAnalysis = true;
                    if( worker != null )
                    {               
                        continueAnalysis = !worker.CancellationPending;
                        worker.StopSequence();
                        Thread.Sleep(500);
                    }
                    if (continueAnalysis == true)
                        btnSave_Click(null, null);
                }
            }
        }

        private void ScanDir(string folder, string fileSpec, bool bRecurse)
        {
            // Any exception from the whole walk of this folder ends up here, so one failing
            // top-level folder does not stop the others.
            UpdateProgress(String.Format("Scanning folder '{0}'...", folder));
            try
            {
                if (Directory.Exists(folder))
                    DirSearch(folder, fileSpec, bRecurse);
            }
            catch
            {
                // Failed to search folder, just carry on to next one...
            }
        }

        private bool IsIniInConfig(string iniPath)
        {
            bool inConfig = false;
            try
            {
                // The file only counts when its parent folder is named "config" in any case.
                // Example: "D:\Proj\Config\torleren.ini" passes. A path with no parent folder
                // throws, and the catch turns that into false.
                inConfig = Path.GetFileName(Path.GetDirectoryName(iniPath)).Equals("config", StringComparison.InvariantCultureIgnoreCase);
            }
            catch
            {
            }
            return inConfig;
        }

        /// <summary>
        /// Lists matching files in sDir, steps the worker once, then recurses into each subfolder
        /// when bRecurse is true. A failure inside one subfolder is caught per subfolder, while a
        /// failure listing sDir itself goes back to the caller.
        /// </summary>
        private void DirSearch(string sDir, string fileSpec, bool bRecurse)
        {
            UpdateProgress(String.Format("Searching {0}\\{1}...", sDir, fileSpec));

            // This makes it much faster to detect a product given that the standard INI PATH is torleren.ini
            string mainINI = Path.Combine(sDir, "torleren.ini");
            // torleren.ini is checked before the wildcard listing, which would find it again.
            // AlreadyFound keeps it from being added twice.
            if (File.Exists(mainINI) && IsIniInConfig(mainINI))
                AddIfValidProduct(mainINI);

            // Stop is checked per file. Returning here also skips the worker step and the
            // recursion.
            foreach (string file in Directory.GetFiles(sDir, fileSpec))
            {
                if (scanning)
                {
                    if (IsIniInConfig(file))
                        AddIfValidProduct(file);
                }
                else
                    return;
            }
            if (worker != null)
            {
                // A cancelled worker leaves before the step, so the bar does not advance for this
                // folder.
                if (worker.CancellationPending)
                    return;
                else
                    worker.StepCompleted();
            }
            if (bRecurse)
            {
                // Recursion depth follows folder depth.
                foreach (string directory in Directory.GetDirectories(sDir))
                {
                    if (scanning)
                    {
                        try
                        {
                            if (worker != null && worker.CancellationPending)
                                return;
                            DirSearch(directory, fileSpec, bRecurse);
                        }
                        catch
                        {
                        }
                    }
                    else
                        return;
                }
            }
        }

        private void AddDataStoresIn(string dirpath)
        {
            // Each immediate subfolder is tried as a storage location through AddIfValidStorage.
            foreach (string subdirpath in Directory.GetDirectories(dirpath))
                AddIfValidStorage(subdirpath);
        }

        private void UpdateProgress(string text)
        {
            // Auto mode shows no progress text. Otherwise Invoke blocks the scan thread until the
            // text box has changed.
            if (!autoScan)
                this.Invoke(updateProgressBox, new object[] { text });
        }

        private void UpdateResults(ScadaProduct product)
        {
            // Manual mode shows the product in the list. Auto mode instead keeps a running count
            // on the worker's message stack.
            if (!autoScan)
                this.Invoke(updateResultsBox, new object[] { product });
            else
            {
                if (worker != null)
                {
                    // On the first product, "Scanning..." is popped, "Products found: " is pushed,
                    // then "1". Each later product pops the old count and pushes the new one, such
                    // as "2".
                    if (foundProducts.Count == 1)
                    {
                        worker.PopMessage();
                        worker.PushMessage("Products found: ");
                    }
                    else
                        worker.PopMessage();
                    worker.PushMessage(foundProducts.Count.ToString());
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A manual save runs SaveProducts inside a modal progress box. Auto mode calls it
            // directly, because the caller already shows progress. Either way the form closes with
            // OK.
            if(autoScan == false)
            {
                using (FrmProgressBox pb = new FrmProgressBox(new System.ComponentModel.DoWorkEventHandler(SaveProducts), "Analysing products"))
                {
                    pb.ShowDialog();
                }
            }
            else
                SaveProducts(null, null);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void SaveProducts(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Appends every kept product to the shared ProductManager list, then lets
            // ScadaProductArray look for more products.
            ProductManager pm = ProductManager.Instance;
            foreach( ScadaProduct p in foundProducts )
                pm.Products.Add(p);
            ScadaProductArray.EnumerateStoreForMoreProducts();
        }

        private bool AlreadyFound(ScadaProduct newProduct)
        {
            bool foundIt = false;
            foreach (ScadaProduct product in foundProducts)
            {
                // INI paths are compared ignoring case. With MinorVersionSupport off, the path
                // alone decides. With it on, the version strings must also match ignoring case, so
                // one INI reported under versions "7.2" and "7.3" counts as two products.
                if (newProduct.INIPath.ToLower() == product.INIPath.ToLower())
                {
                    if (Settings.Default.MinorVersionSupport == false ||
                        String.Compare(product.Version, newProduct.Version, true) == 0)
                    {
                        foundIt = true;
                        break;
                    }
                }
            }
            return foundIt;
        }

        private void AddIfValidProduct(string iniPath)
        {
            // The product is built from the INI file and kept only if valid and new. It is added
            // to foundProducts before UpdateResults, which reads foundProducts.Count.
            ScadaProduct product = new ScadaProduct(iniPath);
            if (product.IsValid() && !AlreadyFound(product))
            {
                foundProducts.Add(product);
                UpdateResults(product);
            }
        }

        private void AddIfValidStorage(string storagePath)
        {
            // Same as AddIfValidProduct, except the INI path is looked up inside the storage
            // folder and the folder is passed along.
            string iniPath = ScadaProductArray.FindAnINIPath(storagePath);
            ScadaProduct product = new ScadaProduct(iniPath, storagePath);
            if (product.IsValid() && !AlreadyFound(product))
            {
                foundProducts.Add(product);
                UpdateResults(product);
            }
        }

        private void resultsList_MouseUp(object sender, MouseEventArgs e)
        {
            // Only if right-clicked
            if (e.Button == MouseButtons.Right)
            {
                // Get the control in which the right-click occured...
                ListView lv = (ListView)sender;
                // The click point is relative to the list, so it goes to screen and then to form
                // coordinates, because the menu is shown relative to the form.
                Point p = new Point();
                p.X = e.X;
                p.Y = e.Y;
                Point t = lv.PointToScreen(p);
                Point loc = this.PointToClient(t);
                resultsContextMenu.Show(this, loc);
            }
        }

        private void resultsContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu is closed before acting, so it is not left open during the removal.
            resultsContextMenu.Close(ToolStripDropDownCloseReason.ItemClicked);
            switch (e.ClickedItem.Name)
            {
                case "resultRemoveMenuItem":
                    // For each selected row, the first product whose INI path matches the row's
                    // subitem 1 (ignoring case) is dropped from foundProducts, and the row is
                    // removed.
                    foreach (ListViewItem selectedItem in resultsList.SelectedItems)
                    {
                        for (int i = 0; i < foundProducts.Count; i++)
                        {
                            if (foundProducts[i].INIPath.ToLower() == selectedItem.SubItems[1].Text.ToLower())
                            {
                                foundProducts.RemoveAt(i);
                                break;
                            }
                        }
                        resultsList.Items.Remove(selectedItem);
                    }
                    break;
            }
        }
        #endregion Methods 
    }
}
