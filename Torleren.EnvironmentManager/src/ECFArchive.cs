/*
 * Packs stored set folders into one zip archive and unpacks them again, using the create, add,
 * finish and restore steps of the base DiskArchive. Export deletes any existing output file and
 * starts a new archive. For each set folder it adds every file beneath it, with entry paths
 * relative to the base storage folder, and nests a per-folder progress sequence on top of an outer
 * sequence of folders. It then writes a comment giving the versions, set count and product names,
 * finishes, and deletes the file if the work was cancelled. Import restores only entries whose
 * names begin with a product directory name.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Torleren.EnvironmentManager
{
  /// <summary>
  /// Archive Class Containing SCADA Environments
  /// </summary>
  public class ECFArchive : DiskArchive
  {
    /// <summary>
    /// Placeholders are {0} lowest version, {1} highest version and {2} set count; Export appends
    /// one line per product name to this field before formatting it.
    /// </summary>
    private String fileCommentFmtStr =
      "Scada Program Files Set\n{0} - {1} ({2} set(s)):\n";

    public ECFArchive()
    {
    }
    public ECFArchive(BackgroundWorkerEx worker) : base(worker)
    {
    }

    #region Methods - Export
    public bool Export(string outputFilePath, string[] setFolders,
                       string lowestVersion, string highestVersion)
    {
      if (File.Exists(outputFilePath))
        File.Delete(outputFilePath);

      // The old file is deleted first because Start creates nothing when the output path already
      // exists.
      Start(outputFilePath);

      //Handle progress reporting for this and its' parent operations
      if (worker != null)
      {
        worker.AppendProgressPercentage = true;
        // The outer sequence has one step per set folder. Each folder's file sequence is pushed on
        // top of it, so the reported percentage adds the file progress as a fraction of the
        // current folder step.
        worker.StartSequence(setFolders.Length);
      }

      string folderName, productName;
      string[] allFiles;
      int numFiles;

      foreach (string setFolder in setFolders)
      {
        folderName = Path.GetFileName(setFolder);
        productName = ScadaProduct.GetProductNameFromSetFolderName(folderName);
        if (worker != null)
          worker.PushMessage(ConstructProgressMessage(false, productName));
        fileCommentFmtStr += String.Format("\n{0}", productName);
        allFiles = Directory.GetFiles(setFolder, "*", SearchOption.AllDirectories);
        numFiles = 0;

        if (worker != null)
          worker.StartSequence(allFiles.Length);

        foreach (string diskFilePath in allFiles)
        {
          // Assumes every set folder lies under the base storage folder, e.g. base
          // "C:\App\StoredProgramFiles" and file "C:\App\StoredProgramFiles\SetA\a.ini" give
          // "\SetA\a.ini", which AddFile passes through ZipEntry.CleanName.
          string zipEntryPath = diskFilePath.Substring(
            ProductManager.Instance.BaseStorageFolder.Length
            );

          try
          {
            AddFile(diskFilePath, zipEntryPath);
          }
          catch
          {
            // The archive is closed and removed, so no locked partial file stays behind.
            Finish();
            File.Delete(outputFilePath);
            throw;
          }

          // Leaves only this folder's file loop; a cancelled archive is deleted after Finish
          // below.
          if (IsCancelPending()) { break; }
          numFiles++;

          if (worker != null)
            worker.StepCompleted();
        }

        //Handle progress report
        if (worker != null)
        {
          // The folder's file sequence must be popped before its outer step is counted, or the
          // step would land on the inner sequence.
          worker.StopSequence();
          worker.StepCompleted();
          worker.PopMessage();
        }
      }

      //Handle progress reporting
      if (worker != null)
        worker.StopSequence();

      ArchiveComment = String.Format(fileCommentFmtStr,
                                     lowestVersion, highestVersion,
                                     setFolders.Length);

      // Equal versions drop the range, e.g. "5.0 - 5.0 (2 set(s))" becomes "5.0 (2 set(s))".
      if (lowestVersion == highestVersion)
        ArchiveComment = ArchiveComment.Replace(
          String.Format(" - {0}", highestVersion), ""
          );

      Finish();

      if (IsCancelPending() && File.Exists(outputFilePath))
        File.Delete(outputFilePath);

      // False after a cancelled export, since the file was just deleted.
      return File.Exists(outputFilePath);
    }//Export
    #endregion

    #region Methods - Import
    public bool Import(string inputPath, string destinationpath,
                       string productDirectoryName)
    {
      if (!File.Exists(inputPath))
        throw new FileNotFoundException("ECF archive not found.", inputPath);

      //Handle progress reporting for this and its' parent operations
      if (worker != null)
        worker.AppendProgressPercentage = true;

      // Names are matched ignoring case, and an empty productDirectoryName restores everything;
      // Restore returns false when cancelled.
      return Restore(inputPath, destinationpath,
                     productDirectoryName);

    }//Import
    #endregion

    #region Methods - Helpers
    public string ConstructProgressMessage(bool bImporting, string productName)
    {
      // ConstructProgressMessage(false, "X") gives "Exporting: X - ", leaving room for the
      // percentage the worker appends.
      return String.Format("{0}: {1} - ",
                           bImporting ? "Importing" : "Exporting",
                           productName);
    }//ConstructProgressMessage
    #endregion

  }//ECFArchive
}
