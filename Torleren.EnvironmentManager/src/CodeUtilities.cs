using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Management;
using System.Reflection;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net;

namespace Torleren.EnvironmentManager
{
    class CodeUtilities
    {
        #region Private Member Variables
        public const string BinAreaName = "EM_BIN";
        public const string GACAreaName = "EM_GAC_MSIL";
        public const string GACDiskLocation = @"c:\windows\assembly\GAC_MSIL";
        public const string WebServerAreaName = "EM_WEBSERVER";
        public const string WebClientAreaName = "EM_WEBCLIENT";
        public const string TorlerenExe = "Torleren32.exe";
        public const string DllForVersionCheck = "CiDebugHelp.dll";
        #endregion

        #region Public Properties
        public static string AssemblyTitle
        {
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // If there is at least one Title attribute
                if (attributes.Length > 0)
                {
                    // Select the first one
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // If it is not an empty string, return it
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string AssemblyVersionShort
        {
            get
            {
                string version = AssemblyVersion;

                // Converts 1.3.2.4294 to 1.3.
                // The code below uses string manipulation to extract everything upto the second 'dot' in the field
                int firstDot = version.IndexOf( '.' );
                if (firstDot > 0)
                {
                    int secondDot = version.IndexOf('.', firstDot + 1);
                    if (secondDot > firstDot)
                    {
                        // Keeps only the text before the second dot, so "1.3.2.4294" becomes
                        // "1.3". A version with fewer than two dots comes back unchanged.
                        version = version.Substring(0, secondDot);
                    }
                }
                return version;
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                // Get all Description attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // If there aren't any Description attributes, return an empty string
                if (attributes.Length == 0)
                {
                    return "";
                }
                // If there is a Description attribute, return its value
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                // Get all Product attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // If there aren't any Product attributes, return an empty string
                if (attributes.Length == 0)
                {
                    return "";
                }
                // If there is a Product attribute, return its value
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                // Get all Copyright attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // If there aren't any Copyright attributes, return an empty string
                if (attributes.Length == 0)
                {
                    return "";
                }
                // If there is a Copyright attribute, return its value
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                // Get all Company attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // If there aren't any Company attributes, return an empty string
                if (attributes.Length == 0)
                {
                    return "";
                }
                // If there is a Company attribute, return its value
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Call this method to detect that you're dealing with a 64-bit system
        /// </summary>
        /// <returns></returns>
        public static bool Is64BitOS()
        {
            string pf = Environment.GetEnvironmentVariable( "ProgramFiles(x86)" );
            // The variable is only defined on 64-bit Windows. When it is missing,
            // Directory.Exists(null) returns false.
            return Directory.Exists( pf );
        }

        /// <summary>
        /// Call this method to detect that this running process is 64-bit
        /// </summary>
        /// <returns></returns>
        public static bool Is64BitProcess()
        {
            // Check to see if we're in Win64
            if( IntPtr.Size == 8 )
            {
                return true;
            }

            return false;
        }
        public static void RunNonElevated(string fileName, string arguments, string workingDir)
        {
            // The child process is created at Explorer's integrity level, not this process's.
            Win32Wrapper.CreateProcessWithExplorerIL(fileName, arguments, workingDir);
        }

        public static void RegisterFile(string filePath, bool inProcServer)
        {
            try
            {
                Process process;
                if (inProcServer)
                {
                    // /s suppresses regsvr32's message boxes so the call needs no user input.
                    process = Process.Start("regsvr32", String.Format("/s \"{0}\"", filePath));
                }
                else
                {
                    // Out-of-process servers register themselves when started with this switch.
                    process = Process.Start(filePath, "/regserver");
                }
                // This polls every 50 ms with no timeout, so the caller blocks for as long as the
                // registration process runs.
                while (!process.HasExited)
                {
                    System.Threading.Thread.Sleep(50);
                }
                process.Dispose();
                System.Diagnostics.Debug.WriteLine(String.Format("RegisterFile: {0}, v{1}", filePath, GetFileVersionString(filePath)));
            }
            catch
            {
                // Any exception, including failure to start the process, is logged and swallowed,
                // so callers get no failure signal.
                System.Diagnostics.Debug.WriteLine(String.Format("RegisterFile: FAILED {0}", filePath));
            }
        }

        public static void UnRegisterFile(string filePath, bool inProcServer)
        {
            // Unlike RegisterFile, nothing is caught here. A process that fails to start throws to
            // the caller.
            System.Diagnostics.Debug.WriteLine(String.Format("UnRegisterFile: {0}, v{1}", filePath, GetFileVersionString(filePath)));
            Process process;
            if (inProcServer)
            {
                process = Process.Start("regsvr32", String.Format("/s /u \"{0}\"", filePath));
            }
            else
            {
                process = Process.Start(filePath, "/unregserver");
            }
            while (!process.HasExited)
            {
                System.Threading.Thread.Sleep(50);
            }
            process.Dispose();
        }

        public static bool ProcessIsRunning(string processName)
        {
            // GetProcesses always returns custom.exe when given "custom.exe", so need to remove that first.
            Process[] processes = Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(processName));
            // GetProcessesByName expects the name without ".exe", which is why the extension is
            // stripped above. Any process with that name, in any session, counts as running.
            return processes.Length > 0; // Running? Only if there's at least one.
        }

        public static void FileCopy(string srcdir, string srctemplate, string destdir, bool binFlag, bool recursive)
        {
            if (!Directory.Exists(destdir))
            {
                // The destination is created before the source is checked, so a missing source
                // still leaves an empty destination folder behind.
                Directory.CreateDirectory(destdir);
            }

            // Copy all the files of the directory
            DirectoryInfo di = new DirectoryInfo(srcdir);
            if (di.Exists == false)
            {
                throw new ArgumentException("source dir doesn't exist -> " + srcdir);
            }

            // Make a list of all the files matching the given mask
            FileInfo[] files;
            if (srctemplate.Length == 0)
            {
                files = di.GetFiles();
            }
            else
            {
                files = di.GetFiles(srctemplate);
            }

            // Iterate over all the files and copy them
            foreach (FileInfo fi in files)
            {
                string destname = Path.Combine(destdir, fi.Name);
                if (File.Exists(destname))
                {
                    // CopyTo with overwrite fails on a read-only target, so the flag is cleared
                    // and the file removed first. Writable targets are overwritten in place.
                    if ((File.GetAttributes(destname) & FileAttributes.ReadOnly) != 0)
                    {
                        File.SetAttributes(destname, FileAttributes.Normal);
                        File.Delete(destname);
                    }
                }
                fi.CopyTo(destname, true);
            }

            files = null;

            // Copy all files in subdirectories
            if (recursive)
            {
                DirectoryInfo[] dirs;
                if (srctemplate.Length == 0)
                {
                    dirs = di.GetDirectories();
                }
                else
                {
                    // The mask filters subdirectory names as well as files. Matched subfolders are
                    // then copied in full with no mask.
                    dirs = di.GetDirectories(srctemplate);
                }
                foreach (DirectoryInfo dir in dirs)
                {
                    string destname = Path.Combine(destdir, dir.Name);
                    FileCopy(dir.FullName, "", destname, binFlag, recursive);
                }
                dirs = null;
            }

            di = null;
        }

        /// <summary>
        /// Note: This was ported directly from CIDevUtilities.cs.
        /// 
        /// Delete the contents of the specificed directory, and provide an  option to delete the directory itself.
        /// </summary>
        /// <param name="srcdir">The specificed directory</param>
        /// <param name="bDeleteTop">flag to indicated whether or not the directory itself should be deleted</param>
        public static void DirDelete(string srcdir, bool bDeleteTop)
        {
            DirectoryInfo diSource = new DirectoryInfo(srcdir);
            if (diSource.Exists == false)
            {
                // A missing folder is not an error here, unlike in FileCopy.
                return;
            }

            // Delete the source directory and everything under it
            FileInfo[] filesDelete = diSource.GetFiles();
            foreach (FileInfo fi in filesDelete)
            {
                string destname = fi.FullName;
                try
                {
                    if (File.Exists(destname))
                    {
                        if ((File.GetAttributes(destname) & FileAttributes.ReadOnly) != 0)
                        {
                            // File.Delete fails on read-only files, so the flag is cleared first.
                            // Per-file errors are ignored so the rest of the tree is still
                            // processed.
                            File.SetAttributes(destname, FileAttributes.Normal);
                        }
                    }
                    File.Delete(destname);
                }
                catch
                {
                }
            }

            filesDelete = null;

            // Delete files in sub directorys
            DirectoryInfo[] dirsDelete = diSource.GetDirectories();
            foreach (DirectoryInfo sdir in dirsDelete)
            {
                string destname = sdir.FullName;
                // A folder must be emptied before the non-recursive Directory.Delete can remove
                // it. If any file inside stays locked, that delete fails and the error is
                // swallowed, leaving the folder in place.
                DirDelete(sdir.FullName, false);
                try
                {
                    Directory.Delete(sdir.FullName);
                }
                catch
                {
                }
            }

            dirsDelete = null;
            diSource = null;

            // delete the directory itself?
            if (bDeleteTop == true)
            {
                try
                {
                    Directory.Delete(srcdir);
                }
                catch
                {
                }
            }
        }

        public static string GetFileVersionString(string filePath)
        {
            if (File.Exists(filePath))
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(filePath);
                return String.Format("{0:D1}.{1:D2}.{2:D3}.{3:D3}", info.ProductMajorPart, info.ProductMinorPart, info.ProductBuildPart, info.ProductPrivatePart);
            }
            else
            {
                return "";
            }
        }
        public static string GetFileDescriptionString(string filePath)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(filePath);
            return info.FileDescription.Trim();
        }
        public static string GetFileSpecialBuildString(string filePath)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(filePath);
            return info.SpecialBuild;
        }
        public static string GetFileCopyrightString(string filePath)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(filePath);
            return info.LegalCopyright;
        }

