/*
 * Entry point with two modes. With any command-line argument it attaches to the parent console,
 * runs ParseCmdLine and returns its exit code. With none it allows one running copy per executable
 * path, sets the UI culture and runs the main form, or else brings the running instance's window
 * forward. ParseCmdLine reads switches through ArgumentParser, loads product data and resolves
 * each requested version to a ScadaProduct. It then swaps, starts configuration and runs a
 * project, in that order, and stops at the first failure. GetLocalisedString serves text from the
 * resource manager that Main sets up first, and Log appends to a shared log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager
{
    static class Program
    {
        public const string CompanyName = "Zallanex Electric";
        public const string ProductName = "Environment Manager";

        /// <summary>
        /// Set at the top of Main. Until then, GetLocalisedString's lookup throws and the caller
        /// gets an empty string.
        /// </summary>
        static ResourceManager resourceManager;

        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int ProcId);

        /// <summary>
        /// Gives an empty string when the lookup throws. ResourceManager.GetString returns null for
        /// a name that is not in the resources, so callers can get either null or empty.
        /// </summary>
        public static string GetLocalisedString(string name)
        {
            string localisedValue = "";
            try
            {
                localisedValue = resourceManager.GetString(name);
            }
            catch
            { }
            return localisedValue;
        }

        /// <summary>
        /// Appends one line made of the full date/time pattern, the Windows user name and the
        /// message, as "&lt;time&gt; &lt;user&gt; : Environment Manager Started". Any failure, such
        /// as an unreachable share, is swallowed, so logging never stops the program.
        /// </summary>
        public static void Log(string sMessage)
        {
            try
            {
                // FileShare.Write lets other processes that are writing the same log keep it open
                // at the same time.
                FileStream logFile = new FileStream("\\\\fileserver.example\\Common\\Software\\EM\\EM.log",
                            FileMode.Append, FileAccess.Write, FileShare.Write);

                using (StreamWriter writer = new System.IO.StreamWriter(logFile))
                {
                    DateTime dateAndTime = System.DateTime.Now;
                    String now = dateAndTime.ToString("F");
                    String sLDAP = Environment.UserName;
                    String sLogMessage = now + " " + sLDAP + " : " + sMessage;

                    writer.WriteLine(sLogMessage);
                }

                logFile.Close();
            }
            catch
            {}
        }
        [STAThread]
        static int Main()
        {
            // setup the resource manager to manage the localised strings
            resourceManager = new ResourceManager("Torleren.EnvironmentManager.Resources.strings", Assembly.GetExecutingAssembly());

            bAllow216Features = true;

            Log("Environment Manager Started");

            // if any arguments are supplied, then we will take that to mean the commandline functionality is required
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                // -1 asks for the parent process's console, so Console output from ParseCmdLine
                // reaches the window that started the program.
                AttachConsole(-1);
                return ParseCmdLine();
            }

            // check if an instance of EM is running already
            bool instanceCountOne = false;
            // Backslashes are replaced because Windows treats a backslash in a kernel object name
            // as a namespace separator. For example, C:\Apps\EM.exe gives C:_Apps_EM.exe, so
            // copies run from different folders do not block each other.
            String uniqueName = Process.GetCurrentProcess().MainModule.FileName.Replace("\\", "_");
            // instanceCountOne comes back true only if this call created the mutex, and the
            // creator also owns it.
            using (Mutex mutex = new Mutex(true, uniqueName, out instanceCountOne))
            {
                if (instanceCountOne)
                {
                    // "Auto" keeps the system culture. A name that CultureInfo does not know
                    // throws and is ignored, which leaves the UI in the default language.
                    if (Settings.Default.Language != "Auto")
                    {
                        try
                        {
                            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Settings.Default.Language);
                        }
                        catch
                        { }
                    }
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(FrmMain.Instance);
                    // Keeps the mutex reachable until the main form closes, so the name stays
                    // taken for the whole session.
                    GC.KeepAlive(mutex);
                }
                else
                {
                    // bring other instances forward //
                    Process thisProcess = Process.GetCurrentProcess();
                    // Takes the first other process with the same process name, and the loop
                    // breaks after it.
                    foreach (Process otherProcess in Process.GetProcessesByName(thisProcess.ProcessName))
                    {
                        if (otherProcess.Id != thisProcess.Id)
                        {
                            Win32Wrapper.WINDOWPLACEMENT placement = new Win32Wrapper.WINDOWPLACEMENT();
                            // GetWindowPlacement needs length set to the structure size before the
                            // call.
                            placement.length = Marshal.SizeOf(placement);
                            Win32Wrapper.GetWindowPlacement(otherProcess.MainWindowHandle, ref placement);
                            // A window in any state other than Normal, such as minimised, is set
                            // to Restore before it is brought to the front.
                            if (placement.showCmd != Win32Wrapper.WindowPlacementState.Normal)
                            {
                                placement.showCmd = Win32Wrapper.WindowPlacementState.Restore;
                                Win32Wrapper.SetWindowPlacement(otherProcess.MainWindowHandle, ref placement);
                            }
                            Win32Wrapper.SetForegroundWindow(otherProcess.MainWindowHandle);
                            break;
                        }
                    }
                }   // instancecountone
            }   //using mutex
            return 0;
        }

        /// <summary>
        /// Returns 0 only when help was shown or every requested action succeeded. A parse error,
        /// an unknown product or project, or a command line that asks for no action returns 1.
        /// </summary>
        static int ParseCmdLine()
        {
            bool success = false;
            int returnCode = 1;
            ArgumentParser argParser = new ArgumentParser();

            //  see if we were supplied the propper args
            bool showHelp = argParser.SwitchExists("-?") || argParser.SwitchExists("-help") ||
                            argParser.SwitchExists("/?") || argParser.SwitchExists("/help");
            bool showActive = argParser.SwitchExists("-activeversion");

            string makeActiveProductVersion = "";
            string startConfigProductVersion = "";
            string startRunTimeProductVersion = "";
            string runProjectName = "";

            // success ends true only if all four GetValue calls return true, because each later
            // call either keeps the earlier result or forces false.
            success = argParser.GetValue("-makeactive=", ref makeActiveProductVersion);
            success = argParser.GetValue("-startconfig=", ref startConfigProductVersion) ? success : false;
            success = argParser.GetValue("-startruntime=", ref startRunTimeProductVersion) ? success : false;
            success = argParser.GetValue("-project=", ref runProjectName) ? success : false;

            // sanity check to ensure BOTH startruntime & project has been supplied
            if ((startRunTimeProductVersion.Length > 0) && (runProjectName.Length == 0))
            {
                Console.WriteLine("Error: Both -startruntime and -project must be specified to run a project.");
                success = false;
            }
            else
            if ((startRunTimeProductVersion.Length == 0) && (runProjectName.Length > 0))
            {
                Console.WriteLine("Error: Both -startruntime and -project must be specified to run a project.");
                success = false;
            }

            // If UnusedArgsExist reports true, the parse fails and the usage text is printed.
            success = argParser.UnusedArgsExist() ? false : success;

            // show the help message
            if (!success)
                Console.WriteLine(string.Format("Failed to parse the following command line:\n\n\"{0}\"\n\n{1}", Environment.CommandLine, FrmMain.scAllowedArguments));
            else if (showHelp)
            {
                Console.WriteLine("Environment Manager - Command line arguments");
                Console.WriteLine(FrmMain.scAllowedArguments);
                returnCode = 0;
            }
            else if ((makeActiveProductVersion.Length > 0) || (startConfigProductVersion.Length > 0) ||
                     (startRunTimeProductVersion.Length > 0) || (showActive))
            {
                // Loads the product list that the version matching below walks through.
                ProductManager.Instance.ReadProductData(null, null);

                // When -makeactive is also given, the active version is printed after the swap
                // instead.
                if (showActive && (makeActiveProductVersion.Length == 0))
                    Console.WriteLine(FrmMain.Instance.DetectActiveVersion());

                ScadaProduct makeActiveProduct = null, startConfigProduct = null, startRunTimeProduct = null;
                // Each requested product keeps its first match, and later products are only tried
                // while it is still null. A value of exactly four characters is compared with
                // ShortVersion only. Any other length is compared with INIPath ignoring case, and
                // for -makeactive with Version first.
                foreach (ScadaProduct product in ProductManager.Instance.Products)
                {
                    if ((makeActiveProductVersion.Length > 0) && (makeActiveProduct == null))
                    {
                        if (makeActiveProductVersion.Length == 4)
                        {
                            if (product.ShortVersion == makeActiveProductVersion)
                                makeActiveProduct = product;
                        }
                        else if (product.Version == makeActiveProductVersion)
                            makeActiveProduct = product;
                        else if (product.INIPath.ToLower() == makeActiveProductVersion.ToLower())
                            makeActiveProduct = product;
                    }

                    if ((startConfigProductVersion.Length > 0) && (startConfigProduct == null))
                    {
                        if (startConfigProductVersion.Length == 4)
                        {
                            if (product.ShortVersion == startConfigProductVersion)
                                startConfigProduct = product;
                        }
                        else if (product.INIPath.ToLower() == startConfigProductVersion.ToLower())
                            startConfigProduct = product;
                    }

                    if ((startRunTimeProductVersion.Length > 0) && (startRunTimeProduct == null))
                    {
                        if (startRunTimeProductVersion.Length == 4)
                        {
                            if (product.ShortVersion == startRunTimeProductVersion)
                                startRunTimeProduct = product;
                        }
                        else if (product.INIPath.ToLower() == startRunTimeProductVersion.ToLower())
                            startRunTimeProduct = product;
                    }
                }

                // if a swap is requested and a match for the product not found
                if ((makeActiveProductVersion.Length > 0) && (makeActiveProduct == null))
                {
                    // Only the first unmatched request is reported, checked in the order make
                    // active, configure, runtime, and returnCode stays 1.
                    Console.WriteLine("Error on command line");
                    Console.WriteLine(string.Format("Failed to find product for '{0}'.\n\n{1}", makeActiveProductVersion, FrmMain.scAllowedArguments));
                }
                // else if a configure product version was specified - just make sure we know about it
                else if ((startConfigProductVersion.Length > 0) && (startConfigProduct == null))
                {
                    Console.WriteLine("Error on command line");
                    Console.WriteLine(string.Format("Failed to find product for '{0}'.\n\n{1}", startConfigProductVersion, FrmMain.scAllowedArguments));
                }
                // else if a runtime product version was specified - just make sure we know about it
                else if ((startRunTimeProductVersion.Length > 0) && (startRunTimeProduct == null))
                {
                    Console.WriteLine("Error on command line");
                    Console.WriteLine(string.Format("Failed to find product for '{0}'.\n\n{1}", startRunTimeProductVersion, FrmMain.scAllowedArguments));
                }
                else
                {
                    // From here on, a failure sets returnCode back to 1, which also skips the
                    // later steps.
                    returnCode = 0; // aaasume all good

                    if (makeActiveProduct!=null)
                    {
                        // A swap needs stored common files for the target. Without them nothing is
                        // changed, and the start steps below are skipped.
                        if (makeActiveProduct.HasStoredCommonFiles)
                        {
                            // MakeActive is passed as the work for a progress box that the main
                            // form runs.
                            FrmMain.Instance.RunOwnedProgressBox(
                                new FrmProgressBox(makeActiveProduct.MakeActive,
                                    "Swapping to " + makeActiveProduct.Name, "Please wait...",
                                    ProgressBarStyle.Continuous, 1.2));

                            if (showActive)
                                Console.WriteLine(FrmMain.Instance.DetectActiveVersion());
                            else
                                Console.WriteLine("Done, {0} has been made active", makeActiveProductVersion);
                        }
                        else
                        {
                            Console.WriteLine("Error swapping versions");
                            Console.WriteLine(string.Format("Cannot swap to '{0}' because there are no program program files.\n\nYou need to capture or import a set for this version (see the online help for information on how to do this).", makeActiveProduct.Name));
                            returnCode = 1;
                        }
                    }

                    if (returnCode == 0)
                    {
                        if (startConfigProduct != null)
                        {
                            startConfigProduct.StartConfig();

                            // CtOrganise.exe may take time to be initialised before it can be forced to the foreground
                            IntPtr h = Win32Wrapper.FindWindow("CtOrganise", "");
                            // FindWindow returns IntPtr.Zero when no such window exists, and then
                            // nothing is brought forward.
                            if (h != IntPtr.Zero)
                            {
                                System.Threading.Thread.Sleep(1000);
                                Win32Wrapper.SetForegroundWindow(h);
                            }
                        }
                    }

                    if (returnCode == 0)
                    {
                        if (startRunTimeProduct != null)
                        {
                            // GetProject gives null for a project name the product does not have.
                            // That case is reported as an error with code 1.
                            ScadaProject project = startRunTimeProduct.GetProject(runProjectName);
                            if (project != null)
                            {
                                // The run's tasks are invoked on the main form, which needs a
                                // window handle for that even though it is never shown here.
                                IntPtr handle = FrmMain.Instance.Handle;
                                project.Run();
                            }
                            else
                            {
                                Console.WriteLine("Error running project");
                                Console.WriteLine(string.Format("Failed to find project '{0}' within product '{1}'.\n\n{2}",
                                    runProjectName, startRunTimeProduct.Name, FrmMain.scAllowedArguments));
                                returnCode = 1;
                            }
                        }
                    }
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Both the initialiser and Main set it to true.
        /// </summary>
        public static bool bAllow216Features = true;
    }
}
