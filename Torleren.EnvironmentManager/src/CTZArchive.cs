using System;
using System.IO;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;


namespace Torleren.EnvironmentManager
{
	/// <summary>
	/// Writes a project directory into a zip backup and restores one into a product's project area,
	/// then records it in master.dbf.
	/// </summary>
	public class CTZArchive : DiskArchive
	{
		[Flags]
		public enum OperationFlags
		{
			None				= 0x00,
			OP_COMPILED_FILES	= 0x01,
			OP_SUBDIRECTORIES	= 0x02,
			OP_SYSTEM_FILES		= 0x04
		}

		const string ctzCommentFormat = 
			"Torleren for Windows Backup" +
			"\nProject: {0}" +
			"\nDescription: {1}" +
			"\nRevision: {2}.{3} - {4} {5}" +
			"\nStatus: {6}";
		string zipTestResultMessage = string.Empty;

		#region Construction
		public CTZArchive() :
			base()
		{
		}
		public CTZArchive(BackgroundWorkerEx worker) :
			base(worker, true)
		{
		}
		#endregion

		#region internal methods
		public bool Backup(string outputCTZFilePath, ScadaProject project, OperationFlags flags)
		{
			bool success = false;
			// Checked first, so an existing backup is never overwritten or partly written.
			if (File.Exists(outputCTZFilePath))
			{
				throw new ArgumentException("Output file already exists (" + outputCTZFilePath + ").");
			}
			// The zip has to be open before ArchiveComment can be set.
			Start(outputCTZFilePath);

			// get comment from project.cit
			ProjectCitManager projectCit = new ProjectCitManager(Path.Combine(project.Directory, "project.cit"));
			ArchiveComment = string.Format(ctzCommentFormat, 
				projectCit.Name,
				projectCit.Description,
				projectCit.MajorRevision, projectCit.MinorRevision, projectCit.Date, projectCit.Time,
				projectCit.CompilationState);
			projectCit.Close();
			projectCit = null;
			GC.Collect();

			// gather the files
			SearchOption searchOption = (FlagIsSet(flags, OperationFlags.OP_SUBDIRECTORIES) ?
				SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
			string[] fileList = Directory.GetFiles(project.Directory, "*", searchOption);
			string[] fileList2;
			if (FlagIsSet(flags, OperationFlags.OP_SYSTEM_FILES))
			{
				string ctTimeSchedulerFile = 
					Path.Combine(CodeUtilities.GetWindowsDir(), "CtTimeScheduler.ini");
				if (File.Exists(ctTimeSchedulerFile))
				{
					// Two extra slots: the scheduler file goes second to last and the product INI
					// always goes last. Without the scheduler file only the INI slot is added.
					fileList2 = new string[fileList.Length + 2];
					fileList2[fileList2.Length - 2] = ctTimeSchedulerFile;
				}
				else
				{
					fileList2 = new string[fileList.Length + 1];
				}
				fileList.CopyTo(fileList2, 0);
				fileList2[fileList2.Length - 1] = ProductManager.Instance.GetProductFromProject(project).INIPath;
			}
			else
			{
				fileList2 = fileList;
			}

			// copy the files into a zip file
			int fileCount = 0;
			if (worker != null)
			{
				worker.Locker.WaitOne();
				worker.StartSequence(fileList2.Length);
			}
			foreach (string file in fileList2)
			{
				// .dbk and ._ci files are skipped whatever the flags say, while .rdb files are
				// skipped only without OP_COMPILED_FILES. Skipped files still call StepCompleted,
				// so progress reaches the count passed to StartSequence.
				if (System.Text.RegularExpressions.Regex.IsMatch(file, ".*\\.(dbk|_ci)$", 
					System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				{
					// skip compiled database files and compiled kernel files
					if (worker != null)
					{
						worker.Locker.WaitOne();
						worker.StepCompleted();
					}
					continue;
				}
				else if (System.Text.RegularExpressions.Regex.IsMatch(file, ".*\\.(rdb)$", 
					System.Text.RegularExpressions.RegexOptions.IgnoreCase) && 
					!FlagIsSet(flags, OperationFlags.OP_COMPILED_FILES))
				{
					// skip compiled files
					if (worker != null)
					{
						worker.Locker.WaitOne();
						worker.StepCompleted();
					}
					continue;
				}
				string entryName;
				// Project files keep their path relative to project.Directory. For example,
				// "C:\P\Sub\a.dbf" under "C:\P" becomes "\Sub\a.dbf". Files from elsewhere (the
				// system files) land flat under "INI", which Restore removes unless
				// OP_SYSTEM_FILES is set.
				if (file.Contains(project.Directory))
				{
					// keep the project sub directory structure as best as possible
					entryName = file.Substring(project.Directory.Length);	// assume an absolute path
				}
				else
				{
					// assume all other files go into an INI directory structure
					entryName = Path.Combine("INI", Path.GetFileName(file));
				}
				if (worker != null)
				{
					worker.Locker.WaitOne();
					worker.PushMessage(entryName);
				}
				try
				{
					AddFile(file, entryName);
				}
				catch
				{
					// The archive is closed and removed, so no locked partial backup stays behind.
					Finish();
					File.Delete(outputCTZFilePath);
					throw;
				}
				// Checked after AddFile, so a cancelled file does not count in fileCount.
				if (IsCancelPending())
				{
					break;
				}
				++fileCount;
				if (worker != null)
				{
					worker.Locker.WaitOne();
					worker.StepCompleted();
					worker.PopMessage();
				}
			}

			// close the file
			Finish();
			if (worker != null)
			{
				worker.Locker.WaitOne();
				worker.StopSequence();
			}

			// get outta here
			success = (!IsCancelPending());
			// A cancelled backup leaves no partial archive behind.
			if (!success && File.Exists(outputCTZFilePath))
			{
				File.Delete(outputCTZFilePath);
			}
			return success;
		}

		void zipTestResultHandler(TestStatus status, string message)
		{
			if (message != null)
			{
				zipTestResultMessage = string.Format("Error in archive entry '{0}': {1}", status.Entry.Name, message);
			}
		}

		public bool Restore(string inputCTZFilePath, string projectName, ScadaProduct product, OperationFlags flags)
		{
			bool success = false;
			if (!File.Exists(inputCTZFilePath))
			{
				throw new FileNotFoundException("Project backup not found.", inputCTZFilePath);
			}

			// test 
			using (ZipFile zipFile = new ZipFile(inputCTZFilePath))
			{
				// FindFirstError stops at the first bad entry, and the handler keeps that entry's
				// message for the exception.
				if (!zipFile.TestArchive(true, TestStrategy.FindFirstError, new ZipTestResultHandler(zipTestResultHandler)))
				{
					throw new ZipException(zipTestResultMessage);
				}
			}

			// unzip the contents of the archive into the scada directory
			string projectDir = product.GetNewProjectPath(projectName);
			// Must be taken before extraction, which creates the directory; it decides whether the
			// old master.dbf row is deleted first.
			bool bReplacing = Directory.Exists(projectDir);
			// The two-argument overload comes from DiskArchive and does the extraction.
			if (Restore(inputCTZFilePath, projectDir))
			{
				// delete or keep certain files
				string projectIniDir;
				string[] compiledFiles;
				if (!FlagIsSet(flags, OperationFlags.OP_SYSTEM_FILES))
				{
					// remove the ini folder
					projectIniDir = Path.Combine(projectDir, "INI");
					if (Directory.Exists(projectIniDir))
					{
						Directory.Delete(projectIniDir, true);
					}
				}
				// Searches all directories, so compiled files in sub projects go too.
				if (!FlagIsSet(flags, OperationFlags.OP_COMPILED_FILES))
				{
					// delete RDB files...
					compiledFiles = Directory.GetFiles(projectDir, "*.rdb", SearchOption.AllDirectories); // i.e. "CLU0.rdb", "RDB.rdb"
					foreach (string compiledFile in compiledFiles)
					{
						File.Delete(compiledFile);
					}
				}
				if (!FlagIsSet(flags, OperationFlags.OP_SUBDIRECTORIES))
				{
					// delete subdirectories
					string[] dirs = Directory.GetDirectories(projectDir);

					foreach (string dir in dirs)
					{
						Directory.Delete(dir, true);
					}
				}

				// sort out registry
				UpdateBaseProjectDirectory(ref projectDir);
				// Only the main project's result decides the return value. Sub project rows are
				// added afterwards, and their results are not checked.
				success = UpdateMasterDBF(product, projectDir, projectName, bReplacing);

				// restore master.dbf to a state where it contains all the sub projects
				string[] subDirs = Directory.GetDirectories(projectDir, "*", SearchOption.AllDirectories);
				foreach (string subDir in subDirs)
				{
					string citFilePath = Path.Combine(subDir, "project.cit");
					
					// sub project directories have up to four files: project.cit, project.dbk, <user>.dbf, vars.ini
					if (File.Exists(citFilePath))
					{
						// we have found a project directory, so repair master.dbf for that project directory
						UpdateMasterDBF(product, subDir, "", bReplacing);
					}
				}
			}

			return success;
		}

		void UpdateBaseProjectDirectory(ref string projectDir)
		{
			// in the 2.10 version of ctz, the base project directory contained the project.cit.  in 2.15 and above, the 
			// project.cit and all other base project files exist in a subdirectory of base project directory.
			string citFile = Path.Combine(projectDir, "project.cit");
			if (!File.Exists(citFile))
			{
				// try to find the 'base project directory' in a subdirectory
				string[] citFiles = Directory.GetFiles(projectDir, "project.cit", SearchOption.AllDirectories);
				// If several subdirectories hold project.cit, the first one returned is used.
				if (citFiles.Length > 0)
				{
					projectDir = Path.GetDirectoryName(citFiles[0]);
				}
			}
		}

		/// <exception cref="System.Exception">Failed to update master.dbf...</exception>
		bool UpdateMasterDBF(ScadaProduct product, string projectDir, string projectName, bool bReplacing)
		{
			// Stays false without throwing when master.dbf does not exist.
			bool bSuccess = false;
			string masterDBFPath = product.MasterDBFPath;
			if (File.Exists(masterDBFPath))
			{
				// The trailing backslash keeps PATH in one form, so the DELETE matches rows the
				// INSERT wrote.
				if (!projectDir.EndsWith("\\"))
				{
					projectDir += "\\";
				}
				ProjectCitManager projectCit = null;
				try
				{
					projectCit = new ProjectCitManager(Path.Combine(projectDir, "project.cit"));
					// if the user has changed the name of the project...
					if (projectName.Length > 0)
					{
						// An explicit name is written back into project.cit, so the file and
						// master.dbf agree.
						projectCit.Name = projectName;
						projectCit.WriteFields();
					}
					else
					{
						projectName = projectCit.Name;
					}
				}
				catch
				{
					if (projectName.Length == 0)
					{
						// couldn't find the project name anywhere, so base it on the directory name
						projectName = Path.GetFileName(projectDir.TrimEnd('\\'));
					}
				}

				if (bReplacing)
				{
					// delete current entry
					string deleteCommand = String.Format("DELETE FROM MASTER WHERE PATH = '{0}'", projectDir.Replace("'", "''"));
					DBFFile.TryAndExecuteNonQuery(deleteCommand, masterDBFPath);
				}

				// insert a new entry
				string insertCommand = string.Format("INSERT INTO MASTER (NAME, TITLE, PATH, [DATE], [TIME], PRIVILEGE, STATUS) " +
					"VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')",
					projectName.Replace("'", "''"),
					projectCit == null ? "" : projectCit.Description.Replace("'", "''"),
					projectDir.Replace("'", "''"),
					projectCit == null ? "" : projectCit.Date.Replace("'", "''"),
					projectCit == null ? "" : projectCit.Time.Replace("'", "''"),
					projectCit == null ? "" : projectCit.Privilege.Replace("'", "''"),
					projectCit == null ? "" : projectCit.CompilationState.Replace("'", "''")
					);
				// project.cit is released and the reference dropped before master.dbf is touched.
				if (projectCit != null)
				{
					projectCit.Close();
				}
				projectCit = null; // hoping this will allow the file to be written to/deleted/alterable if it exists
				GC.Collect();
				int records = DBFFile.TryAndExecuteNonQuery(insertCommand, masterDBFPath);
				// Anything other than exactly one inserted row is treated as failure and thrown,
				// not returned as false.
				if (records == 1)
				{
					// success!
					bSuccess = true;
				}
				else
				{
					throw new Exception("Failed to update master.dbf with for project '" + projectName + "'.\nYou will need to 'Add Project Link' to this project in Torleren Explorer.");
				}
			}
			return bSuccess;
		}

		bool FlagIsSet(OperationFlags flags, OperationFlags flagToCheckFor)
		{
			// True only when every bit of flagToCheckFor is set in flags. Checking for None always
			// returns true, because 0 equals 0.
			return (flagToCheckFor == (flags & flagToCheckFor));
		}
		#endregion
	}
}