        /// <summary>
        /// Takes a .net DateTime and adjusts it to a Windows/Unix time value. The results is the ACTUAL UTC Time that was used
        /// on 'the other machine'. The typical case is EM_REMOTE.EXE talking to files or services on TORLEREN machines. In the old
        /// win32 code this was referred to as the GetUnixTime(). 
        /// </summary>
        /// <param name="time">A Local Time passed  to this method</param>
        /// <returns></returns>
        public static DateTime AdjustTime_DotNetToWin32( DateTime time )
        {
            DateTime outTime = time;
            DateTime now = DateTime.Now;

            // Subtract an hour if the clock was set *forward* an hour for Daylight Savings
            if ( now.IsDaylightSavingTime() && !time.IsDaylightSavingTime() )
            {
                // A shift happens only when the current time and the given time differ in daylight
                // saving state. Example: in summer, a winter time of 10:00 becomes 09:00. When
                // both states match, the time passes through unchanged.
                outTime = time - new TimeSpan( 1, 0, 0 );
            }

            // Add an hour if the system clock was set *back* an hour for Daylight Savings
            else if (! DateTime.Now.IsDaylightSavingTime() && time.IsDaylightSavingTime() )
            {
                outTime = time + new TimeSpan(1, 0, 0);
            }

            return outTime;
        }

