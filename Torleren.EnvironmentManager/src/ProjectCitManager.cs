/*
 * Reads and writes the fields of a project.cit file, which is a COM structured storage whose root
 * holds one named stream per field. The constructor validates the path. OpenStreams then opens the
 * root storage and every stream for exclusive read/write, and ReadFields decodes each stream into
 * a cached field. The streams stay open, so the file is locked until Close releases them.
 * WriteFields seeks each stream back to its start and writes the cached values in the same order;
 * text fields are UTF-8, while resolution, title flag and background are binary integers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Management;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// An instance holds COM references from construction until Close, and nothing else releases
    /// them, so callers must call Close when finished, including after WriteFields.
    /// </summary>
    public class ProjectCitManager
    {
        /// <summary>
        /// Binary fields: ReadFields takes each one from the first four bytes of its stream, and
        /// WriteFields writes res and background back as four bytes each.
        /// </summary>
        private int res;
        private bool showTitle;
        private int background;
        /// <summary>
        /// Root storage of the open file and one stream per field, each named after the stream it
        /// opens in OpenStreams. They stay open from the constructor until Close, which is what
        /// lets WriteFields write without reopening the file.
        /// </summary>
        private IStorage rootStorage;
        private System.Runtime.InteropServices.ComTypes.IStream nameStream;
        private System.Runtime.InteropServices.ComTypes.IStream compStateStream;
        private System.Runtime.InteropServices.ComTypes.IStream descStream;
        private System.Runtime.InteropServices.ComTypes.IStream majorRevStream;
        private System.Runtime.InteropServices.ComTypes.IStream minorRevStream;
        private System.Runtime.InteropServices.ComTypes.IStream dateStream;
        private System.Runtime.InteropServices.ComTypes.IStream timeStream;
        private System.Runtime.InteropServices.ComTypes.IStream versionStream;
        private System.Runtime.InteropServices.ComTypes.IStream styleStream;
        private System.Runtime.InteropServices.ComTypes.IStream resStream;
        private System.Runtime.InteropServices.ComTypes.IStream showTitleStream;
        private System.Runtime.InteropServices.ComTypes.IStream backgroundStream;
        private System.Runtime.InteropServices.ComTypes.IStream privilegeStream;
        private System.Runtime.InteropServices.ComTypes.IStream projectOIDStream;

        /// <summary>
        /// Cached text values, empty until ReadFields fills them; only Name can be changed from
        /// outside, through its setter.
        /// </summary>
        private string name = string.Empty;
        private string compState = string.Empty;
        private string desc = string.Empty;
        private string majorRev = string.Empty;
        private string minorRev = string.Empty;
        private string date = string.Empty;
        private string time = string.Empty;
        private string version = string.Empty;
        private string style = string.Empty;
        private string privilege = string.Empty;
        private string projectOID = string.Empty;
        /// <summary>
        /// Path as given to the constructor, passed unchanged to StgOpenStorage.
        /// </summary>
        private string projectCitFile = "";

        /// <summary>
        /// Opens an existing structured storage file by path; it returns the HRESULT as an int
        /// instead of throwing, and the opened root comes back through the out parameter.
        /// </summary>
        [DllImport("Ole32.dll")]
        private static extern int StgOpenStorage(
            [MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
            IStorage pstgPriority,
            STGM grfMode,
            IntPtr snbExclude,
            int reserved,
            [MarshalAs(UnmanagedType.Interface)] out IStorage storage);

        /// <summary>
        /// Storage access flags. STGM_READ, STGM_FAILIFTHERE and STGM_DIRECT are all zero, so they
        /// add no bit: STGM_READWRITE | STGM_SHARE_EXCLUSIVE, as used below, is 0x2 | 0x10 = 0x12,
        /// which also means direct rather than transacted mode.
        /// </summary>
        [Flags]
        enum STGM
        {
            STGM_READ = 0x00000000,
            STGM_WRITE = 0x00000001,
            STGM_READWRITE = 0x00000002,
            STGM_SHARE_DENY_NONE = 0x00000040,
            STGM_SHARE_DENY_READ = 0x00000030,
            STGM_SHARE_DENY_WRITE = 0x00000020,
            STGM_SHARE_EXCLUSIVE = 0x00000010,
            STGM_PRIORITY = 0x00040000,
            STGM_CREATE = 0x00001000,
            STGM_CONVERT = 0x00020000,
            STGM_FAILIFTHERE = 0x00000000,
            STGM_DIRECT = 0x00000000,
            STGM_TRANSACTED = 0x00010000,
            STGM_NOSCRATCH = 0x00100000,
            STGM_NOSNAPSHOT = 0x00200000,
            STGM_SIMPLE = 0x08000000,
            STGM_DIRECT_SWMR = 0x00400000,
            STGM_DELETEONRELEASE = 0x04000000,
        }

        /// <summary>
        /// Commit options, marshalled to IStorage.Commit as a 32-bit value.
        /// </summary>
        [Flags]
        enum STGC
        {
            STGC_DEFAULT = 0,
            STGC_OVERWRITE = 1,
            STGC_ONLYIFCURRENT = 2,
            STGC_DANGEROUSLYCOMMITMERELYTODISKCACHE = 4,
            STGC_CONSOLIDATE = 8
        }

        [Flags]
        enum STGMOVE
        {
            STGMOVE_MOVE = 0,
            STGMOVE_COPY = 1,
        }

        [Flags]
        enum STATFLAG
        {
            STATFLAG_DEFAULT = 0,
            STATFLAG_NONAME = 1,
        }

        /// <summary>
        /// Methods are declared in the order of the COM IStorage vtable, which is how interop binds
        /// them, so reordering or removing one would call the wrong slot. Each is PreserveSig, so a
        /// failure comes back as the int HRESULT instead of an exception.
        /// </summary>
        [ComImport,
        // This GUID matches the Platform SDK definition.
        Guid("0000000b-0000-0000-C000-000000000046"),
        // Interfaces for COM-visible classes must be IUnknown-based.
        InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown),

        ]
        private interface IStorage
        {
            [PreserveSig]
            int CreateStream(
            [In, MarshalAs(UnmanagedType.LPWStr)] string wcsName,
            [In, MarshalAs(UnmanagedType.U4)]STGM grfMode,
            [In, MarshalAs(UnmanagedType.U4)]uint reserved1,
            [In, MarshalAs(UnmanagedType.U4)]uint reserved2,
            [MarshalAs(UnmanagedType.Interface)] out System.Runtime.InteropServices.ComTypes.IStream ppstg);

            /// <summary>
            /// The IStorage method this class calls: reserved1 must be IntPtr.Zero and reserved2
            /// zero, and the opened stream comes back through ppstg.
            /// </summary>
            [PreserveSig]
            int OpenStream(
                   [In, MarshalAs(UnmanagedType.LPWStr)] string wcsName,
                   [In] IntPtr reserved1,
                   [In, MarshalAs(UnmanagedType.U4)] STGM grfMode,
                   [In] uint reserved2,
                   [MarshalAs(UnmanagedType.Interface)] out System.Runtime.InteropServices.ComTypes.IStream ppstg);

            [PreserveSig]
            int CreateStorage(
                   [MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
                   [In, MarshalAs(UnmanagedType.U4)] STGM grfMode,
                   [In, MarshalAs(UnmanagedType.U4)] uint reserved1,
                   [In, MarshalAs(UnmanagedType.U4)] uint reserved2,
                   [MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);

            [PreserveSig]
            int OpenStorage(
                [In, MarshalAs(UnmanagedType.LPWStr)] string wcsName,
                [In] IntPtr stgPriority,
                [In, MarshalAs(UnmanagedType.U4)] STGM grfMode,
                [In] IntPtr snbExclude,
                [In] uint reserved,
                [MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);

            [PreserveSig]
            int CopyTo(
                [In, MarshalAs(UnmanagedType.U4)] int ciidExclude,
                [In, MarshalAs(UnmanagedType.LPArray,
                  SizeParamIndex = 0)] Guid[] rgiidExclude,
                [In] IntPtr snbExclude,
                [In, MarshalAs(UnmanagedType.Interface)]
                    IStorage pstgDest);

            [PreserveSig]
            int MoveElementTo(
                [In, MarshalAs(UnmanagedType.LPWStr)] string wcsName,
                [In, MarshalAs(UnmanagedType.Interface)] IStorage stgDest,
                [In, MarshalAs(UnmanagedType.LPWStr)] string wcsNewName,
                [In, MarshalAs(UnmanagedType.U4)] STGMOVE grfFlags);

            [PreserveSig]
            int Commit(
                [In, MarshalAs(UnmanagedType.U4)] STGC grfCommitFlags);

            [PreserveSig]
            int Revert();

            [PreserveSig]
            int EnumElements(
                [In, MarshalAs(UnmanagedType.U4)] uint reserved1,
                [In] IntPtr reserved2,
                [In, MarshalAs(UnmanagedType.U4)] uint reserved3,
                [MarshalAs(UnmanagedType.Interface)] out IEnumSTATSTG ppenum);

            [PreserveSig]
            int DestroyElement(
                [In, MarshalAs(UnmanagedType.LPWStr)] string wcsName);

            [PreserveSig]
            int RenameElement(
                [In, MarshalAs(UnmanagedType.LPWStr)] string wcsOldName,
                [In, MarshalAs(UnmanagedType.LPWStr)] string wcsNewName);

            [PreserveSig]
            int SetElementTimes(
                [In, MarshalAs(UnmanagedType.LPWStr)] string wcsName,
                [In] ref System.Runtime.InteropServices.ComTypes.FILETIME ctime,
                [In] ref System.Runtime.InteropServices.ComTypes.FILETIME atime,
                [In] ref System.Runtime.InteropServices.ComTypes.FILETIME mtime);
            [PreserveSig]
            int SetClass(
                [In] ref Guid clsid);

            [PreserveSig]
            int SetStateBits(
                [In, MarshalAs(UnmanagedType.U4)] uint grfStateBits,
                [In, MarshalAs(UnmanagedType.U4)] uint grfMask);

            [PreserveSig]
            int Stat(
              [In] ref System.Runtime.InteropServices.ComTypes.STATSTG statstg,
              [In, MarshalAs(UnmanagedType.U4)] STATFLAG grfStatFlag);
        }

        //Forward definition for ienumstat
        [ComImport,
Guid("0000000d-0000-0000-C000-000000000046"),
InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IEnumSTATSTG
        {
            // The user needs to allocate an STATSTG array whose size is celt.
            [PreserveSig]
            int Next(
[In, MarshalAs(UnmanagedType.U4)] uint celt,
[Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
    System.Runtime.InteropServices.ComTypes.STATSTG[] rgelt,
[Out] out uint pceltFetched);

            [PreserveSig]
            int Skip(
[In, MarshalAs(UnmanagedType.U4)] uint celt);

            [PreserveSig]
            int Reset();

            [PreserveSig]
            int Clone(
[Out, MarshalAs(UnmanagedType.Interface)]
    out IEnumSTATSTG ppenum);
        }

        /// <summary>
        /// Checks run in order: null gives ArgumentNullException, an empty string
        /// ArgumentException, and a path with no file FileNotFoundException. Only after these is
        /// the storage opened and read, and failures there reach the caller as the
        /// InvalidDataException that OpenStreams or ReadFields raise.
        /// </summary>
        public ProjectCitManager(string projectCitFile)
        {
            if (projectCitFile == null)
            {
                throw new ArgumentNullException("projectCitFile");
            }
            if (projectCitFile == string.Empty)
            {
                throw new ArgumentException("A project.cit file must be specified", "projectCitFile");
            }
            if (!File.Exists(projectCitFile))
            {
                throw new FileNotFoundException("The project.cit file could not be found", projectCitFile);
            }

            this.projectCitFile = projectCitFile;
            try
            {
                OpenStreams();
                ReadFields();
            }
            catch
            {
                // What was opened is released, as no caller gets an instance to close.
                Close();
                // A bare throw keeps the original exception and stack trace after Close has run.
                throw;
            }
        }

        /// <summary>
        /// The only writable property, so WriteFields picks up a new name from here, while every
        /// other field is written back as last read.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string CompilationState { get { return compState; } }
        public string Description { get { return desc; } }
        public string MajorRevision { get { return majorRev; } }
        public string MinorRevision { get { return minorRev; } }
        public string Date { get { return date; } }
        public string Time { get { return time; } }
        public string Version { get { return version; } }
        public string Style { get { return style; } }
        /// <summary>
        /// Resolution and Background are the raw integers from their streams, with no range check.
        /// </summary>
        public int Resolution { get { return res; } }
        public bool ShowTitle { get { return showTitle; } }
        public int Background { get { return background; } }
        public string Privilege { get { return privilege; } }
        public string ProjectID { get { return projectOID; } }

        /// <summary>
        /// Opens the root storage and then each named stream, all exclusive read/write, and wraps
        /// any exception in InvalidDataException. The HRESULTs from StgOpenStorage and OpenStream
        /// are not checked, so a failed open shows up as a null field: a null rootStorage makes the
        /// first OpenStream call throw, and a missing stream leaves only its own field null.
        /// </summary>
        private void OpenStreams()
        {
            try
            {
                // Open root storage
                StgOpenStorage(this.projectCitFile,
                               null,
                               STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE,
                               System.IntPtr.Zero,
                               0,
                               out this.rootStorage);
                // Open content streams
                this.rootStorage.OpenStream("Name", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.nameStream);
                this.rootStorage.OpenStream("CompState", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.compStateStream);
                this.rootStorage.OpenStream("Desc", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.descStream);
                this.rootStorage.OpenStream("MajorRev", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.majorRevStream);
                this.rootStorage.OpenStream("MinorRev", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.minorRevStream);
                this.rootStorage.OpenStream("Date", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.dateStream);
                this.rootStorage.OpenStream("Time", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.timeStream);
                this.rootStorage.OpenStream("Version", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.versionStream);
                this.rootStorage.OpenStream("Style", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.styleStream);
                this.rootStorage.OpenStream("Res", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.resStream);
                this.rootStorage.OpenStream("ShowTitle", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.showTitleStream);
                this.rootStorage.OpenStream("Background", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.backgroundStream);
                this.rootStorage.OpenStream("Privilege", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.privilegeStream);
                this.rootStorage.OpenStream("ProjectOID", System.IntPtr.Zero, STGM.STGM_READWRITE | STGM.STGM_SHARE_EXCLUSIVE, 0, out this.projectOIDStream);
            }
            catch (System.Exception e)
            {
                throw new InvalidDataException("An error occurred opening the project.cit file", e);
            }
        }

        /// <summary>
        /// Reads each stream once from its current position, which is the start because the streams
        /// were just opened, into one shared 1000-byte buffer. The byte count arrives through len,
        /// a pointer to the local read, so each string is decoded from exactly the bytes that call
        /// returned; a field longer than 1000 bytes is cut at 1000.
        /// </summary>
        private unsafe void ReadFields()
        {
            byte[] data = new byte[1000];
            int read = 0;
            // Taking the address of a local needs the unsafe context; the local lives on the
            // stack, so the pointer stays valid for the whole method.
            IntPtr len = new IntPtr(&read);
            UTF8Encoding decoder = new UTF8Encoding();

            try
            {
                this.nameStream.Read(data, data.Length, len);
                this.name = decoder.GetString(data, 0, read);

                this.compStateStream.Read(data, data.Length, len);
                this.compState = decoder.GetString(data, 0, read);

                this.descStream.Read(data, data.Length, len);
                this.desc = decoder.GetString(data, 0, read);

                this.majorRevStream.Read(data, data.Length, len);
                this.majorRev = decoder.GetString(data, 0, read);
                // Revisions are limited to four characters: a stored "12345" becomes "1234", while
                // "12" is kept as is.
                if (this.majorRev.Length > 4)
                    this.majorRev = this.majorRev.Substring(0, 4);
                this.minorRevStream.Read(data, data.Length, len);
                this.minorRev = decoder.GetString(data, 0, read);
                if (this.minorRev.Length > 4)
                    this.minorRev = this.minorRev.Substring(0, 4);

                this.dateStream.Read(data, data.Length, len);
                this.date = decoder.GetString(data, 0, read);

                this.timeStream.Read(data, data.Length, len);
                this.time = decoder.GetString(data, 0, read);

 
                this.versionStream.Read(data, data.Length, len);
                this.version = decoder.GetString(data, 0, read);

                this.styleStream.Read(data, data.Length, len);
                this.style = decoder.GetString(data, 0, read);

                this.resStream.Read(data, data.Length, len);
                // Binary fields ignore the read count and take the first four bytes of the buffer
                // as an int in the machine's byte order.
                this.res = BitConverter.ToInt32(data, 0);
             

                this.showTitleStream.Read(data, data.Length, len);
                // Any nonzero value counts as true; 0 is false.
                this.showTitle = BitConverter.ToInt32(data, 0) != 0;

                this.backgroundStream.Read(data, data.Length, len);
                this.background = BitConverter.ToInt32(data, 0);
  
                this.privilegeStream.Read(data, data.Length, len);
                this.privilege = decoder.GetString(data, 0, read);

                // ProjectOID is the only stream checked for null, and when OpenStreams got no such
                // stream the ID reads as empty. A null in any other stream field ends in
                // NullReferenceException, which the catch below wraps.
                if(this.projectOIDStream != null)
                {
                    this.projectOIDStream.Read(data, data.Length, len);
                    this.projectOID = decoder.GetString(data, 0, read);
                }
                else
                    this.projectOID = string.Empty;
            }
            catch (ThreadAbortException)
            {
                // Thread aborts pass through unchanged instead of being reported as data errors.
                throw;
            }
            catch (System.Exception e)
            {
                // Every other failure becomes InvalidDataException, with the cause kept as the
                // inner exception.
                throw new InvalidDataException("An error occurred trying to parse the project.cit file", e);
            }
        }

        /// <summary>
        /// Writes every cached field back to the start of its stream in the same order as
        /// ReadFields. The written and position locals only receive the byte counts and seek
        /// positions reported by the calls; position is a long, as Seek reports a 64-bit position.
        /// </summary>
        public unsafe void WriteFields()
        {
            // This buffer is replaced by each GetBytes result, so its size sets no limit on what
            // is written.
            byte[] data = new byte[1000];
            int written = 0;
            long position = 0;
            IntPtr writtenPtr = new IntPtr(&written);
            IntPtr positionPtr = new IntPtr(&position);
            UTF8Encoding encoding = new UTF8Encoding();

            // No Commit follows the writes: the storage was opened without STGM_TRANSACTED, so it
            // is in direct mode and each Write goes to the file as it is made.
            try
            {
                // Text goes back as UTF-8, matching the decoder in ReadFields; a null Name, which
                // the setter accepts, throws here and is reported as InvalidDataException.
                data = encoding.GetBytes(this.Name.ToCharArray());
                // Seeks to offset 0 from the start of the stream before writing, and cuts the
                // stream to the new length, so a shorter name keeps no old bytes past its end.
                this.nameStream.Seek(0, 0, positionPtr);
                this.nameStream.Write(data, data.Length, writtenPtr);
                this.nameStream.SetSize(data.Length);

                data = encoding.GetBytes(this.CompilationState.ToCharArray());
                this.compStateStream.Seek(0, 0, positionPtr);
                this.compStateStream.Write(data, data.Length, writtenPtr);

                data = encoding.GetBytes(this.Description.ToCharArray());
                this.descStream.Seek(0, 0, positionPtr);
                this.descStream.Write(data, data.Length, writtenPtr);

                data = encoding.GetBytes(this.MajorRevision.ToCharArray());
                this.majorRevStream.Seek(0, 0, positionPtr);
                this.majorRevStream.Write(data, data.Length, writtenPtr);
                
                data = encoding.GetBytes(this.MinorRevision.ToCharArray());
                this.minorRevStream.Seek(0, 0, positionPtr);
                this.minorRevStream.Write(data, data.Length, writtenPtr);

                data = encoding.GetBytes(this.Date.ToCharArray());
                this.dateStream.Seek(0, 0, positionPtr);
                this.dateStream.Write(data, data.Length, writtenPtr);

                data = encoding.GetBytes(this.Time.ToCharArray());
                this.timeStream.Seek(0, 0, positionPtr);
                this.timeStream.Write(data, data.Length, writtenPtr);


                data = encoding.GetBytes(this.Version.ToCharArray());
                this.versionStream.Seek(0, 0, positionPtr);
                this.versionStream.Write(data, data.Length, writtenPtr);

                data = encoding.GetBytes(this.Style.ToCharArray());
                this.styleStream.Seek(0, 0, positionPtr);
                this.styleStream.Write(data, data.Length, writtenPtr);

                // Resolution and Background are written as the four bytes of
                // BitConverter.GetBytes(int), the layout ReadFields reads back.
                data = BitConverter.GetBytes(this.Resolution);
                this.resStream.Seek(0, 0, positionPtr);
                this.resStream.Write(data, data.Length, writtenPtr);

                // BitConverter.GetBytes(bool) yields a single byte, 1 for true and 0 for false,
                // written at offset 0.
                data = BitConverter.GetBytes(this.ShowTitle);
                this.showTitleStream.Seek(0, 0, positionPtr);
                this.showTitleStream.Write(data, data.Length, writtenPtr);

                data = BitConverter.GetBytes(this.Background);
                this.backgroundStream.Seek(0, 0, positionPtr);
                this.backgroundStream.Write(data, data.Length, writtenPtr);

                data = encoding.GetBytes(this.Privilege.ToCharArray());
                this.privilegeStream.Seek(0, 0, positionPtr);
                this.privilegeStream.Write(data, data.Length, writtenPtr);

                // Matches the null check in ReadFields, so a file opened without a ProjectOID
                // stream is written without one.
                if (this.projectOIDStream != null)
                {
                    data = encoding.GetBytes(this.ProjectID.ToCharArray());
                    this.projectOIDStream.Seek(0, 0, positionPtr);
                    this.projectOIDStream.Write(data, data.Length, writtenPtr);
                }
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                // Same wrapping as in ReadFields, with a message naming the write.
                throw new InvalidDataException("An error occurred trying to write the project.cit file", e);
            }
        }

        /// <summary>
        /// Releases the streams and the storage, so the file can be opened again at once.
        /// </summary>
        public void Close()
        {
            // Streams are listed before rootStorage, so each child is released before the storage
            // that holds it. A field left null by a failed open is skipped, which is what lets the
            // constructor call Close after a partial open.
            foreach (object opened in new object[] { nameStream, compStateStream, descStream, majorRevStream, minorRevStream,
                                                     dateStream, timeStream, versionStream, styleStream, resStream, showTitleStream,
                                                     backgroundStream, privilegeStream, projectOIDStream, rootStorage })
            {
                if (opened != null)
                    Marshal.ReleaseComObject(opened);
            }
        }
    }
}
