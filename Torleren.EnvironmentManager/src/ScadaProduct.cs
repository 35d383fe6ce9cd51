/*
 * Represents one installed product version found through its INI file, and captures, swaps and
 * launches that version. The constructors read the INI paths and the binary version through
 * CommonInits and ReReadINI. ReReadINI also works out the brand, the labels and the storage flags,
 * and it calls SetInstalledStatus to decide whether this version is installed, active and debug.
 * Many properties are derived by parsing the version string, and CommonFilesStorageFolder caches
 * the storage folder for this version in storedFilePath on first use, so later reads see the same
 * folder. MakeActive and CaptureCommonFiles are BackgroundWorker handlers that copy file sets
 * between the live folders and that storage folder, with CopyAndRegisterFiles unregistering,
 * replacing and registering binaries. The other methods start the product's tools with this INI,
 * check their processes, edit INI keys through Win32 calls and fill the help, readme and log
 * menus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;


namespace Torleren.EnvironmentManager
{
    #region ScadaProduct
    /// <summary>
    /// ScadaProduct
    /// </summary>
    public class ScadaProduct
    {
        /// <summary>
        /// Bit flags that say where this product's stored files came from and what the store holds.
        /// Values combine with |, and HasNoStorage is the empty set. GetIconIndex and
        /// NameDisplayAddOn read these flags, and ReReadINI adds HasBinFiles.
        /// </summary>
        [Flags]
        public enum StoreageEnums : uint
        {
            HasNoStorage = 0x00000000,
            HasBinFiles = 0x00000001,

            HasBadStore = 0x00000002,

            FromLocalStore = 0x00000004,
            FromGlobalStore = 0x00000008
        }


        /// <summary>
        /// Projects treated as system projects. EnumerateProjects lowercases each project name
        /// before it looks it up here, so the entries must stay lowercase.
        /// </summary>
        private static readonly string[] systemProjectNameArray = { "system", "include", "incv2", "csv_include", "tab_style_include", "csv_instanttrend" };
        /// <summary>
        /// Executables that CopyAndRegisterFiles registers and unregisters as out-of-process
        /// servers rather than in-process ones. The lookup uses lowercased file names, so the
        /// entries must stay lowercase.
        /// </summary>
        private static readonly string[] outOfProcComServerArray = { "itemlist.exe", "msgbox.exe" };
        private static readonly List<string> outOfProcComServers = new List<string>(outOfProcComServerArray);
        private static readonly List<string> systemProjectNames = new List<string>(systemProjectNameArray);
        /// <summary>
        /// Maps an OEM id to a brand label and is shared by all instances. InitialiseOEMDictionary
        /// fills it the first time DetermineBrand reaches its second registry search.
        /// </summary>
        private static readonly Dictionary<int, string> oemDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Watches master.dbf in the user folder. InitMonitoringOfMasterDBF creates it, and it
        /// raises no events until EnableMonitoringOfMasterDBF(true) is called.
        /// </summary>
        private FileSystemWatcher masterDBFWatcher;
        private bool isExpanded;
        private bool isDebug;
        private bool isVersionInstalled;
        private bool isVersionActive;
        private bool StoreHasBinFiles;
        /// <summary>
        /// ReReadINI adds bits here with |=, and the StorageFlags setter can replace them all at
        /// once. Nothing in this class clears them, so bits survive Clear and any later ReReadINI.
        /// </summary>
        private StoreageEnums storageFlags;
        /// <summary>
        /// Counter shared by all instances. Every constructor gives the new instance the current
        /// value as its Index and then increments it.
        /// </summary>
        private static int _index = 0;
        private int index;
        /// <summary>
        /// Sequence number taken from _index at construction unless it is set later. XML
        /// serialization leaves it out.
        /// </summary>
        [XmlIgnore]
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// DetermineBrand subtracts this from the registry OEM value before it looks the result up
        /// in oemDictionary.
        /// </summary>
        private readonly int oemOffset = 54000;
        private string iniPath = "";
        private string binPath = "";
        private string userPath = "";
        private string dataPath = "";
        private string logsPath = "";
        private string configPath = "";
        private string version = "";
        private string diskVersion = "";
        private string specialBuild = "";
        private string brand = "";
        private string versionLabel = "";
        private string iniLabel = "";
        private string copyright = "";
        /// <summary>
        /// Storage folder cached by CommonFilesStorageFolder and returned by
        /// CommonFilesStorageDiskFolder. An empty value means the folder has not been resolved yet.
        /// </summary>
        private string storedFilePath = "";
        private string SampleBinaryPath = "";

        [XmlIgnore]
        public List<ScadaProject> Projects = new List<ScadaProject>();
        [XmlIgnore]
        public ToolStripItemCollection HelpDropDownItems;
        [XmlIgnore]
        public ToolStripItemCollection ReadmeDropDownItems;
        [XmlIgnore]
        public ToolStripItemCollection LogDropDownItems;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one only assigns the next
        /// Index and leaves every path and version empty.
        /// </summary>
        public ScadaProduct()
        {
            this.index = _index++;
        }
        /// <summary>
        /// If the INI or the sample binary is missing, ReReadINI ends in Clear, and the instance is
        /// left with empty paths and an empty version.
        /// </summary>
        public ScadaProduct(string iniPath)
        {
            CommonInits(iniPath);
            ReReadINI();
            this.index = _index++;
        }

        /// <summary>
        /// storedFilePath is set before ReReadINI so that CommonFilesStorageFolder returns this
        /// folder instead of deriving one from Name. The storage checks in ReReadINI and
        /// SetInstalledStatus then look in it.
        /// </summary>
        public ScadaProduct(string iniPath, string storagePath)
        {
            CommonInits(iniPath);
            storedFilePath = storagePath;
            // Takes the text before "_(" in the folder name, so "7.20_(7.20.1234.0)" gives "7.20".
            // If "_(" is at position 0 or 1, or is absent, version is left unchanged.
            string folder = Path.GetFileName(storagePath);
            int idx = folder.IndexOf("_(");
            if (idx >= 2)
            {
                version = folder.Substring(0, idx);
            }
            ReReadINI();
            this.index = _index++;
        }

        public string INIPath
        {
            get { return iniPath; }
            set { iniPath = value; }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

		/// <summary>
		/// Plain version number of the files on disk, with no "_Debug" suffix. ReReadINI sets it
		/// from the sample binary, and SetInstalledStatus compares it with the live and bin
		/// versions.
		/// </summary>
		public string DiskVersion
        {
            get { return diskVersion; }
            set { diskVersion = value; }
        }
        public bool IsDebug
        {
            get { return isDebug; }
            set { isDebug = value; }
        }
        public bool IsVersionInstalled
        {
            get { return isVersionInstalled; }
            set { isVersionInstalled = value; }
        }
        public bool IsVersionActive
        {
            get { return isVersionActive; }
            set { isVersionActive = value; }
        }

        /// <summary>
        /// Assigning "" here makes the next read of CommonFilesStorageFolder work out the folder
        /// again.
        /// </summary>
        [XmlIgnore]
        public string CommonFilesStorageDiskFolder
        {
            get { return storedFilePath; }
            set { storedFilePath = value; }
        }

        [XmlIgnore]
        public StoreageEnums StorageFlags
        {
            get { return storageFlags; }
            set { storageFlags = value; }
        }
        

        /// <summary>
        /// The icon depends on the installed state and the storage flags. An installed version
        /// always gives 0. Otherwise the local store gives 5 and the global store gives 7; global
        /// wins when both bits are set because it is tested second. One is then added when the
        /// store has bin files. Examples: not installed with FromGlobalStore|HasBinFiles gives 7 +
        /// 1 = 8, and not installed with only HasBinFiles gives 0 + 1 = 1.
        /// </summary>
        public int GetIconIndex()
        {
            int result = 0;
            if (!this.IsVersionInstalled)
            {
                if (storageFlags.HasFlag(StoreageEnums.FromLocalStore))
                    result = 5;
                if (storageFlags.HasFlag(StoreageEnums.FromGlobalStore))
                    result = 7;
                if (storageFlags.HasFlag(StoreageEnums.HasBinFiles))
                    result += 1;
            }
            else
            {
                result = 0;
            }
            Debug.WriteLine(string.Format("GetIconIndex: Version {0} Path {1} Index {2}", version, iniPath, result));
            return (result);
        }

        
        [XmlIgnore]
        public string BinPath { get { return binPath; } }
        [XmlIgnore]
        public string DriverReadmePath { get { return Path.Combine(binPath, "DriverReadme"); } }
        [XmlIgnore]
        public string UserPath { get { return userPath; } }
        [XmlIgnore]
        public string LogsPath { get { return logsPath; } }
        [XmlIgnore]
        public string ConfigPath { get { return configPath; } }
        [XmlIgnore]
        public string DataPath { get { return dataPath; } }

        /// <summary>
        /// "major.minor" text taken from version. "7.20.1234.0" matches the four-part pattern and
        /// gives "7.20", and so does "7.20.1234.0_Debug" because of the trailing ".*". A two-part
        /// version such as "10.5" falls through to the second pattern and gives "10.5". A version
        /// shorter than four characters gives "".
        /// </summary>
        [XmlIgnore]
        public string ShortVersion
        {
            get {
                string result = "";
                if (version.Length >= 4)
                {

                    Match m = Regex.Match(version, @"^(\d+)\.(\d+)\.(\d+)\.(\d+).*");
                    if (! m.Success)
                        m = Regex.Match(version, @"^(\d+)\.(\d+)$");
                    result = m.Groups[1].ToString() + "." + m.Groups[2].ToString();
                }
                return (result);
            }
        }

        /// <summary>
        /// An empty ShortVersion gives 0.0 without calling the converter. That makes HasCommonFiles
        /// false and SupportsMultipleInstalls true.
        /// </summary>
        [XmlIgnore]
        public double ShortVersionDouble
        {
            get { 
                double result = 0.0;
                if (ShortVersion.Length > 0)
                   result = CodeUtilities.ConvertStringToDoubleUsingDot(ShortVersion);
                return (result);
            }
        }

        /// <summary>
        /// Needs version in four-part dotted form; a suffix such as "_Debug" still matches because
        /// of the final ".*". Any other form leaves the group empty, and Convert.ToInt32 throws a
        /// FormatException. The same holds for MinorVersion, ServiceRelease and BuildNumber. For
        /// example, "7.20.1234.0_Debug" gives 7, 20, 1234 and 0.
        /// </summary>
        [XmlIgnore]
        public int MajorVersion
        {
            get {
                Match m = Regex.Match(version, @"^(\d+)\.(\d+)\.(\d+)\.(\d+).*");
                return Convert.ToInt32(m.Groups[1].ToString()); 
            }
        }

        [XmlIgnore]
        public int MinorVersion
        {
            get
            {
                Match m = Regex.Match(version, @"^(\d+)\.(\d+)\.(\d+)\.(\d+).*");
                return Convert.ToInt32(m.Groups[2].ToString());
            }
        }

        [XmlIgnore]
        public int ServiceRelease
        {
            get
            {
                Match m = Regex.Match(version, @"^(\d+)\.(\d+)\.(\d+)\.(\d+).*");
                return Convert.ToInt32(m.Groups[3].ToString());
            }
        }

        [XmlIgnore]
        public int BuildNumber
        {
            get
            {
                Match m = Regex.Match(version, @"^(\d+)\.(\d+)\.(\d+)\.(\d+).*");
                return Convert.ToInt32(m.Groups[4].ToString());
            }
        }

        [XmlIgnore]
        public string SpecialBuild { get { return specialBuild; } }
        [XmlIgnore]
        public string Brand { get { return brand; } }
        [XmlIgnore]
        public string VersionLabel { get { return versionLabel; } }
        [XmlIgnore]
        public string INILabel { get { return iniLabel; } }
        
        /// <summary>
        /// Display name built from brand, ShortVersion, the optional version label and the full
        /// version, with the INI label added after " - ". Example: brand "Brand", version
        /// "7.20.1234.0", label "Beta" and INI label "Lab" give "Brand 7.20 Beta (7.20.1234.0) -
        /// Lab". CommonFilesStorageFolder relies on this exact layout when it derives the storage
        /// folder name.
        /// </summary>
        [XmlIgnore]
        public string Name
        { 
            get {
                string result = "";
                if (versionLabel.Length > 0)
                    result = string.Format("{0} {1} {2} ({3})", brand, ShortVersion, versionLabel, version);
                else
                    result = string.Format("{0} {1} ({2})", brand, ShortVersion, version);
                if (iniLabel.Length > 0)
                    result = result + " - " + iniLabel;
                Debug.WriteLine(string.Format("Name: {0} {1} Index={2}", result, CommonFilesStorageDiskFolder, index));
                return (result);
            }
        }

        /// <summary>
        /// Suffix added to Name only when stored files exist and this version is installed, for
        /// example " +global store" or " +local partialStore". Otherwise it is "". GetCoreName
        /// removes it again.
        /// </summary>
        [XmlIgnore]
        public string NameDisplayAddOn
        {
            get
            {
                string result = "";
                if (HasStoredCommonFiles && isVersionInstalled)
                {
                    result = " +";
                    // The global/local text comes only from storageFlags: FromGlobalStore is set
                    // by EnumerateStoreForMoreProducts for a product found in the global store,
                    // and HasBinFiles by ReReadINI.
                    result += storageFlags.HasFlag(StoreageEnums.FromGlobalStore) ? "global" : "local";
                    result += storageFlags.HasFlag(StoreageEnums.HasBinFiles) ? " store" : " partialStore";
                }
                return(result);
            }
        }

        /// <summary>
        /// Cuts a name at the first " +", which undoes NameDisplayAddOn: "Brand 7.20 (7.20.1234.0)
        /// +local store" gives "Brand 7.20 (7.20.1234.0)". If the name has no " +", or has it at
        /// index 0, the input is returned unchanged.
        /// </summary>
        public static string GetCoreName(string inName)
        {
            int i = inName.IndexOf(" +");
            if (i > 0)
            {
                return (inName.Substring(0, i));
            }
            return (inName);
        }

        [XmlIgnore]
        public string Copyright { get { return copyright; } }

        /// <summary>
        /// Version thresholds: multiple installs are supported below 6.1, and common files exist
        /// from 5.3 up. An unparsed version (0.0) counts as supporting multiple installs and as
        /// having no common files.
        /// </summary>
        [XmlIgnore]
        public bool SupportsMultipleInstalls { get { return ShortVersionDouble < 6.1 ? true : false; } }
        [XmlIgnore]
        public bool HasCommonFiles { get { return ShortVersionDouble < 5.3 ? false : true; } }
        /// <summary>
        /// Reading any of these resolves and caches CommonFilesStorageFolder. Without common files
        /// that folder is "", and Directory.Exists("") is false, so all three return false.
        /// </summary>
        [XmlIgnore]
        public bool HasStoredCommonFiles { get { return Directory.Exists(CommonFilesStorageFolder); } }
        [XmlIgnore]
        public bool HasStoredBinFiles { get { return Directory.Exists(Path.Combine(CommonFilesStorageFolder, "EM_BIN")); } }
        [XmlIgnore]
        public bool HasStoredWebServerFiles { get { return Directory.Exists(Path.Combine(CommonFilesStorageFolder, "EM_WEBSERVER")); } }
        /// <summary>
        /// The version folder joins MajorVersion and MinorVersion with no separator, so 7 and 20
        /// give "720". Both throw on a version that is not four-part, so CaptureCommonFiles and the
        /// web restores in CopyAndRegisterFiles need a full version.
        /// </summary>
        [XmlIgnore]
        public string InstalledWebServerPath { get { return Environment.GetEnvironmentVariable("HOMEDRIVE") + @"\inetpub\wwwroot\Torleren\client\" + string.Format("{0}{1}", MajorVersion, MinorVersion); } }
        [XmlIgnore]
        public bool HasStoredWebClientFiles { get { return Directory.Exists(Path.Combine(CommonFilesStorageFolder, "EM_WEBCLIENT")); } }
        [XmlIgnore]
        public string InstalledWebClientPath { get { return Environment.GetEnvironmentVariable("SYSTEMROOT") + @"\SysWOW64\torleren\webclient\" + string.Format("{0}{1}", MajorVersion, MinorVersion); } }
        

        /// <summary>
        /// Resolves the storage folder once and caches it in storedFilePath; a cached non-empty
        /// value is returned as it is. Otherwise the folder name is derived from Name, and the
        /// local store under BaseStorageFolder is preferred. The global store is used only when the
        /// local folder is missing, ListGlobalStore is on and the global folder exists. The local
        /// path is cached even when the folder does not exist, so label changes and new global
        /// folders have no effect until the cache is reset. Versions without common files get "".
        /// </summary>
        [XmlIgnore]
        public string CommonFilesStorageFolder
        { 
            get
            {
                string result = "";
                string globalStore = "";
                if (HasCommonFiles)
                {
                    if (CommonFilesStorageDiskFolder.Length == 0)
                    {
                        // The brand prefix and a following space are dropped from Name, e.g.
                        // "TorlerenSCADA 7.20 (7.20.1234.0) - Lab" becomes "7.20 (7.20.1234.0) -
                        // Lab". The INI label is then cut after ")" and spaces become underscores,
                        // giving "7.20_(7.20.1234.0)".
                        string name = this.Name.Substring(this.Brand.Length + 1);
                        if (INILabel.Length > 0)
                            name = name.Substring(0, name.IndexOf(") - ") + 1);
                        name = name.Replace(" ", "_");
                        result = Path.Combine(ProductManager.Instance.BaseStorageFolder, name);
                        if (!Directory.Exists(result))
                        {
                            if (Settings.Default.ListGlobalStore)
                            {
                                globalStore = Path.Combine(Settings.Default.GlobalStorePath, name);
                                if (Directory.Exists(globalStore))
                                {
                                    result = globalStore;
                                }
                            }
                        }
                        CommonFilesStorageDiskFolder = result;
                    }
                    result = CommonFilesStorageDiskFolder;
                }
                return (result);
            }
        }

        /// <summary>
        /// Live common-files folder under the shared CommonFilesFolder. Versions from 7.1 up, and
        /// from 5.3 up to below 5.5, always use TorlerenFolder. From 5.5 up to below 7.1, a marker
        /// in the lowercased Name chooses between the two subfolders. Versions below 5.3 get "".
        /// </summary>
        [XmlIgnore]
        public string CommonFilesLiveFolder
        { 
            get 
            {
                string result = "";
                if (HasCommonFiles)
                {
                    if (ShortVersionDouble >= 7.1)
                        result = Path.Combine(ProductManager.Instance.CommonFilesFolder, ProductManager.Instance.TorlerenFolder);
                    else if (ShortVersionDouble >= 5.5)
                    {
                        result = Name.ToLower().Contains("vijeo") ?
                            Path.Combine(ProductManager.Instance.CommonFilesFolder, ProductManager.Instance.VijeoFolder) :
                            Path.Combine(ProductManager.Instance.CommonFilesFolder, ProductManager.Instance.TorlerenFolder);
                    }
                    else
                        result = Path.Combine(ProductManager.Instance.CommonFilesFolder, ProductManager.Instance.TorlerenFolder);
                }
                return (result);
            }
        }
            
        /// <summary>
        /// Project register that EnumerateProjects reads and that masterDBFWatcher watches.
        /// </summary>
        [XmlIgnore]
        public string MasterDBFPath { get { return Path.Combine(UserPath, "master.dbf"); } }
        /// <summary>
        /// Prefers the .hlp file in bin; otherwise it returns the .chm path whether or not that
        /// file exists. ViewHelp checks that the file exists before opening it, and
        /// UpdateHelpDropDownItems leaves this file out of its extra entries.
        /// </summary>
        [XmlIgnore]
        public string HelpFile
        { 
            get 
            {
                string newWay = Path.Combine(BinPath, @"torleren.hlp");
                if (!File.Exists(newWay))
                {
                    newWay = Path.Combine(BinPath, @"citectscada.chm");
                }
                return(newWay);
            }
        }
        /// <summary>
        /// Threshold tests on ShortVersionDouble. "7.20" counts as 7.2, so it passes both
        /// IsV720OrHigher and IsV720OrLower. IsV720OrLower picks out the versions whose stores also
        /// hold GAC_MSIL copies and whose live version falls back to the bin binary.
        /// </summary>
        [XmlIgnore]
        public bool IsV700OrHigher { get { return (ShortVersionDouble >= 7.0 ? true : false); } }
        [XmlIgnore]
        public bool IsV720OrHigher { get { return (ShortVersionDouble >= 7.2 ? true : false); } }
        [XmlIgnore]
        public bool IsV720OrLower { get { return (ShortVersionDouble <= 7.2 ? true : false); } }
        [XmlIgnore]
        public bool IsV800OrHigher { get { return (ShortVersionDouble >= 8.0 ? true : false); } }
        /// <summary>
        /// These compare the INI's folder and file name with ToLower, so case does not matter. A
        /// trailing separator on BinPath or on the Windows folder makes the folder tests fail.
        /// </summary>
        [XmlIgnore]
        public bool IsINIInBin { get { return Path.GetDirectoryName(INIPath).ToLower() == BinPath.ToLower(); } }
        [XmlIgnore]
        public bool IsINIInWindows { get { return Path.GetDirectoryName(INIPath).ToLower() == CodeUtilities.GetWindowsDir().ToLower(); } }
        [XmlIgnore]
        public bool IsINICalledTorlerenDotINI { get { return Path.GetFileName(INIPath).ToLower() == "torleren.ini"; } }

        /// <summary>
        /// Turns a storage folder name back into display text by replacing every underscore with a
        /// space, which reverses the space-to-underscore step in CommonFilesStorageFolder.
        /// Underscores that were already in the name become spaces too.
        /// </summary>
        public static string GetProductNameFromSetFolderName(string folderName)
        {
            return folderName.Replace("_", " ");
        }

        public static string GetProductVersionFromSetFolderName(string folderName)
        {
            // Returns the text inside the last parentheses, e.g. "TorlerenSCADA 7.20
            // (7.20.1234.0)" gives "7.20.1234.0". Without a "(" and ")" pair in that order,
            // Substring throws.
            int start = folderName.LastIndexOf('(') + 1;
            int length = folderName.LastIndexOf(')') - start;

            return folderName.Substring(start, length);
        }

        /// <summary>
        /// Reads bin, user, data, config and logs from the ctedit section through the static INI
        /// reader, which needs only iniPath. It sets both version and diskVersion to the version of
        /// the bin binary and leaves brand, labels and flags to ReReadINI.
        /// </summary>
        private void CommonInits(string iniPath)
        {
            this.iniPath = iniPath;
            binPath = GetINIString("ctedit", "bin");
            userPath = GetINIString("ctedit", "user");
            dataPath = GetINIString("ctedit", "data");
            configPath = GetINIString("ctedit", "config");
            logsPath = GetINIString("ctedit", "logs");
            SampleBinaryPath = Path.Combine(binPath, "Torleren32.exe");
            // The version read from the bin Torleren32.exe is also kept as diskVersion; ReReadINI
            // may later replace version from a stored sample binary.
            version = CodeUtilities.GetFileVersionString(SampleBinaryPath);
			//The version number stored in the INI will be the 'primary' version number if any storage version of Torleren32.exe exists
			//the version number read from the binary ABOVE will be the disk version number and will be separate (always)
			//to the version read from the INI
			diskVersion = version;
        }

        /// <summary>
        /// Version of the bin copy of the runtime binary. It is read fresh on each call and does
        /// not depend on any stored copy.
        /// </summary>
        public string InstalledDiskVersion()
        {
            string result = "";
            string binFile = Path.Combine(binPath, "Torleren32.exe");
            result = CodeUtilities.GetFileVersionString(binFile);
            return (result);
        }

        /// <summary>
        /// Reloads everything from the INI and the files and returns true on success. The order
        /// matters. CommonInits first resets the paths, and diskVersion to the bin version. The
        /// storage check may then switch SampleBinaryPath to a stored copy, and the version is read
        /// from that sample. SetInstalledStatus runs while diskVersion still holds the bin version,
        /// and only afterwards does diskVersion take the sample version. Any exception, a missing
        /// INI or a missing sample binary ends in Clear and a false result.
        /// </summary>
        public Boolean ReReadINI()
        {
            bool loadedOK = false;
            if (File.Exists(iniPath))
            {
                try
                {
                    Debug.WriteLine(
                        string.Format("ReReadINI: Path: {0} {1} Index={2}", new object[] { CommonFilesStorageDiskFolder, Settings.Default.MinorVersionSupport, index }));
                    //read the INI file
                    CommonInits(iniPath);
                    //set the installed disk version
                    string checkForInstalledVersion = InstalledDiskVersion();
                    //store sample binary path for the correct version
                    SampleBinaryPath = Path.Combine(binPath, "Torleren32.exe");
                    //check for storage for debug file set
                    if (Settings.Default.MinorVersionSupport)
                    {
                        // This resolves CommonFilesStorageFolder. If nothing is cached yet, the
                        // folder comes from a Name built with the brand and version left by an
                        // earlier read.
                        if (HasStoredCommonFiles)
                        {
                            string checkPath = Path.Combine(CommonFilesStorageDiskFolder, "EM_BIN");
                            if (Directory.Exists(checkPath))
                            {
                                Debug.WriteLine(string.Format("ReReadINI: Dir does exist: {0}", checkPath));
                                //we have detected STORED EM_BIN files
                                //so we 'replace' the Torleren32.xxx files with the debug or retail versions
                                if (IsV720OrLower)
                                {
                                    checkPath = Path.Combine(CommonFilesStorageDiskFolder, "EM_GAC_MSIL");
                                    if (Directory.Exists(checkPath))
                                    {
                                        storageFlags |= StoreageEnums.HasBinFiles;
                                    }
                                }
                                else
                                {
                                    storageFlags |= StoreageEnums.HasBinFiles;
                                }
                                SampleBinaryPath = Path.Combine(CommonFilesStorageDiskFolder, @"EM_BIN\Torleren32.exe");
                            }
                            else
                            {
                                Debug.WriteLine(string.Format("ReReadINI: Dir does NOT exist: {0}", checkPath));
                                // Without stored bin files, the version is taken from the stored
                                // CiDebugHelp.dll, so the stored version still becomes the product
                                // version.
                                SampleBinaryPath = Path.Combine(CommonFilesStorageDiskFolder, "CiDebugHelp.dll");
                            }
                        }
                    }
                    {
                        //NOTE WELL: A bin version check MUST have occurred BEFORE this reading section is called
                        if (File.Exists(SampleBinaryPath))
                        {
                            version = CodeUtilities.GetFileVersionString(SampleBinaryPath);
                            specialBuild = CodeUtilities.GetFileSpecialBuildString(SampleBinaryPath);
                            copyright = CodeUtilities.GetFileCopyrightString(SampleBinaryPath);
                            brand = DetermineBrand(binPath);
                            // Both labels are looked up before "_Debug" is appended. The version
                            // label is keyed on the plain version, and the INI label on the
                            // lowercased INI path.
                            versionLabel = ProductManager.Instance.LookupVersionProductLabel(version);
                            iniLabel = ProductManager.Instance.LookupINIProductLabel(iniPath.ToLower());

                            SetInstalledStatus();
                            diskVersion =  version;
                            // The "_Debug" suffix changes Version and Name, so debug and retail
                            // sets of the same build show different text, while diskVersion keeps
                            // the plain number.
                            if (IsDebug)
                                version += "_Debug";
                            // This runs inside the try. Directory.GetFiles throws on a missing bin
                            // folder, so that case also ends in Clear.
                            UpdateDropDownItems();
                            Debug.WriteLine(string.Format("ReReadINI: Exit ver {0} installver {1} {2}", version, checkForInstalledVersion, isVersionInstalled));
                            loadedOK = true;
                        }
                    }
                }
                catch //invalid Path exception
                {
                    Debug.WriteLine(string.Format("ReReadINI: Path: {0} - in Catch", CommonFilesStorageDiskFolder));
                }
            }
            if (!loadedOK)
            {
                Debug.WriteLine(string.Format("ReReadINI: Path: {0} - in Clear", CommonFilesStorageDiskFolder));
                Clear();
            }
            return (loadedOK);
        }
        public void SetInstalledStatus()
        {
            bool storeIsDebug = false;
            bool liveIsDebug = false;
            // haveStorage only checks that a storage path is cached, not that the folder exists.
            // File.Exists under a missing folder just returns false.
            bool haveStorage = Settings.Default.MinorVersionSupport && (CommonFilesStorageDiskFolder.Length > 0);
            string TestFile = Path.Combine(CommonFilesLiveFolder, @"Alarm\DBKernelD.dll");
            liveIsDebug = File.Exists(TestFile);
            if (haveStorage)
            {
                TestFile = Path.Combine(CommonFilesStorageDiskFolder, @"Alarm\DBKernelD.dll");
                storeIsDebug = File.Exists(TestFile);
            }
            //check to see if there are differences between INI file on disk and the installed INI file (in different paths)
            //we use the bin folder and torleren32.exe as the last resort for determining the installed version
            SampleBinaryPath = Path.Combine(binPath, "Torleren32.exe"); 
            // The live version comes from the common-files CiDebugHelp.dll. For 7.2 and earlier,
            // with no such file, it falls back to the bin Torleren32.exe.
            string strCiDebugHelpDLL = Path.Combine(CommonFilesLiveFolder, "CiDebugHelp.dll");
            string strLiveVersion = CodeUtilities.GetFileVersionString(strCiDebugHelpDLL);
            //for any pre-common files version (7.2 and earlier) then we use the Torleren32.exe version (share the same build number)
            if (strLiveVersion.Length == 0 && IsV720OrLower)
                strLiveVersion = CodeUtilities.GetFileVersionString(SampleBinaryPath);
            //the version number in the INI will be the 'primary' version number if any storage version of CiDebugHelp.dll exists
            //OR is the same version number as the common files Cidebughelp.dll version as this is the 'effective' running version
            isVersionActive = diskVersion.Equals(strLiveVersion);
            if (isVersionActive)
            {
                //the case where the live version is debug and the storage is debug OR the live version is not debug and the storage is not debug
                if (haveStorage && (storeIsDebug ^ liveIsDebug))
                {
                    isVersionActive = false;
                }
            }
            //test for version that's different to the above and not a storage version IF there are no common files available
            //presumably this would use the INI version
            isVersionInstalled = File.Exists(SampleBinaryPath);
            if (isVersionInstalled)
            {
                string strCurrentBinaryVersion = CodeUtilities.GetFileVersionString(SampleBinaryPath);
                isVersionInstalled = diskVersion.Equals(strCurrentBinaryVersion);
                //special case - if the storage is NOT active and the binaries are installed and the version is equal to the CiDebugHelp.dll version
                //then ignore. This is the case where the version IS stored and only the binaries are installed (debug or not)
                if (isVersionInstalled) 
                {
                    if (!isVersionActive)
                    {
                        if (strCurrentBinaryVersion.Equals(strLiveVersion))
                            isVersionInstalled = false;
                    }
                }
            }
            // When the version is not active, debug state can only come from the store, and
            // without storage it is false. The installed branch and the final branch give the same
            // value.
            isDebug = false;
            //for the active version we read straight from the common files CiDebugHelp.dll
            if (isVersionActive)
            {
                isDebug = liveIsDebug;
            }
            else if (isVersionInstalled)
            {
                isDebug = haveStorage ? storeIsDebug : false;
            }
            else
            {
                isDebug = haveStorage ? storeIsDebug : false;
            }
            Debug.WriteLine(string.Format("SetInstalledStatus: Path: {0} ver {1} debug {2} installed {3} active {4}", 
                CommonFilesStorageDiskFolder, version, this.isDebug, isVersionInstalled, isVersionActive));
        }

        public void Clear()
        {
            iniPath = "";
            binPath = "";
            userPath = "";
            dataPath = "";
            logsPath = "";
            configPath = "";
            version = "";
            specialBuild = "";
            brand = "";
            versionLabel = "";
            Projects.Clear();
        }

        /// <summary>
        /// Several checks must all pass. Bin must hold both the runtime binary and the
        /// configuration explorer for this version. The user folder must exist, except from 8.0 on.
        /// The INI must not lie under the user folder, a webserver\deploy folder or the logs
        /// folder. The prefix tests ignore case, so "C:\Data\User\x.ini" is rejected when UserPath
        /// is "C:\Data\User".
        /// </summary>
        public bool IsValid()
        {
            bool result = false;
            if (File.Exists(Path.Combine(BinPath, "torleren32.exe")) && 
                File.Exists(Path.Combine(BinPath, GetExplorerName())))
            {
                if (Directory.Exists(UserPath) || IsV800OrHigher)
                {
                    if (!INIPath.StartsWith(UserPath, StringComparison.CurrentCultureIgnoreCase) && !INIPath.ToLower().Contains("\\webserver\\deploy\\"))
                    {
                        if (string.IsNullOrEmpty(LogsPath) || !INIPath.StartsWith(LogsPath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = true;
                        }
                    }
                }
            }
            return (result);
        }

        /// <summary>
        /// From 8.0 the configuration tool is a path relative to bin, inside a subfolder. The
        /// process checks use only its file name without the extension.
        /// </summary>
        private string GetExplorerName()
        {
                if(IsV800OrHigher == false)
                    return (@"ctexplor.exe");
                else
                    return (@"TorlerenIDE\TorlerenIDE.exe");
        }

        /// <summary>
        /// Returns true if a process with the given name (extension dropped) runs in the current
        /// session and its main module path contains BinPath, ignoring case. This ties the process
        /// to this product's install. MainModule can throw for processes of another bitness or
        /// elevation; those are skipped. Every Process object is disposed, matching or not.
        /// </summary>
        public bool IsMyProcessRunning(string processName)
        {
            bool result = false;
            Process[] processCandidates = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processName));
            int sessionId;
            using (Process current = Process.GetCurrentProcess())
            {
                sessionId = current.SessionId;
            }
            foreach (Process target in processCandidates)
            {
                //only check Torleren related processes
                if (target.SessionId == sessionId)
                {
                    try
                    {
                        if (target.MainModule.FileName.ToLower().Contains(this.BinPath.ToLower()))
                        {
                            result = true;
                        }
                    }
                    catch
                    {
                    }
                }
                target.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Stores the new label and passes this product to ProductManager.UpdateProductLabel. Name
        /// changes at once, but a storage folder that is already cached keeps its old name.
        /// </summary>
        public void ApplyVersionLabel(string newLabel)
        {
            if (HasStoredCommonFiles)
            {
                versionLabel = newLabel;
            }
            else
            {
                versionLabel = newLabel;
            }

            ProductManager.Instance.UpdateProductLabel(this);
        }

        /// <summary>
        /// Same as ApplyVersionLabel, for the label tied to this INI path, which Name shows after "
        /// - ".
        /// </summary>
        public void ApplyINILabel(string newLabel)
        {
            iniLabel = newLabel;

            ProductManager.Instance.UpdateProductLabel(this);
        }

        /// <summary>
        /// Uses the static reader with "" as the default and the current iniPath.
        /// </summary>
        public string GetINIString(string section, string parameter)
        {
            return (CodeUtilities.GetINIString(section, parameter, "", iniPath));
        }

        /// <summary>
        /// Reads through GetPrivateProfileString into a 512-byte buffer and decodes the returned
        /// count of bytes as ASCII, so longer values are cut to what fits. With an empty INI path
        /// or a missing file it returns "", not defaultValue.
        /// </summary>
        public string GetINIString(string section, string parameter, string defaultValue)
        {
            String result = "";
            if (iniPath.Length > 0 && File.Exists(iniPath))
            {
                int chars_read = 0;
                int length = 512;
                byte[] buffer = new byte[length];
                chars_read = Win32Wrapper.GetPrivateProfileString(section, parameter, defaultValue, buffer, length, iniPath);
                result = Encoding.ASCII.GetString(buffer, 0, chars_read);
            }
            return (result);
        }

        /// <summary>
        /// Writes only to an INI that already exists and never creates one. Returns 0 when it skips
        /// the write, otherwise the Win32 call's result, which is nonzero on success.
        /// </summary>
        public int SetINIString(string section, string parameter, string value)
        {
            int rc = 0;
            if (INIPath.Length > 0 && File.Exists(INIPath))
            {
                rc = Win32Wrapper.WritePrivateProfileString(section, parameter, value, INIPath);
            }
            return (rc);
        }

        /// <summary>
        /// Returns the section's "key=value" entries, split at the null separators the API puts
        /// between them. Returns null when the INI is missing or the section is empty. The buffer
        /// holds 5000 bytes, so a longer section is cut short.
        /// </summary>
        public string[] GetINISection(string section)
        {
            string[] result = null;
            if (INIPath.Length > 0 && File.Exists(INIPath))
            {
                int chars_read = 0;
                Encoding enc = Encoding.ASCII;
                byte[] buffer = new byte[5000];
                chars_read = Win32Wrapper.GetPrivateProfileSection(section, buffer, buffer.Length, INIPath);
                if (chars_read > 0)
                {
                    char[] chars = new char[enc.GetCharCount(buffer, 0, chars_read)];
                    enc.GetChars(buffer, 0, chars_read, chars, 0);
                    String s = new String(chars);
                    result = s.Split(new char[] { '\0' });
                }
            }
            return (result);
        }

        /// <summary>
        /// Rebuilds Projects from master.dbf: one ScadaProject per NAME/PATH row, each given the
        /// lowercased names listed in its own include.dbf. A second pass marks a project IsIncluded
        /// when any project includes it, and IsSystem when its name is in the fixed list. Any
        /// exception is shown in a message box, and Projects keeps whatever was added before it.
        /// Example: if A's include.dbf names "B", then B is IsIncluded and A is not.
        /// </summary>
        public void EnumerateProjects()
        {
            Projects.Clear();

            try
            {
                string name;
                string path;
                string includeName;

                List<string> includes = new List<string>();
                if (File.Exists(MasterDBFPath))
                {
                    DataTable masterTableFull = DBFFile.TryAndRead(MasterDBFPath);
                    if (masterTableFull != null)
                    {
                        foreach (DataRow row in masterTableFull.Rows)
                        {
                            name = row["NAME"].ToString();
                            path = row["PATH"].ToString();

                            ScadaProject p = new ScadaProject(name, path);

                            string includeDBF = Path.Combine(path, "include.dbf");
                            if (File.Exists(includeDBF))
                            {
                                DataTable includeData = DBFFile.TryAndRead(includeDBF);
                                if (includeData != null)
                                {
                                    foreach (DataRow includeRow in includeData.Rows)
                                    {
                                        includeName = includeRow["NAME"].ToString();
                                        p.IncludedProjects.Add(includeName.ToLower());
                                        includes.Add(includeName.ToLower());
                                    }
                                }
                            }

                            Projects.Add(p);
                        }

                        // This runs only after all rows are read, because a project can be
                        // included by a project listed after it.
                        foreach (ScadaProject project in Projects)
                        {
                            project.IsIncluded = includes.Contains(project.Name.ToLower());
                            project.IsSystem = systemProjectNames.Contains(project.Name.ToLower());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Case-insensitive linear search that returns the first match, or null when no project has
        /// that name.
        /// </summary>
        public ScadaProject GetProject(string projectName)
        {
            foreach (ScadaProject p in Projects)
            {
                if (p.Name.ToLower() == projectName.ToLower())
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Starts the compiler from bin for the named project and this INI; launch errors are
        /// shown, not rethrown. When synchronous is set, a modal progress box follows whose worker
        /// polls IsCompileActive every 50 ms. That wait has no cancel check, and it ends at once if
        /// no compiler process is running.
        /// </summary>
        public void Compile(ScadaProject project, bool synchronous)
        {
            try
            {
                CodeUtilities.RunNonElevated(Path.Combine(BinPath, "ctcmp32.exe"), string.Format("-d\"{0}\" -i\"{1}\"", project.Name, INIPath), BinPath);

            }
            catch (Exception e)
            {
                UserInterface.ShowMessage("Failed to start compiler", string.Format("Error: {0}", e.Message), MessageBoxIcon.Error);
            }
            if (synchronous)
            {
                //No way to get progress from CTCMP32, so instead we have to wait for its process to die.
                System.Threading.Thread.Sleep(1000);
                using (FrmProgressBox pbox = new FrmProgressBox(WaitForCompilerToClose, "Compilation active", "Waiting for project to compile..."))
                {
                    pbox.ShowDialog();
                    //no result to handle, we just want to ensure the compiler has finished
                }

            }
        }

        /// <summary>
        /// The product defaults are written first, so they are in the INI when the runtime starts
        /// with it.
        /// </summary>
        public void StartRuntime()
        {
            SetProductDefaultSettings();

            try
            {
                CodeUtilities.RunNonElevated(Path.Combine(BinPath, "torleren32.exe"), string.Format("-i\"{0}\"", this.INIPath), BinPath);
            }
            catch (Exception e)
            {
                UserInterface.ShowMessage("Failed to start runtime environment", string.Format("Error: {0}", e.Message), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Started from bin with no INI argument, unlike the other launchers.
        /// </summary>
        public void StartCiUSafe()
        {
            try
            {
                CodeUtilities.RunNonElevated(Path.Combine(BinPath, "ciusafe.exe"), string.Empty, BinPath);
            }
            catch (Exception e)
            {
                UserInterface.ShowMessage("Failed to start configuration environment", string.Format("Error: {0}", e.Message), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// If another product's startup configuration tools are open and this product's are not,
        /// those tools are closed first, and a cancelled wait stops the start. Defaults and, with
        /// AutoWinPos, window placements are then written to the INI, so they are in place when the
        /// explorer starts with -i.
        /// </summary>
        public void StartConfig()
        {
            if (!IsStartupConfigurationActive() && IsAnyStartupConfigurationActive())
            {
                if (!CloseTorlerenExplorerAndWait())
                    // Cancelled 
                    return;
            }
            
            SetProductDefaultSettings();

            if (Settings.Default.AutoWinPos == true)
            {
                string ctexplorWindow = "";
                string ctdrawMainWindow = "";
                string ctdrawToolWindow = "";
                string ctcicodeWindow = "";
                string cteditWindow = "";
                if (CalculateConfigWindowPositions(ref ctexplorWindow, ref cteditWindow, ref ctdrawMainWindow, ref ctdrawToolWindow, ref ctcicodeWindow))
                {
                    SetINIString("ctexplore", "window", ctexplorWindow);
                    SetINIString("ctedit", "window", cteditWindow);
                    SetINIString("ctdraw.windowplacement", "main", ctdrawMainWindow);
                    SetINIString("ctdraw.toolboxes", "tools", ctdrawToolWindow);
                    SetINIString("ctcicode", "main window", ctcicodeWindow);
                }
            }

            try
            {
                CodeUtilities.RunNonElevated(Path.Combine(BinPath, GetExplorerName()), string.Format("-i\"{0}\"", this.INIPath), BinPath);
            }
            catch (Exception e)
            {
                UserInterface.ShowMessage("Failed to start configuration environment", string.Format("Error: {0}", e.Message), MessageBoxIcon.Error);
            }
        }

        public void StartCSE()
        {
            try
            {
                CodeUtilities.RunNonElevated(Path.Combine(BinPath, "computersetupeditor.exe"), string.Format("-i\"{0}\"", INIPath), BinPath);
            }
            catch (Exception e)
            {
                UserInterface.ShowMessage("Failed to start Computer Setup Editor", string.Format("Error: {0}", e.Message), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each enabled option writes one fixed key value. A disabled option leaves its key as it
        /// was, so turning an option off does not restore an earlier value.
        /// </summary>
        private void SetProductDefaultSettings()
        {
            if (Settings.Default.SetProductDefaults)
            {
                if (Settings.Default.NoCompileSuccessfulMsg == true)
                {
                    SetINIString("CtEdit", "CompileOKMessage", "0");
                }
                if (Settings.Default.IncrementalCompileOff == true)
                {
                    SetINIString("CtEdit", "IncrementalCompile", "0");
                }
                if (Settings.Default.FastRuntimeDisplayOff == true)
                {
                    SetINIString("Animator", "FastDisplay", "0");
                }
                if (Settings.Default.FastUpdatePagesOff == true)
                {
                    SetINIString("CtDraw.RSC", "FastUpdatePages", "0");
                }
                if (Settings.Default.AlwaysShowKernel == true)
                {
                    SetINIString("Debug", "Kernel", "1");
                }
                if (Settings.Default.KernelOnMenu == true)
                {
                    SetINIString("Debug", "Menu", "1");
                }
                if (Settings.Default.ShowSystemPages == true)
                {
                    SetINIString("CtDraw.RSC", "ListSystemPages", "1");
                }
            }
        }

        /// <summary>
        /// For a .hlp help file, a full-text-search file in the Windows help folder is deleted
        /// first if it names this same help file, compared without case. The help file is then
        /// opened through RunNonElevated with its own folder as working directory, if it exists.
        /// </summary>
        public void ViewHelp()
        {
            if (HelpFile.EndsWith(".hlp", StringComparison.CurrentCultureIgnoreCase))
            {
                string fts = Path.Combine(Environment.GetEnvironmentVariable("windir"), @"help\torleren.fts");
                if (File.Exists(fts))
                {
                    string ftsFileName = ExtractFTSFileName(fts);
                    if (string.Compare(ftsFileName, HelpFile, true) == 0)
                    {
                        File.Delete(fts);
                    }
                }
            }

            if (File.Exists(HelpFile))
            {
                CodeUtilities.RunNonElevated(HelpFile, "", Path.GetDirectoryName(HelpFile));
            }
        }

        /// <summary>
        /// BackgroundWorker handler that swaps the stored file set into the live folders.
        /// e.Argument is an object[] whose first item is the BackgroundWorkerEx. Errors come back
        /// as text in e.Result, and cancellation through e.Cancel.
        /// </summary>
        public void MakeActive(object sender, DoWorkEventArgs e)
        {
            bool haveBinFiles = false;
            object[] args = (object[])e.Argument;
            BackgroundWorkerEx worker = (BackgroundWorkerEx)args[0];

            DirectoryInfo storageDir = new DirectoryInfo(CommonFilesStorageFolder);
            FileInfo[] storedFiles = storageDir.GetFiles();

            // Progress steps: each top-level stored file counts twice (copy and register), once
            // more when unregistering is on, plus 2 for GBA, 3 for OPC and 2 for BACnet. Example:
            // 10 files with unregistering, GBA and OPC on gives 20 + 10 + 2 + 3 = 35.
            int progressCount = storedFiles.Length * 2;
            progressCount += ((Settings.Default.UnregisterDLLs == true) ? storedFiles.Length : 0);
            progressCount += ((Settings.Default.RegisterGBA == true) ? 2 : 0);
            progressCount += ((Settings.Default.RegisterOPC == true) ? 3 : 0);
            progressCount += ((Settings.Default.RegisterBacNet == true) ? 2 : 0);
            worker.StartSequence(progressCount);

            try
            {
                worker.PushMessage("Deleting common program files... ");
                // Copies the store into the live common-files folder and sends any EM_* subfolders
                // to the bin, web and GAC folders. The result says whether at least one of those
                // was restored.
                haveBinFiles = CopyAndRegisterFiles(CommonFilesStorageFolder, CommonFilesLiveFolder, worker, e, true, true);

                if (Settings.Default.CustomCopyPath.Length > 0)
                {
                    worker.PushMessage("Custom File Copy...");
                    CopyAndRegisterFiles(Settings.Default.CustomCopyPath, CommonFilesLiveFolder, worker, e, false, true);
                    worker.PopMessage();
                }

                if (Settings.Default.RegisterOPC == true)
                {
                    worker.PushMessage("Registering OPC Server...");
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    //for the new OPC only register the interface, for up to Version 7.2 and eartlier register the actual DLL
                    if (ShortVersionDouble < 7.3)
                        {
                            CodeUtilities.RegisterFile(Path.Combine(BinPath, "opccomn_ps.dll"), true);
                            worker.StepCompleted();
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        
                            CodeUtilities.RegisterFile(Path.Combine(BinPath, "opcproxy.dll"), true);
                            worker.StepCompleted();
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            CodeUtilities.RegisterFile(Path.Combine(BinPath, "CtOpc32.dll"), true);
                            worker.StepCompleted();
                            worker.PopMessage();
                        }
                    else
                    {
                        try
                        {
                            if (Registry.GetValue(@"HKEY_CLASSES_ROOT\CLSID\{4B12BF21-3C60-4C48-A47F-E5F1E3BCFD34}\LocalServer32", "", null) != null)
                            {
                                Registry.SetValue(
                                        @"HKEY_CLASSES_ROOT\CLSID\{4B12BF21-3C60-4C48-A47F-E5F1E3BCFD34}\LocalServer32",
                                        "",
                                        Path.Combine(BinPath, @"SE.SCADA.OPC.DaServer.Host.exe"));
                            }
                        }
                        catch (Exception ex)
                        {
                            e.Result = ex.ToString();
                        }
                        worker.PopMessage();
                    }
                }

                if (Settings.Default.RegisterGBA == true)
                {
                    worker.PushMessage("Registering GBA Interface...");
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    Process p = Process.Start("ctdrawreg.exe", "-v -u");
                    while (!p.HasExited)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    worker.StepCompleted();
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The tool is run twice, first with -u and then with -r and this bin folder.
                    // The option is "-6.0" when the first character of version is below 6 and
                    // "-6.1" otherwise, so "7.20.1234.0" gives "-6.1". Each run is polled every 50
                    // ms until the process exits. Convert.ToInt32 of version[0] throws if version
                    // is empty or starts with a non-digit.
                    p = Process.Start("ctdrawreg.exe", string.Format("-v -r -6.{0} -b \"{1}\"", Convert.ToInt32(version[0].ToString()) < 6 ? "0" : "1", BinPath));
                    while (!p.HasExited)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    worker.StepCompleted();
                    worker.PopMessage();
                }

                if (Settings.Default.RegisterBacNet == true)
                {
                    worker.PushMessage("Registering BACnet Tag Import...");
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    CodeUtilities.RegisterFile(Path.Combine(BinPath, "CiBACnetDrv.dll"), true);
                    worker.StepCompleted();
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    CodeUtilities.RegisterFile(Path.Combine(BinPath, "CiBACnetTagBrowse.dll"), true);
                    worker.StepCompleted();
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    worker.PopMessage();
                }

                // Each closing message stays up for a fixed pause. The last one warns when
                // minor-version support is on and no EM_BIN, web or GAC set was restored.
                worker.PushMessage("Version swap complete");
                System.Threading.Thread.Sleep(2000);
                worker.PopMessage();
                worker.PushMessage("Consider if a project restore is needed");
                System.Threading.Thread.Sleep(2000);
                if (Settings.Default.MinorVersionSupport && !haveBinFiles)
                {
                    worker.PopMessage();
                    worker.PushMessage("Version storage did NOT have bin files");
                    System.Threading.Thread.Sleep(3000);
                }
                worker.PopMessage();
            }
            catch (Exception ex)
            {
                e.Result = ex.ToString();
            }
        }

        /// <summary>
        /// Counts only processes running from this product's bin folder, through
        /// IsMyProcessRunning.
        /// </summary>
        public bool IsRuntimeActive()
        {
            bool result = false;
            result = IsMyProcessRunning("torleren32.exe") ? true : result;
            result = IsMyProcessRunning("runtimemanager.exe") ? true : result;
            return result;
       }

        /// <summary>
        /// The Any... variants use CodeUtilities.ProcessIsRunning with no bin-path test, so they
        /// report matching processes of every installed product.
        /// </summary>
        public bool IsAnyRuntimeActive()
        {
            bool result = false;
            result = CodeUtilities.ProcessIsRunning("torleren32.exe") ? true : result;
            result = CodeUtilities.ProcessIsRunning("runtimemanager.exe") ? true : result;
            return result;
        }

        public bool IsCompileActive()
        {
            return IsMyProcessRunning("ctcmp32.exe");
        }

        public bool IsAnyCompileActive()
        {
            return CodeUtilities.ProcessIsRunning("ctcmp32.exe");
        }

        /// <summary>
        /// True when any of this product's configuration processes runs, including the compiler and
        /// the other helpers. The Startup variants check only the first three processes, which
        /// StartConfig closes before opening another product.
        /// </summary>
        public bool IsConfigurationActive()
        {
            bool result = false;
            result = IsMyProcessRunning(GetExplorerName()) ? true : result;
            result = IsMyProcessRunning("ctedit32.exe") ? true : result;
            result = IsMyProcessRunning("ctdraw32.exe") ? true : result;
            result = IsMyProcessRunning("ctcicode.exe") ? true : result;
            result = IsMyProcessRunning("ctsetup.exe") ? true : result;
            result = IsMyProcessRunning("ctcmp32.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            result = IsMyProcessRunning("exprwiz.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            result = IsMyProcessRunning("computersetupeditor.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            return result;
        }

        public bool IsAnyConfigurationActive()
        {
            bool result = false;
            result = CodeUtilities.ProcessIsRunning(GetExplorerName()) ? true : result;
            result = CodeUtilities.ProcessIsRunning("ctedit32.exe") ? true : result;
            result = CodeUtilities.ProcessIsRunning("ctdraw32.exe") ? true : result;
            result = CodeUtilities.ProcessIsRunning("ctcicode.exe") ? true : result;
            result = CodeUtilities.ProcessIsRunning("ctsetup.exe") ? true : result;
            result = CodeUtilities.ProcessIsRunning("ctcmp32.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            result = CodeUtilities.ProcessIsRunning("exprwiz.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            result = CodeUtilities.ProcessIsRunning("computersetupeditor.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            return result;
        }

        public bool IsStartupConfigurationActive()
        {
            bool result = false;
            result = IsMyProcessRunning(GetExplorerName()) ? true : result;
            result = IsMyProcessRunning("ctedit32.exe") ? true : result;
            result = IsMyProcessRunning("ctdraw32.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            return result;
        }

        public bool IsAnyStartupConfigurationActive()
        {
            bool result = false;
            result = CodeUtilities.ProcessIsRunning(GetExplorerName()) ? true : result;
            result = CodeUtilities.ProcessIsRunning("ctedit32.exe") ? true : result;
            result = CodeUtilities.ProcessIsRunning("ctdraw32.exe") ? true : result; // Quality of life: make the pane yellow as a visible indication that the project is opened is Config mode.
            return result;
        }

        public void CloseTorlerenExplorer()
        {
            // Close the torleren explorer for this product - don't worry about diag, runtime or version upgrade processes
            foreach (ScadaProduct prod in ProductManager.Instance.Products)
            {
                // Each product's last opened project, read from its own INI, gives the window
                // title to search for, so one explorer window per product can be found.
                string project = prod.GetINIString("CtEdit", "LastDatabase", "").Trim();
                IntPtr h = Win32Wrapper.FindWindow("CtOrganise", project + " - Torleren Explorer");
                if (h != System.IntPtr.Zero)
                {
                    // 0x0010 is WM_CLOSE. The window is matched by the "<last project> - Torleren
                    // Explorer" title of every known product, not only this one.
                    Win32Wrapper.PostMessage(h, 0x0010, new System.IntPtr(0), new System.IntPtr(0));
                }
            }
        }
        /// <summary>
        /// Asks the windows to close, and if any startup configuration process still runs, shows a
        /// cancellable marquee box until they exit. Returns true only when none is left, so
        /// cancelling while the tools are still open gives false.
        /// </summary>
        public bool CloseTorlerenExplorerAndWait()
        {
            CloseTorlerenExplorer();
            if(IsAnyStartupConfigurationActive())
            {
                using (FrmProgressBox pbox = new FrmProgressBox(WaitForStartupConfigurationToClose, "Closing Configuration Environment", "Waiting for configuration environment to close...", ProgressBarStyle.Marquee, 1.0))
                {
                    pbox.Cancellable = true;
                    pbox.ShowDialog();
                }
            }
            return !IsAnyStartupConfigurationActive();
        }

        /// <summary>
        /// Polls every 50 ms. A cancel from the progress box only ends the wait, and the caller
        /// then checks the processes again.
        /// </summary>
        private void WaitForStartupConfigurationToClose(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            BackgroundWorkerEx worker = (BackgroundWorkerEx)args[0];
            while (IsAnyStartupConfigurationActive())
            {
                if (worker.CancellationPending)
                    return;
                System.Threading.Thread.Sleep(50);
            }

        }

        /// <summary>
        /// Polls only this product's compiler and has no cancel path, so the dialog stays up until
        /// that process ends.
        /// </summary>
        private void WaitForCompilerToClose(object sender, DoWorkEventArgs e)
        {
            while (IsCompileActive())
            {
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Adds a trailing separator: "C:\User" and "Demo" give "C:\User\Demo\".
        /// </summary>
        public string GetNewProjectPath(string projectName)
        {
            return Path.Combine(UserPath, projectName) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Upgrade and AutomationUpgrade are written directly through the Win32 call, without
        /// SetINIString's existence check, before StartConfig. AutomationUpgrade is set back to 0
        /// once StartConfig returns, while Upgrade stays at 1. The keys are written and reset even
        /// when StartConfig stops early because closing the other tools was cancelled.
        /// </summary>
        public void UpgradeProjects()
        {
            Win32Wrapper.WritePrivateProfileString("CtEdit", "Upgrade", "1", INIPath);
            Win32Wrapper.WritePrivateProfileString("CtEdit", "AutomationUpgrade", "1", INIPath);
            StartConfig();
            Win32Wrapper.WritePrivateProfileString("CtEdit", "AutomationUpgrade", "0", INIPath);
        }

        /// <summary>
        /// Creates the watcher only once, and only if the user folder exists; it passes last-write
        /// changes to master.dbf to the given handler. Events start disabled, because a new
        /// FileSystemWatcher has EnableRaisingEvents set to false.
        /// </summary>
        public void InitMonitoringOfMasterDBF(FileSystemEventHandler OnChanged)
        {
            if (this.masterDBFWatcher == null && Directory.Exists(UserPath))
            {
                this.masterDBFWatcher = new FileSystemWatcher(UserPath);
                this.masterDBFWatcher.Filter = "master.dbf";
                this.masterDBFWatcher.NotifyFilter = NotifyFilters.LastWrite;
                this.masterDBFWatcher.Changed += OnChanged;
            }
        }

        /// <summary>
        /// Does nothing if InitMonitoringOfMasterDBF has not created a watcher.
        /// </summary>
        public void EnableMonitoringOfMasterDBF(bool bEnabled)
        {
            if (masterDBFWatcher != null)
            {
                masterDBFWatcher.EnableRaisingEvents = bEnabled;
            }
        }

        /// <summary>
        /// BackgroundWorker handler that does the reverse of MakeActive: it copies the live common
        /// files into the storage folder. With minor-version support it also copies bin to EM_BIN,
        /// the web server and client folders to EM_WEBSERVER and EM_WEBCLIENT, and for 7.2 and
        /// earlier the GAC_MSIL entries to EM_GAC_MSIL. ReReadINI and CopyAndRegisterFiles look for
        /// these same subfolder names, so all three must stay in step.
        /// </summary>
        public void CaptureCommonFiles(object sender, DoWorkEventArgs e)
        {
            CodeUtilities.FileCopy(CommonFilesLiveFolder, "", CommonFilesStorageFolder, false, true);
            if (Settings.Default.MinorVersionSupport)
            {
                CodeUtilities.FileCopy(BinPath, "", CommonFilesStorageFolder + @"\EM_BIN", true, true);
                if (Directory.Exists(InstalledWebServerPath))
                    CodeUtilities.FileCopy(InstalledWebServerPath, "", CommonFilesStorageFolder + @"\EM_WEBSERVER", false, true);
                if (Directory.Exists(InstalledWebClientPath))
                    CodeUtilities.FileCopy(InstalledWebClientPath, "", CommonFilesStorageFolder + @"\EM_WEBCLIENT", false, true);
                if (IsV720OrLower)
                {
                    CodeUtilities.FileCopy(@"c:\windows\assembly\GAC_MSIL", "Torleren.Platform.*", CommonFilesStorageFolder + @"\EM_GAC_MSIL", false, true);
                }
                try
                {
                    // The INI is saved next to itself with the version appended, e.g.
                    // "torleren.ini_7.20.1234.0". A failure to copy it is ignored.
                    File.Copy(INIPath, INIPath + "_" + Version, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills the shared map only while it is empty, so repeated DetermineBrand calls add
        /// nothing. The keys are OEM ids after oemOffset has been removed.
        /// </summary>
        private static void InitialiseOEMDictionary()
        {
            if (oemDictionary.Values.Count == 0)
            {
                oemDictionary.Add(0x0051, "TorlerenSCADA");
                oemDictionary.Add(0x0052, "TorlerenHMI");
                oemDictionary.Add(0x0053, "TorlerenFacilities");
                oemDictionary.Add(0x0060, "ABB");
                oemDictionary.Add(0x0071, "Vijeo Torleren");
                oemDictionary.Add(0x0072, "Vijeo Torleren Lite");
            }
        }

        /// <summary>
        /// Finds the brand in three stages and returns the first match. Stage one looks for an
        /// install registry entry whose default INI names the same bin folder and returns that
        /// entry's family key name. Stage two looks for an install whose InstallDir\bin is this bin
        /// folder and whose OEM value maps to a known label. Stage three uses markers in the bin
        /// path, the runtime manager's title resource or the version XML, and falls back to a fixed
        /// default. All path comparisons ignore case.
        /// </summary>
        private string DetermineBrand(string binPath)
        {
            // Look in registry to see if we can determine the brand of this installation
            RegistryKey regProducts = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Torleren\\SCADA Installs");
            if (regProducts != null)
            {
                string[] productFamilies = regProducts.GetSubKeyNames();
                foreach (string productFamily in productFamilies)
                {
                    RegistryKey regProductFamily = regProducts.OpenSubKey(productFamily);
                    if (regProductFamily != null)
                    {
                        string[] productVersions = regProductFamily.GetSubKeyNames();
                        foreach (string productVersion in productVersions)
                        {
                            RegistryKey regProductVersion = regProductFamily.OpenSubKey(productVersion);
                            if (regProductVersion != null)
                            {
                                // First pass: a registry entry whose DefaultINIPath INI has the
                                // same bin folder wins, and its family's key name is returned as the
                                // brand.
                                string defaultINIPath = (string)regProductVersion.GetValue("DefaultINIPath", null);
                                if (defaultINIPath != null && File.Exists(defaultINIPath))
                                {
                                    string searchBinPath = CodeUtilities.GetINIString("CtEdit", "Bin", "", defaultINIPath);
                                    if (searchBinPath.ToLower() == binPath.ToLower())
                                    {
                                        return (productFamily);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Look in registry to see if we can determine the brand of this installation (Continued)
            InitialiseOEMDictionary();
            regProducts = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Torleren\\Torleren HMI/SCADA");
            if (regProducts != null)
            {
                string[] productVersions = regProducts.GetSubKeyNames();
                foreach (string productVersion in productVersions)
                {
                    RegistryKey regProductVersion = regProducts.OpenSubKey(productVersion);
                    if (regProductVersion != null)
                    {
                        string installPath = (string)regProductVersion.GetValue("InstallDir", null);
                        if (installPath != null && Path.Combine(installPath, "bin").ToLower() == binPath.ToLower())
                        {
                            object oemValue = regProductVersion.GetValue("OEM", null);
                            if (oemValue != null)
                            {
                                // The registry OEM value is offset by oemOffset; e.g. a stored
                                // 54081 (0xD341) minus 54000 gives 81 (0x0051), which maps to
                                // "TorlerenSCADA". A value that is not a boxed int throws here and
                                // is not caught inside this method.
                                int oemId = (int)oemValue;
                                if (oemDictionary.ContainsKey(oemId - oemOffset))
                                {
                                    string oemLabel = oemDictionary[oemId - oemOffset];
                                    if (productVersion == "6.10" && oemLabel == "TorlerenFacilities")
                                    {
                                        oemLabel = "Nexa Monitoring";
                                    }
                                    return (oemLabel);
                                }
                            }
                        }
                    }
                }
            }

            // Cannot find in the registry, so do a heuristic search instead
            if (binPath.ToLower().Contains("vijeo"))
            {
                return ("Vijeo Torleren");
            }
            else if (binPath.ToLower().Contains("nexa"))
            {
                return ("Nexa Monitoring");
            }
            else
            {
                string rmbinpath = Path.Combine(binPath, "runtimemanager.exe");
                if (File.Exists(rmbinpath))
                {
                    string title = "";
                    ResourceManager rmResources = null;
                    Assembly rmasm = null;
                    try
                    {
                        // The assembly is loaded through CodeUtilities.LoadAssemblyCopy, and its
                        // title resource must contain " Runtime Manager". Removing that text gives
                        // the brand, so "Brand Runtime Manager" gives "Brand". Any load or lookup
                        // failure leaves title empty, and the search moves on to the version XML.
                        rmasm = CodeUtilities.LoadAssemblyCopy(rmbinpath);
                        rmResources = new ResourceManager("Torleren.TorlerenSCADA.RuntimeManager.Resources.UIResources", rmasm);
                        title = rmResources.GetString("strTitleText");
                        if (title.Contains(" Runtime Manager"))
                        {
                            title = title.Replace(" Runtime Manager", "");
                        }
                        else
                        {
                            title = "";
                        }
                    }
                    catch { }
                    finally
                    {
                        if (rmResources != null)
                        {
                            rmResources.ReleaseAllResources();
                            rmResources = null;
                        }

                        rmasm = null;
                    }
                    if (title.Length > 0)
                    {
                        return (title);
                    }
                }

                string version_xml_path = Path.Combine(binPath, "ctversion.xml");
                if(File.Exists(version_xml_path) && File.ReadAllText(version_xml_path).Contains("Facilities"))
                {
                    return "TorlerenFacilities";
                }

                return ("TorlerenSCADA");
            }
        }

        /// <summary>
        /// Builds INI placement strings from the working area of the screen showing the main form.
        /// The explorer always gets the top-left quarter. With ConfigWinPosNormal the editor takes
        /// the lower half and the drawing window the top-right quarter, with its toolbox near the
        /// right edge. Otherwise the editor takes the right half and the drawing window the
        /// lower-left quarter. Returns false, with the strings unchanged, if the right or bottom
        /// edge of the area is not positive.
        /// </summary>
        private bool CalculateConfigWindowPositions(ref string ctexplorWindow, ref string cteditWindow, ref string ctdrawMainWindow, ref string ctdrawToolWindow, ref string ctcicodeWindow)
        {
            bool result = false;
            Rectangle rect = Screen.GetWorkingArea(FrmMain.Instance);
            if (rect.Bottom > 0 && rect.Right > 0)
            {
                // Vertical midpoints use rect.Bottom / 2, not Top plus half the height. For a
                // 1920x1040 area at 0,0 the explorer string is "9,0,0,960,520". The leading fields
                // of each string are kept exactly as written.
                ctexplorWindow = string.Format("{0},{1},{2},{3},{4}", new object[] { 9, rect.Left, rect.Top, rect.Left + (rect.Width / 2), rect.Top + (rect.Bottom / 2) });
                ctcicodeWindow = string.Format("{0},{1},{2},{3},{4}", new object[] { "0,1,-1,-1,-1,-1", rect.Left, rect.Top, rect.Right, rect.Bottom });
                if (Settings.Default.ConfigWinPosNormal)
                {
                    cteditWindow = string.Format("{0},{1},{2},{3},{4}", new object[] { "0,1,-1,-1,-1,-1", rect.Left, (rect.Bottom / 2), rect.Right, rect.Bottom });
                    ctdrawMainWindow = string.Format("{0},{1},{2},{3},{4}", new object[] { "0,1,-1,-1,-1,-1", rect.Left + (rect.Width / 2), rect.Top, rect.Right, (rect.Bottom / 2) });
                    ctdrawToolWindow = string.Format("{0},{1},{2}", rect.Left + (rect.Width) - 80, rect.Top + 100, 1);
                }
                else
                {
                    cteditWindow = string.Format("{0},{1},{2},{3},{4}", new object[] { "0,1,-1,-1,-1,-1", rect.Left + (rect.Width / 2), rect.Top, rect.Left + rect.Width, rect.Bottom });
                    ctdrawMainWindow = string.Format("{0},{1},{2},{3},{4}", new object[] { "0,1,-1,-1,-1,-1", rect.Left, (rect.Bottom / 2), rect.Left + (rect.Width / 2), rect.Bottom });
                    ctdrawToolWindow = string.Format("{0},{1},{2}", rect.Left + (rect.Width / 2) - 80, (rect.Bottom / 2) + 100, 1);
                }
                result = true;
            }
            return (result);
        }

        /// <summary>
        /// Reads the name stored after a 16-byte header. It takes bytes up to the first zero byte
        /// or the end of the file (ReadByte returns -1), at most 1024, and decodes them as UTF-8.
        /// Any failure returns "", which never equals HelpFile, so ViewHelp then leaves the file in
        /// place.
        /// </summary>
        private string ExtractFTSFileName(string fullTextSearchFile)
        {
            string result = "";
            FileStream fs = null;
            try
            {
                fs = File.Open(fullTextSearchFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                // First read the FTS file name from the FTS file
                // There should be a 16 char header
                // There could even be a CAT 'version' before the .chm/.hlp file name string e.g. "@hlp services list :cat(services@list)
                // and no file name at all (very rarely)
                byte[] buffer = new byte[1024];
                int bytesRead = 0;
                int nextByte;
                fs.Seek(16, SeekOrigin.Begin);
                do
                {
                    nextByte = fs.ReadByte();
                    if (nextByte <= 0)
                        break;
                    buffer[bytesRead++] = (byte)nextByte;
                } while (bytesRead < buffer.Length);

                UTF8Encoding enc = new UTF8Encoding(true);
                result = enc.GetString(buffer, 0, bytesRead);
            }
            catch
            {
                // If all that fails, set value to nothing
                result = "";
            }

            finally
            {
                if (fs != null)
                    fs.Close();
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the three menu collections in the order shown. Each one is created once against
        /// the main form's product tool strip and cleared on every later call.
        /// </summary>
        private void UpdateDropDownItems()
        {
            UpdateHelpDropDownItems();
            UpdateReadmeDropDownItems();
            UpdateLogFileDropDownItems();
        }

        /// <summary>
        /// When the readme folder exists, the first item opens the folder itself and has a fixed
        /// Name. A separator follows only if the folder contains files, and each file gets an
        /// upper-case title without its extension.
        /// </summary>
        private void UpdateReadmeDropDownItems()
        {
            if (ReadmeDropDownItems == null)
            {
                ReadmeDropDownItems = new ToolStripItemCollection(FrmMain.Instance.ProductToolStrip, new ToolStripItem[] { });
            }
            ReadmeDropDownItems.Clear();
            if (Directory.Exists(DriverReadmePath))
            {
                string[] readmeFiles = Directory.GetFiles(DriverReadmePath, @"*.*", SearchOption.TopDirectoryOnly);
                ReadmeDropDownItems.Add(Program.GetLocalisedString("DriverReadmeFolder"), Torleren.EnvironmentManager.Properties.Resources.WindowsFolder);
                ReadmeDropDownItems[0].Name = "productDriverReadmeFolderMenuItem";
                if (readmeFiles.Length > 0)
                {
                    ReadmeDropDownItems.Add(new ToolStripSeparator());
                }
                foreach (string file in readmeFiles)
                {
                    string title = Path.GetFileNameWithoutExtension(file).ToUpper();
                    ToolStripItem tsi = ReadmeDropDownItems.Add(title, Torleren.EnvironmentManager.Properties.Resources.notepad);
                    tsi.Name = file;
                }
            }
        }

        /// <summary>
        /// Lists every top-level file in the logs folder by file name; a missing logs folder leaves
        /// the menu empty. It is public, so this list can be refreshed without a full ReReadINI.
        /// </summary>
        public void UpdateLogFileDropDownItems()
        {
            if (LogDropDownItems == null)
            {
                LogDropDownItems = new ToolStripItemCollection(FrmMain.Instance.ProductToolStrip, new ToolStripItem[] { });
            }
            LogDropDownItems.Clear();
            if (Directory.Exists(LogsPath))
            {
                string[] logFiles = Directory.GetFiles(LogsPath, @"*.*", SearchOption.TopDirectoryOnly);
                foreach (string file in logFiles)
                {
                    string title = Path.GetFileName(file);
                    ToolStripItem tsi = LogDropDownItems.Add(title);
                    tsi.Name = file;
                }
            }
        }

        /// <summary>
        /// The first item is the fixed product help entry. Further .chm and .hlp files in bin are
        /// listed, except the one HelpFile already points to, and every .htm and .doc file is
        /// listed. A search pattern with a three-letter extension also matches longer extensions,
        /// so .html and .docx files appear too.
        /// </summary>
        private void UpdateHelpDropDownItems()
        {
            if (HelpDropDownItems == null)
            {
                HelpDropDownItems = new ToolStripItemCollection(FrmMain.Instance.ProductToolStrip, new ToolStripItem[] { });
            }
            HelpDropDownItems.Clear();
            string[] chmFiles = Directory.GetFiles(this.BinPath, @"*.chm", SearchOption.TopDirectoryOnly);
            string[] hlpFiles = Directory.GetFiles(this.BinPath, @"*.hlp", SearchOption.TopDirectoryOnly);
            string[] htmFiles = Directory.GetFiles(this.BinPath, @"*.htm", SearchOption.TopDirectoryOnly);
            string[] docFiles = Directory.GetFiles(this.BinPath, @"*.doc", SearchOption.TopDirectoryOnly);

            HelpDropDownItems.Add(Program.GetLocalisedString("ProductHelp"), Torleren.EnvironmentManager.Properties.Resources.help);
            HelpDropDownItems[0].Name = "productHelpMenuItem";
            if (chmFiles.Length > 0 || hlpFiles.Length > 0 || htmFiles.Length > 0 || docFiles.Length > 0)
            {
                HelpDropDownItems.Add(new ToolStripSeparator());
                Bitmap helpChmIcon = Torleren.EnvironmentManager.Properties.Resources.helpChm.ToBitmap();
                Bitmap helpHlpIcon = Torleren.EnvironmentManager.Properties.Resources.helpHlp.ToBitmap();
                Bitmap helpHtmIcon = Torleren.EnvironmentManager.Properties.Resources.helpHtm.ToBitmap();
                Bitmap helpDocIcon = Torleren.EnvironmentManager.Properties.Resources.helpDoc.ToBitmap();

                foreach (string file in chmFiles)
                {
                    if (string.Compare(file, HelpFile, true) != 0)
                    {
                        ToolStripItem tsi = HelpDropDownItems.Add(Path.GetFileNameWithoutExtension(file), helpChmIcon);
                        tsi.Name = file;
                    }
                }
                foreach (string file in hlpFiles)
                {
                    if (string.Compare(file, HelpFile, true) != 0)
                    {
                        ToolStripItem tsi = HelpDropDownItems.Add(Path.GetFileNameWithoutExtension(file), helpHlpIcon);
                        tsi.Name = file;
                    }
                }
                foreach (string file in htmFiles)
                {
                    ToolStripItem tsi = HelpDropDownItems.Add(Path.GetFileNameWithoutExtension(file), helpHtmIcon);
                    tsi.Name = file;
                }
                foreach (string file in docFiles)
                {
                    ToolStripItem tsi = HelpDropDownItems.Add(Path.GetFileNameWithoutExtension(file), helpDocIcon);
                    tsi.Name = file;
                }
            }
        }

        /// <summary>
        /// Copies one folder level from source to destination and recurses into subfolders when
        /// asked. With commonFlag the destination is a live common-files folder: its binaries are
        /// unregistered (if enabled), its contents are deleted, the new files are copied and every
        /// .exe, .dll and .ocx is registered. Without commonFlag the files are only copied over.
        /// Returns true if an EM_* subfolder was restored at this level, and also returns true on
        /// cancel.
        /// </summary>
        private bool CopyAndRegisterFiles(string sourceFolder, string destinationFolder, BackgroundWorkerEx worker, DoWorkEventArgs e, 
            bool commonFlag, bool recursive)
        {
            bool copiedBinFiles = false;
            DirectoryInfo sourceDir = new DirectoryInfo(sourceFolder);
            FileInfo[] files = sourceDir.GetFiles();

            // If the destination folder does not exist then make it
            if (!Directory.Exists(destinationFolder))
            {
                Directory.CreateDirectory(destinationFolder);
            }

            // Unregister all OCX / DLL files in the live folder (as we don't necessarily know what items we are replacing by just
            // examining the contents of the storage folder
            if (Settings.Default.UnregisterDLLs)
            {
                if (commonFlag)
                {
                    worker.PushMessage("Unregistering DLLs... ");
                    DirectoryInfo liveDir = new DirectoryInfo(destinationFolder);
                    FileInfo[] liveFiles = liveDir.GetFiles();
                    // Every top-level live file counts as one progress step, binary or not, which
                    // matches the unregister count added in MakeActive.
                    for (int i = 0; i < liveFiles.Length; i++)
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return true;
                        }
                        bool showProgress = Settings.Default.ShowDetailedProgress;
                        if (showProgress)
                        {
                            worker.PushMessage(liveFiles[i].Name);
                        }

                        string fileName = liveFiles[i].Name.ToLowerInvariant();
                        if (fileName.EndsWith(".exe") || fileName.EndsWith(".dll") || fileName.EndsWith(".ocx"))
                        {
                            // COM servers named in outOfProcComServers are handled as
                            // out-of-process executables; every other .exe/.dll/.ocx is treated as
                            // in-process. The name is lowercased first, as are the list entries.
                            bool inProcess = !outOfProcComServers.Contains(fileName);
                            CodeUtilities.UnRegisterFile(liveFiles[i].FullName, inProcess);
                        }

                        worker.StepCompleted();
                        if (showProgress)
                        {
                            worker.PopMessage();
                        }
                    }
                    worker.PopMessage();
                }
            }

            if (commonFlag)
            {
                // The live common-files folder is emptied, once its files are unregistered, before
                // the stored set is copied in, so files that exist only in the old live set do not
                // survive the swap.
                CodeUtilities.DirDelete(destinationFolder, false);
            }

            worker.PushMessage(commonFlag ? "Copying program files... " : "Copying other files...");

            for (int i = 0; i < files.Length; i++)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return true;
                }
                bool showProgress = Settings.Default.ShowDetailedProgress;
                if (showProgress)
                {
                    worker.PushMessage(files[i].Name);
                }

                string filePath = Path.Combine(destinationFolder, files[i].Name);
                Debug.WriteLine(string.Format("Copying file : {0}, v{1}", files[i].FullName, CodeUtilities.GetFileVersionString(files[i].FullName)));
                Debug.WriteLine(string.Format("          to : {0}", filePath));
                // File.Copy with overwrite fails on a read-only destination, so the attribute is
                // reset first.
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }
                File.Copy(files[i].FullName, filePath, true);

                worker.StepCompleted();
                if (showProgress)
                {
                    worker.PopMessage();
                }
            }
            worker.PopMessage();

            if (commonFlag)
            {
                worker.PushMessage("Registering DLLs... ");
                DirectoryInfo destDir = new DirectoryInfo(destinationFolder);
                FileInfo[] destFiles = destDir.GetFiles();

                for (int i = 0; i < destFiles.Length; i++)
                {
                    try
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return true;
                        }
                        bool showProgress = Settings.Default.ShowDetailedProgress;
                        if (showProgress)
                        {
                            worker.PushMessage(destFiles[i].Name);
                        }

                        string fileName = destFiles[i].Name.ToLowerInvariant();
                        if (fileName.EndsWith(".exe") || fileName.EndsWith(".dll") || fileName.EndsWith(".ocx"))
                        {
                            bool inProcess = !outOfProcComServers.Contains(destFiles[i].Name.ToLowerInvariant());
                            string newFilePath = Path.Combine(destinationFolder, destFiles[i].Name);
                            CodeUtilities.RegisterFile(newFilePath, inProcess);
                        }

                        worker.StepCompleted();
                        if (showProgress)
                        {
                            worker.PopMessage();
                        }
                    }
                    catch (Exception e1)
                    {
                        // A registration failure is reported for that file and the loop moves on
                        // to the next file; no StepCompleted is counted for the failed one.
                        UserInterface.ShowMessage("Register", string.Format("Issue with {0}, message {1}", destFiles[i], e1.Message), MessageBoxIcon.Error);
                    }
                }
                worker.PopMessage();
            }

            if (recursive)
            {
                DirectoryInfo[] subDirs = sourceDir.GetDirectories();
                foreach (DirectoryInfo dirInfo in subDirs)
                {
                    string sourceFolderLevel2 = Path.Combine(sourceFolder, dirInfo.Name);
                    string destinationFolderLevel2 = Path.Combine(destinationFolder, dirInfo.Name);

                    // The EM_* names are matched case-sensitively. These subfolders go to bin, the
                    // web folders and the GAC folder only when minor-version support is on, and
                    // are skipped when it is off. After 7.2, EM_GAC_MSIL falls through to the
                    // ordinary branch.
                    if (dirInfo.Name.Equals("EM_BIN"))
                    {
                        if (Settings.Default.MinorVersionSupport)
                        {
                            Debug.WriteLine(string.Format("Restore: Restoring BIN Binaries"));
                            CopyAndRegisterFiles(sourceFolderLevel2, BinPath, worker, e, false, true);
                            copiedBinFiles = true;
                        }
                    }
                    else if (dirInfo.Name.Equals("EM_WEBSERVER"))
                    {
                        if (Settings.Default.MinorVersionSupport)
                        {
                            Debug.WriteLine(string.Format("Restore: Restoring WEB CAB"));
                            // The web folders are emptied before the copy so they end up holding
                            // only the stored set. The bin folder is overwritten but not emptied.
                            CodeUtilities.DirDelete(InstalledWebServerPath, false);
                            CopyAndRegisterFiles(sourceFolderLevel2, InstalledWebServerPath, worker, e, false, false);
                            copiedBinFiles = true;
                        }
                    }
                    else if (dirInfo.Name.Equals("EM_WEBCLIENT"))
                    {
                        if (Settings.Default.MinorVersionSupport)
                        {
                            Debug.WriteLine(string.Format("Restore: Restoring WEB files"));
                            CodeUtilities.DirDelete(InstalledWebClientPath, false);
                            CopyAndRegisterFiles(sourceFolderLevel2, InstalledWebClientPath, worker, e, false, true);
                            copiedBinFiles = true;
                        }
                    }
                    else if (dirInfo.Name.Equals("EM_GAC_MSIL") && IsV720OrLower)
                    {
                        if (Settings.Default.MinorVersionSupport)
                        {
                            Debug.WriteLine(string.Format("Restore: Restoring GAC files"));
                            CopyAndRegisterFiles(sourceFolderLevel2, @"c:\windows\assembly\GAC_MSIL", worker, e, false, true);
                            copiedBinFiles = true;
                        }
                    }
                    else
                    {
                        // Ordinary subfolders keep commonFlag, so each level of the live
                        // common-files tree is unregistered, emptied, copied and registered in
                        // turn. copiedBinFiles from deeper levels is not passed back up.
                        CopyAndRegisterFiles(sourceFolderLevel2, destinationFolderLevel2, worker, e, commonFlag, true);
                    }
                }
            }
            return copiedBinFiles;
        }
        /// <summary>
        /// Gets the version label from a storage folder name and expects the form "d.dd label (".
        /// "7.20_Lab_(7.20.1234.0)" becomes "7.20 Lab (7.20.1234.0)". The label starts four
        /// characters after the first dot (index 5) and ends one character before "(" (index 9),
        /// giving "Lab". Without a label the length is -1, and "" is returned.
        /// </summary>
        public static string GetProductLabelFromSetFolderName(string folderName)
        {
            string result = "";
            string name = GetProductNameFromSetFolderName(folderName);
            int start = name.IndexOf('.') + 4;
            int length = name.IndexOf('(') - start - 1;
            if(length > 0)
            {
                result = name.Substring(start, length);
            }
            return (result);
        }
        public static string ShortenVersion(string version)
        {
            return version.Substring(0, 4);
        }
    }
    #endregion
}