        /// <summary>
        /// Takes a Windows/Unix time and adjusts it to a .net Local DateTime. The typical case is EM_REMOTE.EXE talking to files or services
        /// on TORLEREN machines. In the old win32 code this was referred to as the GetLocalTime(). 
        /// </summary>
        /// <param name="time">An Actual Time retrieved from the services.</param>
        /// <returns></returns>
        public static DateTime AdjustTime_Win32ToDotNet( DateTime time )
        {
            DateTime outTime = time;
            DateTime local = DateTime.Now;

            // Add an hour if the clock was set *forward* an hour for Daylight Savings
            if (local.IsDaylightSavingTime() && !time.IsDaylightSavingTime())
            {
                // This mirrors AdjustTime_DotNetToWin32. Each branch moves the hour the opposite
                // way, so a time converted there and back returns to its start away from the
                // changeover hour.
                outTime = time + new TimeSpan( 1, 0, 0 );
            }

            // Subtract an hour if the system clock was set *back* an hour for Daylight Savings
            else if (! DateTime.Now.IsDaylightSavingTime() && time.IsDaylightSavingTime() )
            {
                outTime = time - new TimeSpan(1, 0, 0);
            }


            return outTime;
        }

        public static string GetWindowsDir()
        {
            return System.Environment.GetEnvironmentVariable("windir");
        }

        public static ManagementObjectCollection RunCimv2WmiQuery(string wmiQuery)
        {
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementScope scope = new ManagementScope(@"\\" + Environment.MachineName + @"\root\cimv2");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection results = null;
            try
            {
                results = searcher.Get();
            }
            catch (Exception ex)
            {
                // The message box is shown from whatever thread runs the query.
                UserInterface.ShowMessage("WMI Error", String.Format("A configuration error with Windows Management Instrumentation was detected:\n{0}\n\nYou should run WMIDiag to fix this, which can be found here:\nhttp://www.microsoft.com/downloads/details.aspx?familyid=d7ba3cd6-18d1-4d05-b11e-4c64192ae97d&displaylang=en", ex.Message), MessageBoxIcon.Error);
            }
            // This is null when the query failed and the message was shown. Callers must check for
            // null before enumerating.
            return results;
        }

