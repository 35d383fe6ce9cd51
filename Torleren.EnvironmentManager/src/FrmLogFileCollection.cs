/*
 * Lists log, trace, crash dump and ini files tied to a product, lets the user untick any of them,
 * and zips the ticked ones to a file the user chooses. On load EnumerateListItems fills
 * logFileList and adds one checked list item per entry in the same order. A checked index of
 * itemListBox therefore indexes logFileList, which both UpdateInformationLabel and CollectLogFiles
 * rely on. The Start button asks for a destination, then runs CollectLogFiles on a background
 * worker inside a modal progress box. The worker writes the zip in a temporary folder, moves it
 * into place, and reports failure only through collectionErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

using Microsoft.Win32;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// This form shows a list of interesting Torleren log files for a particular product and implements the
    /// ability to compress a selection of them to a folder specified by the user.
    /// </summary>
    public partial class FrmLogFileCollection : FrmListOperation
    {
        /// <summary>
        /// Cleared by each CollectLogFiles and set only when it catches an exception;
        /// btnOperation_Click reads it to choose between the success and failure messages.
        /// </summary>
        private string collectionErrorMsg = "";
        /// <summary>
        /// Default destination built in the constructor; the save dialog may replace it, and
        /// CollectLogFiles writes to whatever value it holds when it runs.
        /// </summary>
        private string archiveFilePath = "";
        private List<string> logFileList;
        private ScadaProduct product;
        /// <summary>
        /// Uncompressed size in bytes. EnumerateListItems adds every listed file to it, and
        /// UpdateInformationLabel recomputes it from the checked files only.
        /// </summary>
        private long totalBytes;

        public FrmLogFileCollection(ScadaProduct product)
        {
            InitializeComponent();

            this.Width = (int)(this.Width * 1.5);
            this.Height = (int)(this.Height * 1.5);

            this.product = product;
            logFileList = new List<string>();

            string docsDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            DateTime dt = DateTime.Now;
            // The stamp has the form _YYYY-MM-DD_hh-mm-ss_ in local time, with every field zero
            // padded, so names from one product sort by time.
            string dateStamp = string.Format("_{0,4:D4}-{1,2:D2}-{2,2:D2}_{3,2:D2}-{4,2:D2}-{5,2:D2}_", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            archiveFilePath = Path.Combine(docsDir, product.Name.Replace(" ", "_") + dateStamp + "logs.zip");
            // Parentheses are stripped from the whole path, directory included. Example: a product
            // named A B (C) becomes A_B_C, followed by the stamp and logs.zip, in My Documents.
            archiveFilePath = archiveFilePath.Replace("(", "");
            archiveFilePath = archiveFilePath.Replace(")", "");
        }

        /// <summary>
        /// Overrode to add drop shadow.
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

        protected override void EnumerateListItems()
        {
            // Add the product.ini
            if (File.Exists(product.INIPath))
                logFileList.Add(product.INIPath);

            // SearchFolder skips folders that do not exist, so a missing product or Windows folder
            // contributes nothing.
            SearchFolder(product.LogsPath, "*.*");

            SearchFolder(CodeUtilities.GetWindowsDir(), "syslog*.dat");
            SearchFolder(CodeUtilities.GetWindowsDir(), "syslog*.bak");
            SearchFolder(CodeUtilities.GetWindowsDir(), "trace*.log");
            SearchFolder(CodeUtilities.GetWindowsDir(), "trace*.bak");
            SearchFolder(CodeUtilities.GetWindowsDir(), "kernel*.dat");

            SearchFolder(product.BinPath, "user*.dmp");
            SearchFolder(product.BinPath, "debug*.log");

            SearchFolder(Path.Combine(product.BinPath, "Exceptions"), "*");

            // DrWatson crash dump
            try
            {
                // Registry.GetValue returns null when the key or value is absent. A non-string
                // value makes the cast throw, and that or any access error is swallowed so the
                // listing carries on.
                string dumpFile = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\DrWatson", "CrashDumpFile", null);
                if (dumpFile != null && File.Exists(dumpFile))
                {
                    logFileList.Add(dumpFile);
                }
            }
            catch  { }

            // DrWatson log file directory
            try
            {
                string logFilePath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\DrWatson", "LogFilePath", null);
                if (logFilePath != null)
                {
                    // Every .log file directly inside the folder named in the registry is listed.
                    SearchFolder(logFilePath, "*.log");
                }
            }
            catch { }

            // Add them to the view
            foreach (string logFilePath in logFileList)
            {
                // FileInfo.Length throws when the file does not exist, so every path added above
                // must exist at enumeration time. SearchFolder and the File.Exists checks guarantee
                // this.
                FileInfo fi = new FileInfo( logFilePath );
                // Every item starts checked, and its text shows the path with a readable size.
                itemListBox.Items.Add(string.Format("{0} - ({1})", logFilePath, CodeUtilities.MakeFriendlySize(fi.Length)), true);
                totalBytes += fi.Length;
            }
        }

        protected override void btnOperation_Click(object sender, EventArgs e)
        {
            // archiveFilePath is passed by reference, so the chosen file becomes the destination;
            // cancelling the dialog does nothing.
            if ( UserInterface.SaveToFile("Choose log file archive destination", "ZIP Files (*.zip)|*.zip", ref archiveFilePath) == DialogResult.OK)
            {
                using (FrmProgressBox frmProgress = new FrmProgressBox(new DoWorkEventHandler(CollectLogFiles), "Collecting log files", "Please wait", ProgressBarStyle.Continuous))
                {
                    // Blocks until CollectLogFiles returns, so collectionErrorMsg is final below.
                    frmProgress.ShowDialog();
                }

                if (collectionErrorMsg.Length == 0)
                {
                    OperationCompleted = true;
                    // The count is of checked items, including any file that had vanished and was
                    // skipped. No is the default button.
                    DialogResult result = UserInterface.AskQuestion("Collection complete", string.Format("Collected {0} files(s) and compressed them to:\r\n{1}.\r\n\r\nView this file now?", itemListBox.CheckedItems.Count, archiveFilePath), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        CodeUtilities.ShowInExplorer(archiveFilePath);
                        return;
                    }
                }
                else
                {
                    UserInterface.ShowMessage( "Collection failed",  "Error during collection: " + collectionErrorMsg, MessageBoxIcon.Error);
                }
            }
        }

        private void SearchFolder(string folder, string fileFilter)
        {
            if (Directory.Exists(folder))
            {
                // This overload searches only the top folder, not subfolders, and matches are
                // appended in the order it returns them.
                string[] files = Directory.GetFiles(folder, fileFilter);
                foreach (string name in files)
                {
                    logFileList.Add(name);
                }
            }
        }

        private void FrmLogFileCollection_Load(object sender, EventArgs e)
        {
            this.Font = new Font("Tahoma", 8.25f);

            this.Text += product.Name;
            EnumerateListItems();
            UpdateStartBtn();
            // Replaces the enumeration total with the total of checked items, which at load is
            // every item.
            UpdateInformationLabel();

            if (totalBytes > 0)
            {
                lblInformation.Text = string.Format("Total uncompressed size: {0}", CodeUtilities.MakeFriendlySize(totalBytes));
                lblInformation.Show();
            }
        }

        private void UpdateInformationLabel()
        {
            // The total is rebuilt from zero on each call, so ticking or unticking items gives the
            // current checked total; a zero total hides the label.
            totalBytes = 0;
            foreach (int iIndex in itemListBox.CheckedIndices)
            {
                FileInfo fi = new FileInfo(logFileList[iIndex]);
                // A file deleted since the listing adds nothing, as CollectLogFiles skips it.
                if (fi.Exists)
                    totalBytes += fi.Length;
            }

            if (totalBytes > 0)
            {
                lblInformation.Text = string.Format("Total uncompressed size: {0}", CodeUtilities.MakeFriendlySize(totalBytes));
                lblInformation.Show();
            }
            else
            {
                lblInformation.Hide();
            }
        }

        private void CollectLogFiles(object sender, DoWorkEventArgs e)
        {
            // put here to pacify exception checker
            object[] args = (object[])e.Argument;
            BackgroundWorkerEx worker = (BackgroundWorkerEx)args[0];

            DiskArchive archive = new DiskArchive(worker, true);
            collectionErrorMsg = "";

            try
            {
                // The zip is built in a new, randomly named temp folder and moved to the
                // destination only after Finish, so a failure partway leaves no partial archive at
                // the chosen path.
                string folder = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(folder);
                string tempActualPath = Path.Combine(folder, Path.GetFileName(archiveFilePath));

                archive.Start( tempActualPath );

                worker.StartSequence(itemListBox.CheckedIndices.Count);

                foreach (int iIndex in itemListBox.CheckedIndices)
                {
                    // Keep the UI alive
                    worker.PushMessage(String.Format("Compressing {0} - ", Path.GetFileName(logFileList[iIndex])));

                    // A file deleted since the listing is skipped but still counts as a completed
                    // step.
                    if (File.Exists(logFileList[iIndex]))
                    {
                        string dirName = Path.GetDirectoryName(logFileList[iIndex]);
                        // Each entry keeps its immediate parent folder name, so
                        // C:\Windows\trace1.log is stored as Windows\trace1.log.
                        string pathInZip = Path.Combine(Path.GetFileName(dirName), Path.GetFileName(logFileList[iIndex]));
                        archive.AddFile( logFileList[iIndex], pathInZip);
                    }

                    worker.StepCompleted();
                    worker.PopMessage();
                }


                // Add comment
                archive.ArchiveComment = string.Format(
                    "Environment Manager Automated Log File Collection\n\nLog files collected from '{0}' for {1}.\n\nNote: Some of these log files may not have been generated by this product.\n\nThis computer has the following versions installed:\n",
                    Environment.GetEnvironmentVariable("computername"), product.Name);
                
                // The comment names the computer and lists each product the manager knows, one per
                // line.
                foreach (ScadaProduct appVersion in ProductManager.Instance.Products)
                {
                    archive.ArchiveComment += string.Format("\n - {0}", appVersion.Name);
                }

                archive.Finish();

                // File.Move throws when the target exists, so an earlier file at the destination
                // is deleted first.
                if (File.Exists(archiveFilePath)) File.Delete(archiveFilePath);

                // move to real location
                File.Move(tempActualPath, archiveFilePath);

                worker.StopSequence();
            }
            catch (Exception ex)
            {
                // Any failure, including in the final move, is reported to the button handler only
                // by its message.
                collectionErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Mouse releases and key presses in the list both refresh the checked size total.
        /// </summary>
        private void itemListBox_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateInformationLabel();
        }

        private void itemListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            UpdateInformationLabel();
        }
    }
}
