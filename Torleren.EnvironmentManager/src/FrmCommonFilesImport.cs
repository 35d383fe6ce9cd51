/*
 * Lets the user pick which common file sets in an ECF archive to import, and copies them into the
 * local or global store. On load the form lists the archive's top-level folders, optionally
 * filtered by the product's version, into productDirList. It adds one list item per folder in the
 * same order, so a checked index of itemListBox also indexes productDirList. The Start button runs
 * ImportCommonFiles on a background worker inside a modal progress box. The worker reports failure
 * only through importErrorMsg, which the button handler reads once the box closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// This form imports common file sets from an ECF archive.
    /// </summary>
    public partial class FrmCommonFilesImport : FrmListOperation
    {
		/// <summary>
		/// Empty means the last import succeeded. ImportCommonFiles resets it at the start and
		/// stores the message of the first exception, which also ends its loop, so sets imported
		/// before the failure stay in place.
		/// </summary>
		private string importErrorMsg = "";
		private string importFileName = "";
        private string productVersionFilter = "";
		/// <summary>
		/// Distinct top-level folder names from the archive, in first-seen order; item i of
		/// itemListBox was built from entry i here.
		/// </summary>
		private List<string> productDirList;
        private ScadaProduct product;

        public FrmCommonFilesImport(string filename, ScadaProduct product)
        {
            InitializeComponent();

			importFileName = filename;
			productDirList = new List<string>();
            this.product = product;
            if (product != null)
            {
                // A non-empty filter limits the listing to folders whose name contains this
                // version; with no product every set is listed.
                productVersionFilter = product.Version;
            }

            // The global store option can be ticked only when listing the global store is on and a
            // store path is configured.
            checkToGlobalStore.Enabled = Settings.Default.ListGlobalStore && Settings.Default.GlobalStorePath.Length > 0;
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
			// explore archive
			ECFArchive archive = new ECFArchive();
			string[] entries = archive.EnumerateEntries(importFileName);
			if (entries != null)
			{
				foreach (string entry in entries)
				{
					// Only the text before the first '/' is kept, so an entry such as X/file
					// contributes X.
					int slashIndex = entry.IndexOf('/');
					if (slashIndex < 0)
					{
						// assume not an ECF archive
						productDirList.Clear();
						// An entry with no '/' drops the whole listing, and returning before the
						// item loop leaves the list box empty, so the Load handler reports that no
						// sets were found and closes the form.
						return;
					}

					// truncate to just first part of path
					string name = entry.Substring(0, slashIndex);
                    
					//
					// Test that this name is worth adding to the list
					//
					bool add = true;
					// check versions are compatible
					if (productVersionFilter.Length > 0
						&& !name.Contains(productVersionFilter))
					{
						add = false;
					}

					if (add && !productDirList.Contains(name))
					{
						productDirList.Add(name);
					}
				}

				// convert to products
				foreach (string fileName in productDirList)
				{
					string productName = ScadaProduct.GetProductNameFromSetFolderName(fileName);
					string versionName =  ScadaProduct.GetProductVersionFromSetFolderName(fileName);

					// Sets whose version the product manager already knows start checked.
					bool bChecked = (ProductManager.Instance.GetProductFromVersion( versionName ) != null);
					itemListBox.Items.Add( productName, bChecked );
				}

			}
		}

        protected override void btnOperation_Click(object sender, EventArgs e)
        {
			// ShowDialog blocks until ImportCommonFiles finishes, so importErrorMsg is final when
			// it is read below.
			using (FrmProgressBox frmProgress = new FrmProgressBox( new DoWorkEventHandler(ImportCommonFiles), "Importing program files", "Please wait", ProgressBarStyle.Continuous, 1.2))
			{
				frmProgress.ShowDialog();
			}

			if (importErrorMsg.Length == 0)
			{
				OperationCompleted = true;
				UserInterface.ShowMessage( "Import complete",
					string.Format("Imported {0} set(s) successfully.\r\n\r\nYou can now swap to these versions if they are installed by using the context menu in the version tree.", itemListBox.CheckedItems.Count),
					MessageBoxIcon.Information);

				CloseOperationDialog();
			}
			else
			{
				UserInterface.ShowMessage( "Import failed", "Error during import: " + importErrorMsg, MessageBoxIcon.Error);
			}
        }

		private void FrmCommonFilesImport_Load(object sender, EventArgs e)
		{
			this.Font = new Font("Tahoma", 8.25f);

            // Showing the form before the scan keeps it visible while the wait cursor is up during
            // archive enumeration.
            Show();

            this.Cursor = Cursors.WaitCursor;
			EnumerateListItems();
			this.Cursor = Cursors.Default;

			if (productDirList.Count == 0)
			{
                // A non-empty filter is only ever set from a non-null product, so product.Name can
                // be read here.
                if (productVersionFilter.Length > 0)
                {
                    UserInterface.ShowMessage(string.Format("Import common file sets for '{0}'",
                        product.Name),
                        string.Format("No common file sets were found for this product in this ECF file:\n\n{0}", importFileName),
                        MessageBoxIcon.Error);
                }
                else
                {
                    UserInterface.ShowMessage("Import common file sets",
                        string.Format("No common file sets were found in this ECF file:\n\n{0}", importFileName),
                        MessageBoxIcon.Error);
                }
				Close();
			}
			else
			{
				UpdateStartBtn();
			}
		}

		private void ImportCommonFiles(object sender, DoWorkEventArgs e)
		{
			// put here to pacify exception checker
			object[] args = (object[])e.Argument;
			BackgroundWorkerEx worker = (BackgroundWorkerEx)args[0];

			ECFArchive archive = new ECFArchive( worker );
			importErrorMsg = "";

			try
			{
				// One progress step per checked set.
				worker.StartSequence(itemListBox.CheckedIndices.Count);

				foreach (int iIndex in itemListBox.CheckedIndices)
				{
					worker.PushMessage(archive.ConstructProgressMessage(true, itemListBox.Items[iIndex].ToString()));

                    string storePath;
                    if (checkToGlobalStore.Checked)
                    {
                        storePath = Settings.Default.GlobalStorePath;
                    }
                    else
                    {
                        storePath = ProductManager.Instance.BaseStorageFolder;
                    }
                    // Each set goes into a folder named after its archive folder. Any existing
                    // folder of that name is deleted first, so files from an earlier copy do not
                    // linger. Read-only attributes are cleared beforehand because Directory.Delete
                    // fails on read-only files.
                    string localPath = System.IO.Path.Combine(storePath, productDirList[iIndex]);
                    // The folder name comes from the archive, so it must resolve under the store
                    // before anything is deleted or written.
                    if (!IsInsideFolder(storePath, localPath))
                    {
                        throw new InvalidDataException(string.Format("Invalid folder name in archive: {0}", productDirList[iIndex]));
                    }
                    if (Directory.Exists(localPath))
                    {
                        CodeUtilities.RemoveReadOnlyAttributeFromDirectory(localPath, true);
                        Directory.Delete(localPath, true);
                    }
                    // The trailing '/' selects only that folder's entries, matching the split used
                    // when listing.
                    archive.Import(importFileName, storePath, productDirList[iIndex] + "/");

					worker.StepCompleted();
					worker.PopMessage();
				}

				worker.StopSequence();
			}
			catch (Exception ex)
			{
				importErrorMsg = ex.Message;
			}
		}

		/// <summary>
		/// Both paths are made absolute, and the base is given exactly one trailing separator
		/// before the prefix test. Example: with base C:\Store, C:\Store\A passes, C:\Store\..\A
		/// resolves to C:\A and fails, and C:\StoreX\A fails against the prefix C:\Store\. The
		/// length check rejects the base itself, as a name of '.' would produce. An empty base is
		/// taken as the current directory.
		/// </summary>
		private static bool IsInsideFolder(string baseFolder, string path)
		{
			string baseFull = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(path);
			return full.Length > baseFull.Length && full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
		}

		private void lblLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			UserInterface.ShowHelp( this, "common_files.htm" );
		}

		private void btnOperation_Click_1(object sender, EventArgs e)
		{

		}
	}
}