        /// <summary>
        /// This method calls the overload without BackgroundWorker but has the same signature, so nothing needs to change
        /// in the servicing code or command line.
        /// </summary>
        /// <param name="directory">The directory to start the size count at</param>
        /// <param name="deep">Go into subfolders?</param>
        /// <returns>Total directory size in bytes</returns>
        public static long GetDirectorySizeInBytes(string directory, bool deep)
        {
            return GetDirectorySizeInBytes( directory, deep, null );
        }
        
        /// <summary>
        /// This method determines the true size of a directory, including all files and subdirectories.
        /// 
        /// This method supports cancellation if a BackgroundWorker is given.
        /// </summary>
        /// <param name="directory">The directory to start the count</param>
        /// <param name="deep">Go into subfolders?</param>
        /// <param name="worker">A BackgroundWorker instance</param>
        /// <returns>The total size of the directory in bytes</returns>
        public static long GetDirectorySizeInBytes(string directory, bool deep, BackgroundWorkerEx worker )
        {
            long totalBytes = 0;
            if (Directory.Exists(directory))
            {
                // Get only the top folders size first (as per the switch)
                DirectoryInfo di = new DirectoryInfo(directory);
                FileInfo[] files = di.GetFiles();
                foreach (FileInfo fi in files)
                {
                    totalBytes += fi.Length;

                    // Check for cancellation
                    if ( worker != null && worker.CancellationPending )
                    {
                        // Cancellation returns 0 rather than a partial total. Callers should test
                        // CancellationPending instead of reading 0 as an empty folder. A missing
                        // directory also gives 0.
                        return 0;
                    }
                }

                // Deal with subdirectories
                if (deep)
                {
                    DirectoryInfo[] dis = di.GetDirectories();
                    foreach (DirectoryInfo subdir in dis)
                    {
                        // Check for cancellation
                        if (worker != null && worker.CancellationPending)
                        {
                            return 0;
                        }
                        else
                        {
                            // A cancelled nested call returns 0. The next loop pass sees the same
                            // pending flag and stops.
                            totalBytes += GetDirectorySizeInBytes(subdir.FullName, deep, worker);
                        }
                    }
                }
            }
            return totalBytes;
        }

        public static string MakeFriendlySize(long totalBytes)
        {
            string sizeDesc = totalBytes.ToString();

            // Compute constants
            double dK = Math.Pow(2, 10);
            double dM = Math.Pow(2, 20);
            double dG = Math.Pow(2, 30);
            double dT = Math.Pow(2, 40);

            // Check the largest size first
            if (totalBytes >= dT)
            {
                // The thresholds are binary powers, so 1536 bytes gives "1.50 KB" and 1023 gives
                // "1023 bytes". F2 formats with the current culture's decimal separator.
                double dTb = totalBytes / dT;
                sizeDesc = dTb.ToString("F2") + " TB";
            }

            // Check Giga
            else if ( totalBytes >= dG )
            {
                double dGb = totalBytes / dG;
                sizeDesc = dGb.ToString("F2")+" GB";
            }

            // Check Mega
            else if ( totalBytes >= dM )
            {
                double dMb = totalBytes / dM;
                sizeDesc = dMb.ToString("F2")+" MB";
            }

            // Check Kilo
            else if ( totalBytes >= dK )
            {
                double dKb = totalBytes / dK;
                sizeDesc = dKb.ToString("F2")+" KB";
            }

            // Bytes
            else
            {
                sizeDesc = sizeDesc+" bytes";
            }
            return sizeDesc;
        }

        public static void AddCommaSeparator(ref string integralNumber)
        {
            // 1,234,567,890
            for (int i = (integralNumber.Length - 3); i > 0; i -= 4, i++)
            {
                integralNumber = integralNumber.Insert(i, ",");
            }
        }

        /// <summary>
        /// Recursively sets all files within a path with the Attributes of 'Normal'. 
        /// </summary>
        /// <param name="path">A path that could be a file, it could also be a folder</param>
        /// <param name="bRecurse">True will recursively cycle through all subfolders and files in the given path; False if only the given folder is to be worked on.</param>
        public static void RemoveReadOnlyAttributeFromDirectory(string path, bool bRecurse)
        {
            // Get all the files in this path
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {
                // Setting Normal clears every other attribute too, such as Hidden and System, not
                // just ReadOnly.
                File.SetAttributes(file, FileAttributes.Normal);
            }

            // Get all the sub paths if recursive is requested
            if (bRecurse)
            {
                string[] subpaths = Directory.GetDirectories(path);
                foreach (string subpath in subpaths)
                {
                    RemoveReadOnlyAttributeFromDirectory(subpath, bRecurse);
                }
            }
        }

