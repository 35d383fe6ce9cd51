/*
 * Declares the native Windows calls used elsewhere for INI files, drive types and other programs'
 * windows, and implements one managed method that starts a program under the desktop shell.
 * CreateProcessWithExplorerIL finds the shell window's process, opens it with process-creation
 * access, and passes that handle as the parent attribute of an extended startup block to
 * CreateProcess. The private structs and constants serve only that path. Native memory and handles
 * taken along the way are released in nested finally blocks, in reverse order of acquisition.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// The Windows API calls the program makes: INI files, drive types, windows of other programs,
    /// and starting programs at the desktop shell's integrity level. Strings go to the ANSI
    /// functions, because callers decode the INI buffers as ASCII.
    /// </summary>
    static class Win32Wrapper
    {
        #region Types
        /// <summary>
        /// The values are the codes GetDriveType returns, so that import can be declared to return
        /// this enum directly.
        /// </summary>
        public enum DriveType
        {
            Unknown = 0,
            NoRootDirectory = 1,
            Removable = 2,
            Fixed = 3,
            Remote = 4,
            CDRom = 5,
            RAMDisk = 6
        }

        /// <summary>
        /// Used as WINDOWPLACEMENT.showCmd, so the numbers are the Windows show commands and must
        /// not be renumbered.
        /// </summary>
        public enum WindowPlacementState
        {
            Normal = 1,
            Minimized = 2,
            Maximized = 3,
            Restore = 9
        }

        public struct POINT
        {
            public int x;
            public int y;
        }

        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// length must be set to Marshal.SizeOf before GetWindowPlacement is called.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public WindowPlacementState showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;
        }

        /// <summary>
        /// The layout is STARTUPINFO followed by the attribute-list pointer, which is why cb is set
        /// to the size of this whole struct. The Unicode char set matches the Unicode CreateProcess
        /// import.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct STARTUPINFOEX
        {
            public int cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public int dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
            public short wShowWindow, cbReserved2;
            public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
            public IntPtr lpAttributeList;
        }

        /// <summary>
        /// CreateProcess fills this in, and the caller must close both handles.
        /// </summary>
        private struct PROCESS_INFORMATION
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public int dwProcessId;
            public int dwThreadId;
        }

        /// <summary>
        /// These are the access right that lets the shell process act as a parent, the flag telling
        /// CreateProcess that the startup block is the extended form, and the attribute that names
        /// the parent.
        /// </summary>
        private const uint PROCESS_CREATE_PROCESS = 0x0080;
        private const uint EXTENDED_STARTUPINFO_PRESENT = 0x00080000;
        private const int PROC_THREAD_ATTRIBUTE_PARENT_PROCESS = 0x00020000;
        #endregion

        #region kernel32
        /// <summary>
        /// Returns the number of characters copied into retVal, not counting the final null. The
        /// text is cut to fit size.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath);

        [DllImport("kernel32.dll")]
        public static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Fills retVal with key=value strings, each ended by a null, and ends the list with one
        /// more null.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileSection(string section, byte[] retVal, int size, string filePath);

        [DllImport("kernel32.dll")]
        public static extern DriveType GetDriveType(string rootPathName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenProcess(uint desiredAccess, bool inheritHandle, uint processId);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool InitializeProcThreadAttributeList(IntPtr attributeList, int attributeCount, int flags, ref IntPtr size);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool UpdateProcThreadAttribute(IntPtr attributeList, uint flags, IntPtr attribute, IntPtr value, IntPtr size, IntPtr previousValue, IntPtr returnSize);

        [DllImport("kernel32.dll")]
        private static extern void DeleteProcThreadAttributeList(IntPtr attributeList);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool CreateProcess(string applicationName, string commandLine, IntPtr processAttributes, IntPtr threadAttributes, bool inheritHandles, uint creationFlags, IntPtr environment, string currentDirectory, ref STARTUPINFOEX startupInfo, out PROCESS_INFORMATION processInformation);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);
        #endregion

        #region user32
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        [DllImport("user32.dll")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement);

        [DllImport("user32.dll")]
        private static extern IntPtr GetShellWindow();
        #endregion

        #region Public Methods
        /// <summary>
        /// Starts file with the shell's process as its parent, so it runs at the shell's integrity
        /// level rather than this process's. file may be a program found on the search path, a
        /// program's path, or a document, which is handed to explorer to open. Without a shell
        /// window the program is started as a plain child process. Throws when the program cannot
        /// be started.
        /// </summary>
        public static void CreateProcessWithExplorerIL(string file, string arguments, string workingFolder)
        {
            // A file with another extension, such as report.pdf, becomes explorer with
            // "report.pdf" quoted as its only argument, and any arguments passed in are dropped. A
            // file with no extension, such as notepad, is started unchanged.
            string extension = Path.GetExtension(file).ToLower();
            if (extension.Length > 0 && extension != ".exe")
            {
                arguments = "\"" + file + "\"";
                file = "explorer";
            }

            // GetShellWindow returns zero when no shell is running, so the program becomes an
            // ordinary child of this process.
            IntPtr shellWindow = GetShellWindow();
            if (shellWindow == IntPtr.Zero)
            {
                // Only the Process object is disposed; the started program keeps running.
                ProcessStartInfo startInfo = new ProcessStartInfo(file, arguments);
                startInfo.UseShellExecute = false;
                startInfo.WorkingDirectory = workingFolder;
                Process.Start(startInfo).Dispose();
                return;
            }

            uint shellProcessId;
            // The thread id returned here is not needed; only the process id is used.
            GetWindowThreadProcessId(shellWindow, out shellProcessId);
            IntPtr shellProcess = OpenProcess(PROCESS_CREATE_PROCESS, false, shellProcessId);
            if (shellProcess == IntPtr.Zero)
                throw new Win32Exception();

            // The attribute list names the shell's process as the parent of the new one.
            IntPtr size = IntPtr.Zero;
            // With a null list, this call only reports the required size in size, so its result is
            // not checked.
            InitializeProcThreadAttributeList(IntPtr.Zero, 1, 0, ref size);
            STARTUPINFOEX startupInfo = new STARTUPINFOEX();
            startupInfo.cb = Marshal.SizeOf(startupInfo);
            startupInfo.lpAttributeList = Marshal.AllocHGlobal(size);
            // UpdateProcThreadAttribute takes a pointer to the handle value, not the handle
            // itself, so the handle is written into a pointer-sized native block that must outlive
            // CreateProcess.
            IntPtr parent = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(parent, shellProcess);
            try
            {
                PROCESS_INFORMATION processInfo;
                if (!InitializeProcThreadAttributeList(startupInfo.lpAttributeList, 1, 0, ref size))
                    throw new Win32Exception();
                // This inner try is entered only after the list has been initialized, so
                // DeleteProcThreadAttributeList never runs on an uninitialized list.
                try
                {
                    // CreateProcess runs only if the attribute was set. With applicationName null,
                    // the program is taken from the first token of the command line. For example,
                    // file C:\Tools\a.exe with arguments -x gives "C:\Tools\a.exe" -x. An empty
                    // working folder becomes null, so the new process starts in this process's
                    // current folder.
                    if (!UpdateProcThreadAttribute(startupInfo.lpAttributeList, 0, new IntPtr(PROC_THREAD_ATTRIBUTE_PARENT_PROCESS), parent, new IntPtr(IntPtr.Size), IntPtr.Zero, IntPtr.Zero)
                        || !CreateProcess(null, "\"" + file + "\" " + arguments, IntPtr.Zero, IntPtr.Zero, false, EXTENDED_STARTUPINFO_PRESENT, IntPtr.Zero,
                                          workingFolder.Length > 0 ? workingFolder : null, ref startupInfo, out processInfo))
                        throw new Win32Exception();
                    // Both handles are closed at once; the new process is not waited for or
                    // tracked.
                    CloseHandle(processInfo.hThread);
                    CloseHandle(processInfo.hProcess);
                }
                finally
                {
                    DeleteProcThreadAttributeList(startupInfo.lpAttributeList);
                }
            }
            finally
            {
                // These are freed on every path, including failure, after CreateProcess no longer
                // needs them.
                Marshal.FreeHGlobal(parent);
                Marshal.FreeHGlobal(startupInfo.lpAttributeList);
                CloseHandle(shellProcess);
            }
        }
        #endregion
    }
}
