using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace Torleren.EnvironmentManager
{
  /// <summary>
  /// DiskArchive class functions.
  /// 
  /// Use SharpZipLib to create zip file archives.
  /// </summary>
  public class DiskArchive
  {
    //* Data *//

    // Zip output stream
    private ZipOutputStream zipOutputStream;

    // Archive comment
    private string comment = "";

    // Chunk size used when restoring a backup
    private int chunkSize = 100000;
    /// <summary>
    /// When true, each entry name and per-chunk percentage is pushed onto the worker's message
    /// stack and popped again afterwards.
    /// </summary>
    private bool bReportProgressMessage;
    /// <summary>
    /// Null means no progress reporting and no cancellation; every worker call below is guarded by
    /// a null check.
    /// </summary>
    protected BackgroundWorkerEx worker;

    //* Constructors *//

    public DiskArchive()
    {
    }
    public DiskArchive(int chunkSizeInBytes)
    {
      // No check is made here; a chunk size of zero or less would keep the copy loops from ever
      // advancing.
      chunkSize = chunkSizeInBytes;
    }
    public DiskArchive(BackgroundWorkerEx worker)
    {
      this.worker = worker;
    }
    public DiskArchive(BackgroundWorkerEx worker, bool bReportProgressMessage)
    {
      this.worker = worker;
      this.bReportProgressMessage = bReportProgressMessage;
    }

    public DiskArchive(int chunkSizeInBytes, BackgroundWorkerEx worker)
    {
      this.chunkSize = chunkSizeInBytes;
      this.worker = worker;
    }
    public DiskArchive(int chunkSizeInBytes, BackgroundWorkerEx worker,
      bool bReportProgressMessage)
    {
      this.worker = worker;
      this.chunkSize = chunkSizeInBytes;
      this.bReportProgressMessage = bReportProgressMessage;
    }


    /// <summary>
    /// Archive comment.
    /// </summary>
    /// <returns>the comment.</returns>
    public string ArchiveComment
    {
      get { return comment; }
      set { comment = value; }
    }


    /// <summary>
    /// Create an archive.
    /// </summary>
    /// <param name="archiveFilePath">archiveFilePath</param>
    /// <returns>True if successful</returns>
    public virtual bool Start(string archiveFilePath)
    {
      // Returns false without touching the disk if the file already exists or an archive is
      // already open, so an existing archive is never overwritten.
      bool status = false;

      if (!File.Exists(archiveFilePath))
      {
        if (zipOutputStream == null)
        {
          //* Create new archive file *//
          FileStream diskFile = File.Create(archiveFilePath);
          // The stream stays open across AddFile calls until Finish closes it; the FileStream is
          // closed along with the zip stream.
          zipOutputStream = new ZipOutputStream(diskFile);

          //* Compression level *//
          zipOutputStream.SetLevel(Deflater.BEST_SPEED);

          //* Return *//
          status = true;
        }//if (zipOutputStream == null)
      }//if (! File.Exists(archiveFilePath))

      return status;
    }//Create()

    /// <summary>
    /// Finish archive creation. Can only set comments before this is called. 
    /// Sets the archive file comments (ArchiveComment).
    /// </summary>
    /// <returns>True if successful.</returns>
    public virtual bool Finish()
    {
      // The comment has to be set before Finish, because the zip central directory that holds it
      // is written when the stream is finished.
      bool status = false;

      //* Do we have an output stream? *//
      if (zipOutputStream != null)
      {
        //* Set archive file comment *//
        zipOutputStream.SetComment(ArchiveComment);

        //* Finish and close *//
        zipOutputStream.Finish();
        zipOutputStream.Close();
        // Clearing the field lets Start open a new archive with the same instance.
        zipOutputStream = null;

        //* Return *//
        status = true;
      }//if (zipOutputStream != null)

      return status;
    }//Finish()


    /// <summary>
    /// Restore all compressed files in an archive to disk path.
    /// </summary>
    /// <param name="archiveFilePath">archiveFilePath</param>
    /// <param name="restorePath">Output disk path where restored files will be placed.</param>
    /// <returns>True if successful.</returns>
    public bool Restore(string archiveFilePath, string restorePath)
    {
      // An empty filter matches every entry, since every name starts with the empty string.
      return Restore(archiveFilePath, restorePath, "");
    }//Restore()

    /// <summary>
    /// Restore compressed files in an archive to a disk path with a 
    /// file filter.
    /// </summary>
    /// <param name="archiveFilePath"></param>
    /// <param name="restorePath">Output disk path where restored files will be placed.</param>
    /// <param name="fileFilter">File filter. Only files with names starting with this
    /// filter will be restored.</param>
    /// <returns>True if successful.</returns>
    public bool Restore(string archiveFilePath, string restorePath, string fileFilter)
    {
      // Returns false when the archive is missing or when the worker cancelled part way through.
      bool status = false;
      if (File.Exists(archiveFilePath))
      {
        if (!Directory.Exists(restorePath))
        {
          Directory.CreateDirectory(restorePath);
        }

        if (worker != null)
        {
          // Waits while the worker's Locker is reset, which lets the worker pause the operation
          // before each progress or cancel call.
          worker.Locker.WaitOne();
          // The progress total is the sum of uncompressed sizes of the matching entries, so each
          // step equals one restored byte.
          worker.StartSequence(GetDataLength(archiveFilePath, fileFilter,
                                             false));
        }
        FileStream inputFileStream = File.OpenRead(archiveFilePath);
        ZipInputStream zipInputStream = new ZipInputStream(inputFileStream);
        ZipEntry zipEntry;

        int numBytesRead = 0;
        while ((zipEntry = zipInputStream.GetNextEntry()) != null)
        {
          // Cancel is checked before each entry, so partly restored files from earlier entries
          // stay on disk.
          if (IsCancelPending())
            break;

          if (worker != null && bReportProgressMessage)
          {
            worker.Locker.WaitOne();
            worker.PushMessage(zipEntry.Name);
          }

          //The Unix/Windows thing
          String entryName = zipEntry.Name.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
          string outputFilePath = Path.Combine(restorePath, entryName);
          // Directory entries end in a separator, so their file-name part is empty and only the
          // folder is created.
          bool bIsFile = Path.GetFileName(entryName).Length > 0;
          string diskFolder = Path.GetDirectoryName(outputFilePath);

          // Entries that resolve outside restorePath, such as names with "..", are skipped as well
          // as those not matching the filter.
          if (zipEntry.Name.StartsWith(fileFilter,
                                   StringComparison.CurrentCultureIgnoreCase) &&
              IsPathInsideFolder(outputFilePath, restorePath))
          {
            if (!Directory.Exists(diskFolder))
            {
              Directory.CreateDirectory(diskFolder);
            }
            if (bIsFile)
            {
              if (File.Exists(outputFilePath))
              {
                //Ensures can be overwritten during backup processes
                CodeUtilities.RemoveReadOnlyAttributeFromDirectory(diskFolder, false);
                // An existing file is deleted and then created again, so the restored file does
                // not keep the old file's attributes.
                File.Delete(outputFilePath);
              }
              //* Create a file stream to hold restored file *//
              FileStream outputDiskFile = File.Create(outputFilePath);


              //* Read compressed file in chunks *//
              long numBytesInFile = zipEntry.Size;
              // Empty files skip the copy loop and are left as zero-length files. Entries with
              // unknown size (-1), whose size follows their data, are read to their end.
              if (numBytesInFile != 0)
              {
                int numBytesReadFromFile = 0;
                while (numBytesInFile < 0 || numBytesReadFromFile < numBytesInFile)
                {
                  byte[] bytes;
                  // The last chunk is cut down to the bytes left, for example 250000 bytes with a
                  // 100000 chunk size reads 100000, 100000, then 50000.
                  if (numBytesInFile >= 0 && numBytesInFile - numBytesReadFromFile < chunkSize)
                  {
                    bytes = new byte[numBytesInFile - numBytesReadFromFile];
                  }
                  else
                  {
                    bytes = new byte[chunkSize];
                  }

                  //* Read decompressed bytes to buffer *//
                  // A read may return fewer bytes than asked for, and 0 at the entry's end.
                  int numBytesInChunk = zipInputStream.Read(bytes, 0, bytes.Length);
                  if (numBytesInChunk <= 0)
                    break;

                  //* Write bytes to output disk file *//
                  outputDiskFile.Write(bytes, 0, numBytesInChunk);

                  //* Total number of bytes read for file *//
                  numBytesReadFromFile += numBytesInChunk;

                  //* Total number of bytes read overall *//
                  numBytesRead += numBytesInChunk;

                  //* Update progress *//
                  if (worker != null)
                  {
                    worker.Locker.WaitOne();
                    worker.StepsCompleted(numBytesInChunk);
                  }

                  //* End *//
                  if (IsCancelPending())
                    break;
                }//while(num bytes read!=num bytes
              }//if (zipEntry.Size>0).

              //* Close output file *//
              outputDiskFile.Close();

              //* Restore file timestamp *//
              File.SetLastWriteTime(outputFilePath,
                                    CodeUtilities.AdjustTime_DotNetToWin32(
                                      zipEntry.DateTime));

            }//if (bIsFile)

          }//if(entryName.StartsWith(fileFilter))

          // This pop matches the push at the top of the loop and runs even for entries that were
          // filtered out.
          if (worker != null && bReportProgressMessage)
          {
            worker.Locker.WaitOne();
            worker.PopMessage();
          }

        }//while (m_zipEntry)

        //* Close input zip file stream *//
        zipInputStream.Close();
        inputFileStream.Close();

        if (worker != null)
        {
          worker.Locker.WaitOne();
          worker.StopSequence();
        }
        // After a cancel the caller gets false even though some files were already written.
        status = !IsCancelPending();

      }//if(File.Exists(archiveFilePath))



      return status;
    }//Restore()


    /// <summary>
    /// Add file to archive.
    /// </summary>
    /// <param name="diskFilePath">The disk path of the file to add.</param>
    /// <param name="zipEntryPath">The path (including filename) to assign the file 
    /// to in the archive.</param>
    /// <returns>True if successful.</returns>
    public virtual bool AddFile(string diskFilePath, string zipEntryPath)
    {
      // Returns false if the source file is missing or Start has not opened an archive.
      bool status = false;
      if (File.Exists(diskFilePath))
      {
        if (zipOutputStream != null)
        {
          //* Create a file stream to access disk file *//
          FileStream diskFile = new FileStream(diskFilePath,
                                               System.IO.FileMode.Open,
                                               System.IO.FileAccess.Read,
                                               System.IO.FileShare.ReadWrite);
          //ref:http://www.google.com.au/search?hs=dip&client=firefox-a&rls=org.mozilla%3Aen-US%3Aofficial&q=filestream+exception+errorcode=-532462766&btnG=Search&meta=&aq=f&oq=filestream+exception+errorcode=-532462766

          //* Must clean paths when using while creating ZipEntry *//
          ZipEntry zipEntry = new ZipEntry(ZipEntry.CleanName(zipEntryPath));
          // Setting Size ahead lets the zip stream record the length in the local header before
          // any data is written.
          zipEntry.Size = diskFile.Length;
          zipEntry.DateTime =
            CodeUtilities.AdjustTime_Win32ToDotNet(File.GetLastWriteTime(diskFilePath));

          // The entry has to be put before its data is written; each later Write goes into this
          // entry.
          zipOutputStream.PutNextEntry(zipEntry);

          //* Read disk file and write to archive in chunks *//
          int bytesRead = 0;
          // The percent message is skipped for the first chunk (bytesRead is 0), so small
          // single-chunk files show no percentage.
          int percent = 0;
          while (bytesRead < diskFile.Length)
          {
            //* Handle zipfiles containing file sizes in excess of memory on the host.
            byte[] bytes;
            if (diskFile.Length - bytesRead < chunkSize)
            {
              bytes = new byte[diskFile.Length - bytesRead];
            }
            else
            {
              bytes = new byte[chunkSize];
            }
            if (IsCancelPending())
            {
              // The entry ends with what was written, so it closes without a size mismatch.
              zipEntry.Size = bytesRead;
              break;
            }

            if (worker != null && bReportProgressMessage && bytesRead > 0)
            {
              worker.Locker.WaitOne();
              // For example 300000 of 1000000 bytes read gives 30 percent.
              double fPercent = 100d / diskFile.Length * bytesRead;
              percent = (int)fPercent;
              worker.PushMessage(" (" + percent + "%)");
            }

            //* Read into buffer *//
            diskFile.Read(bytes, 0, bytes.Length);

            //* Write buffer to archive *//
            zipOutputStream.Write(bytes, 0, bytes.Length);

            if (worker != null && bReportProgressMessage && bytesRead > 0)
            {
              worker.Locker.WaitOne();
              worker.PopMessage();
            }

            bytesRead += bytes.Length;
            // Each chunk is a new array, so memory use stays at about one chunk size whatever the
            // file size.
            bytes = null; // Release large file chunk


          }//while(bytes<diskFile.Length)

          //* Close disk file *//
          diskFile.Close();

          //* Return
          status = !IsCancelPending();
        }//if(zipOutputStream != null)
      }//if (File.Exists(diskFilePath))

      return status;
    }//AddFile


    /// <summary>
    /// Add an array of files to the archive.
    /// </summary>
    /// <param name="disk file path, file name">fileList</param>
    /// <returns>True if successful.</returns>
    public virtual bool AddFiles(string[] fileList)
    {
      // An empty list returns true; the first failure stops the loop, and the files already added
      // stay in the archive.
      bool status = true;

      foreach (string filePath in fileList)
      {
        //* Add file *//
        if (!AddFile(filePath, Path.GetFileName(filePath)))
        {
          //* Error *//
          status = false;
          break;
        }
      }//foreach(

      return status;
    }//AddFiles()


    /// <summary>
    /// Adds all files in a disk folder to the archive.
    /// </summary>
    /// <param name="path">Path to folder to add.</param>
    /// <returns>True if successful.</returns>
    public virtual bool AddFolder(string path)
    {
      // Entries get only the file name, so files with the same name in different subfolders
      // produce duplicate entry names.
      return AddFolder(path, "*", SearchOption.AllDirectories);
    }//AddFolder()

    /// <summary>
    /// Adds files in a disk folder with a search pattern to the archive.
    /// </summary>
    /// <param name="path">Path to folder to add.</param>
    /// <param name="searchPattern">Search pattern eg "*.cs".</param>
    /// <returns>True if successful.</returns>
    public virtual bool AddFolder(string path, string searchPattern, SearchOption options)
    {
      //* Get files in folder and call helper function which adds an array *//
      return AddFiles(Directory.GetFiles(path, searchPattern, options));
    }//AddFolder()


    /// <summary>
    /// Given an archive, this function will return an array of its contents.
    /// </summary>
    /// <returns></returns>
    public string[] EnumerateEntries(string archiveFilePath)
    {
      // Returns null, not an empty array, if the archive cannot be opened or read.
      string[] contents = null;

      try
      {
        ZipFile archive = new ZipFile(archiveFilePath);

        contents = new string[archive.Count];
        int currentEntry = 0;
        foreach (ZipEntry zipEntry in archive)
        {
          contents[currentEntry] = zipEntry.Name;
          currentEntry++;
        }
        archive.Close();
      }
      catch
      {
      }


      return contents;
    }//EnumerateEntries()


    //* Privates *//

    /// <summary>
    /// Determines if background working is cancelling the operation.
    /// </summary>
    /// <returns>True if canceling.</returns>
    protected bool IsCancelPending()
    {
      // With no worker this is always false.
      bool bCancel = false;

      if (worker != null)
      {
        worker.Locker.WaitOne();
        bCancel = worker.CancellationPending;
      }

      return bCancel;
    }//IsCancelPending


    //* Privates *//
    private static bool IsPathInsideFolder(string path, string folder)
    {
      // Both paths are made absolute, and a trailing separator is added so that a sibling folder
      // whose name only begins with the same text, such as "C:\out2" for "C:\out", does not match.
      string fullFolder = Path.GetFullPath(folder);
      if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
        fullFolder += Path.DirectorySeparatorChar;
      return Path.GetFullPath(path).StartsWith(fullFolder,
                                               StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// This makes a separate full pass over the archive just to find the progress total before the
    /// real restore.
    /// </summary>
    private long GetDataLength(string archiveFilePath, string fileFilter,
                               bool bGetCompressed)
    {
      long iTotal = 0;
      if (worker != null && bReportProgressMessage)
      {
        worker.Locker.WaitOne();
        worker.PushMessage(" Examining archive...");
      }
      FileStream inputFileStream = File.OpenRead(archiveFilePath);
      ZipInputStream zipInputStream = new ZipInputStream(inputFileStream);
      if (zipInputStream != null)
      {
        ZipEntry zipEntry;
        while ((zipEntry = zipInputStream.GetNextEntry()) != null)
        {
          // Uses the same prefix test as Restore, so the total covers only the bytes that get
          // restored.
          if (zipEntry.Name.StartsWith(fileFilter,
                                       StringComparison.CurrentCultureIgnoreCase))
            iTotal += bGetCompressed ? zipEntry.CompressedSize : zipEntry.Size;
        }
      }
      zipInputStream.Close();
      inputFileStream.Close();
      if (worker != null && bReportProgressMessage)
      {
        worker.Locker.WaitOne();
        worker.PopMessage();
      }

      return iTotal;
    }//GetDataLength
  }//DiskArchive
}