        /// <summary>
        /// This may be the closest level of surfacing the color of the bitmap as possible.
        /// 
        /// Source for this at http://www.codeproject.com/cs/media/transparentthumbs.asp 
        /// </summary>
        /// <param name="image">The input image</param>
        /// <param name="colour">The color to use for transparency</param>
        /// <returns>An image with the color transparent</returns>
        public static Bitmap MakeTransparent(Image image, Color colour)
        {
            Bitmap newBitmap = new Bitmap(image);

            // Get the color from a pixel near the upper-left of the image (if not given)
            if (colour.IsEmpty)
            {
                // GetPixel(1, 1) needs an image at least 2x2 pixels, or it throws. The work is
                // done on a copy, so the input image is left unchanged.
                colour = newBitmap.GetPixel(1, 1);
            }

            // Make this color transparent
            newBitmap.MakeTransparent(colour);
            return newBitmap;
        }

        /// <summary>
        /// This may be the closest level of surfacing the color of the bitmap as possible.
        /// 
        /// Source for this at http://www.codeproject.com/cs/media/transparentthumbs.asp 
        /// </summary>
        /// <param name="image">The input image</param>
        /// <returns>An image with the color transparent</returns>
        public static Bitmap MakeTransparent(Image image)
        {
            return MakeTransparent( image, Color.Empty );
        }

        /// <summary>
        /// Opens a resource of the given name from the Assemblies Resources
        /// 
        /// Assumes the namespace of the current executing Assembly
        /// </summary>
        /// <param name="resourceLocation"></param>
        /// <returns>The stream of the Resource</returns>
        public static Stream GetResourceStream(string resourceLocation)
        {
            Assembly current = Assembly.GetExecutingAssembly();
            // Manifest resource names include the default namespace and folder path, such as
            // "Namespace.Folder.File.png". An unknown name returns null.
            return current.GetManifestResourceStream( resourceLocation );
        }

        static BackgroundWorkerEx worker = null;

        /// <summary>
        /// Assures that around a process of any kind where progress updates might be required BackgroundWorkers can do the job
        /// </summary>
        /// <param name="backgroundWorker">The generic/base backgroundworker</param>
        public static void StartOperation(BackgroundWorkerEx backgroundWorker)
        {
            // One static slot serves the whole process. Starting a second operation replaces the
            // first worker until StopOperation clears it.
            CodeUtilities.worker = backgroundWorker;
        }

        public static void StopOperation()
        {
            CodeUtilities.worker = null;
        }

        public static void ReportProgress(int percentProgress, object userState)
        {
            // With no operation started, progress reports are dropped silently.
            if (CodeUtilities.worker != null)
            {
                CodeUtilities.worker.ReportProgress(percentProgress, userState);
            }
        }
        /// <summary>
        /// This temporary code, to resolve the issue that will affect double converion, if the debug/release build 
        /// was made one of those devloper in the central europe.       
        /// </summary>
        /// <param name="stringWithDotAsDecimalSeparator">   The sting to convert</param>
        /// <returns></returns>
        public static double ConvertStringToDoubleUsingDot(string stringWithDotAsDecimalSeparator)
        {
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            nfi.NumberGroupSeparator = ",";
            // Parsing ignores the machine culture, so "1,234.5" yields 1234.5 anywhere. A null
            // string yields 0.
            return Convert.ToDouble(stringWithDotAsDecimalSeparator, nfi);
        }

        public static void ShowInExplorer(string pathOfFileOrFolder)
        {
            string explorerapp = "explorer";
            if (Directory.Exists(pathOfFileOrFolder))
            {
                // Folders are opened directly in explorer
                CodeUtilities.RunNonElevated(explorerapp, pathOfFileOrFolder, "");
            }
            else
            {
                // Files get a parameter, this opens in a folder view with the file selected.
                CodeUtilities.RunNonElevated(explorerapp, String.Format("/select,{0}", pathOfFileOrFolder), "");
            }
        }

        /// <summary>
        /// To avoid the file locking when assemblies are loaded from files because of garbage collection, creates the memory
        /// copy of assembly, and loads it to the app domain.
        /// </summary>
        /// <param name="path">The path with assembly file name.</param>
        /// <returns>Loaded assembly</returns>
        public static Assembly LoadAssemblyCopy(string path)
        {
            Assembly assem = null;
            using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buf = new byte[1024];
                    int i = 0;
                    while ((i = fs.Read(buf, 0, 1024)) > 0)
                    {
                        ms.Write(buf, 0, i);

                    }

                    // Load 
                    assem = Assembly.Load(ms.ToArray());
                }
            }

            return assem;
        }

        /// <summary>
        /// Retrieve the given section/key from the given filePath
        /// </summary>
        /// <param name="section">The setting to find</param>
        /// <param name="parameter">The value to find</param>
        /// <param name="defaultValue">The value to use if the setting cannot be found</param>
        /// <param name="filePath">The file to find information in</param>
        /// <returns></returns>
        public static string GetINIString(string section, string parameter, string defaultValue, string filePath)
        {
            string returnString = "";
            // An empty path or a missing file returns an empty string, not defaultValue.
            if (filePath.Length > 0 && File.Exists(filePath))
            {
                int charCount;
                int bufferSize = 512;
                byte[] inBuffer = new byte[bufferSize];

                // Read from file
                charCount = Win32Wrapper.GetPrivateProfileString(section, parameter, defaultValue, inBuffer, bufferSize, filePath);

                // Convert to string
                returnString = System.Text.Encoding.ASCII.GetString(inBuffer, 0, charCount);
            }
            return returnString;
        }

        public static bool IsAssemblyDebugBuild(string filename)
        {
            // LoadFile loads the assembly into this domain and keeps the file open for the life of
            // the process.
            return isAssemblyDebugBuild(Assembly.LoadFile(filename));
        }

        private static bool isAssemblyDebugBuild(Assembly assemb)
        {
            bool isDebug = false;

            foreach (object att in assemb.GetCustomAttributes(false))
            {
                if (att.GetType() == System.Type.GetType("System.Diagnostics.DebuggableAttribute"))
                {
                    // A DebuggableAttribute with JIT tracking enabled means a debug build. An
                    // assembly without the attribute counts as release.
                    isDebug = ((System.Diagnostics.DebuggableAttribute)att).IsJITTrackingEnabled;
                }
            }

            return isDebug;
        }

        /// <summary>
        /// Determines whether this process is running inside Torleren's network or not.
        /// </summary>
        /// <returns>True if the current workstation is assumed to be inside of the Torleren network</returns>
        public static bool Running_Internally()
        {
            bool internalComputer = false;
            string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;

            string hostName = System.Net.Dns.GetHostName();
            // GetIP4Address returns an empty string when the host has no IPv4 address. Parse then
            // throws FormatException, so this method never returns false in that case.
            System.Net.IPAddress host = System.Net.IPAddress.Parse(CodeUtilities.GetIP4Address());

            System.Net.IPAddress myLab = System.Net.IPAddress.Parse("10.176.16.0");
            System.Net.IPAddress myLabPOD = System.Net.IPAddress.Parse("10.176.202.0");

            // An exact, case-sensitive match on the main domain skips the subnet checks. Any other
            // domain except the regional one yields false.
            internalComputer=domain.Equals("corp-main.example");

            if (!internalComputer)
            {

                //Check for the regional domain if not the main domain

                if (domain.Equals("apac.corp-group.example"))
                {
                    //Check subnet site perth for mylab
                    System.Net.IPAddress subnetMask = System.Net.IPAddress.Parse("255.255.252.0");

                    //Check subnet for POD lab
                    System.Net.IPAddress subnetMaskP = System.Net.IPAddress.Parse("255.255.254.0");

                    if (myLab.Address == (host.Address & subnetMask.Address))
                    {

                        internalComputer = true;

                    }
                    else
                    {
                        //Subset of mylab?
                        if (myLabPOD.Address == (host.Address & subnetMaskP.Address))
                        {
                            internalComputer = true;
                        }
                    }

                }
            }


            return internalComputer;
        }

        /// <summary>
        /// Obtain IPv4 address.
        /// </summary>
        /// <returns>Actual local IPv4 address</returns>
        public static string GetIP4Address()
        {
            string IP4Address = String.Empty;

            foreach (IPAddress IPA in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                // Takes the first IPv4 address in DNS order. Hosts with several adapters may
                // report any of them. With none, the result is an empty string.
                if (IPA.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    IP4Address = IPA.ToString();
                    break;
                }
            }

            return IP4Address;
        }



        #endregion

    }
}
