#pragma warning disable CS1591


namespace GraphicsBuilder
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime requests from the COM object when a reference is
    /// cast to this interface; if the object does not support it, the cast throws
    /// InvalidCastException. With no InterfaceType attribute, a ComImport interface is treated as
    /// dual. Early-bound managed calls go through vtable slots in declaration order, while
    /// late-bound callers reach members through IDispatch by their DispId numbers. Inserting,
    /// removing or reordering members therefore shifts the slot of every member after the change
    /// and sends calls to the wrong server function.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6E6B1CF1-73D9-40FA-BF54-DA82E3B6E01B")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IGraphicsBuilder2 : IGraphicsBuilder
    {
        
        /// <summary>
        /// The getter and setter both carry 1610743808, and the next member, PageNew, is
        /// 1610743810, two numbers higher; each read-write property below leaves the same
        /// two-number step before the following member. By default the bool crosses as a COM
        /// VARIANT_BOOL, so the server sees true as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool Visible
        {
            // Each read is a call into the COM object rather than a field read, so a loop that
            // tests Visible repeatedly pays for a cross-boundary call on every pass.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // [In] makes the value flow to the server and nothing flow back; to learn what the
            // server actually applied, read Visible again after assigning it.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Three BSTR names come first, then a 16-bit resolution and two flags. COM matches
        /// arguments by position, so swapping bstrStyle and bstrTemplate still compiles but asks
        /// the server for something else. Each string is copied into a BSTR for the call and freed
        /// afterwards, and null is sent as a null BSTR rather than an empty one. The call returns
        /// nothing, so the caller gets no handle to the new page and works on it through later
        /// members that act on the object's current state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageNew([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrTemplate, [System.Runtime.InteropServices.InAttribute()] short nResolution, [System.Runtime.InteropServices.InAttribute()] bool bTitlebar, [System.Runtime.InteropServices.InAttribute()] bool bLinked);
        
        /// <summary>
        /// Unlike PageNew, it passes no project, style or template, only a 16-bit type code whose
        /// values are defined by the server and not by this interface; any number from -32768 to
        /// 32767 can be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageNewEx([System.Runtime.InteropServices.InAttribute()] short nPageType);
        
        /// <summary>
        /// Has the same six parameters in the same order as PageNew, so calling the wrong one of
        /// the two compiles silently. The server tells them apart by vtable slot, and late-bound
        /// callers by DispId 1610743812 against 1610743810.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageNewTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrTemplate, [System.Runtime.InteropServices.InAttribute()] short nResolution, [System.Runtime.InteropServices.InAttribute()] bool bTitlebar, [System.Runtime.InteropServices.InAttribute()] bool bLinked);
        
        /// <summary>
        /// Addresses the page by project and file name and returns nothing. A caller that needs to
        /// see what was opened reads it back through members such as PageName or PageTitle, which
        /// take no page argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageOpen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// Names the item by project, library and element plus a 16-bit type code. This three-name
        /// addressing is shared with PageSaveAsEx, PageDeleteEx and LibraryObjectPlace, and differs
        /// from the file name that PageOpen takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageOpenEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement, [System.Runtime.InteropServices.InAttribute()] short nPageType);
        
        /// <summary>
        /// Takes PageNew's style, template, resolution and title-bar inputs without the linked
        /// flag, five arguments in all. PageDeleteTemplate has the identical list, so at the call
        /// site the two differ only by name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageOpenTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrTemplate, [System.Runtime.InteropServices.InAttribute()] short nResolution, [System.Runtime.InteropServices.InAttribute()] bool bTitlebar);
        
        /// <summary>
        /// Has no argument and no return value, so the walk position cannot be held by the caller
        /// and is kept in the COM object. The page reached is learned through later reads, and the
        /// end of the walk can be signalled only by what those reads return or by an exception from
        /// the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectFirst();
        
        /// <summary>
        /// Steps on from the position held in the object rather than from a cursor the caller
        /// passes. Two loops walking pages on the same object therefore share, and disturb, one
        /// position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectNext();
        
        /// <summary>
        /// Saves whatever page the object currently holds, since no name is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSave();
        
        /// <summary>
        /// Takes the same project-and-file pair as PageOpen, so a page opened with PageOpen(p, "a")
        /// can be written under another name with PageSaveAs(p, "b") without changing the project
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSaveAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// Addresses the target by project, library and element. This matches the first three
        /// arguments of PageOpenEx but leaves out its type code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSaveAsEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement);
        
        /// <summary>
        /// Takes no name, so it closes whatever page the object treats as current.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageClose();
        
        /// <summary>
        /// Unlike PageClose, it names the page by project and file, so it does not depend on what
        /// is open. The bool crosses as a VARIANT_BOOL, like the other flags in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrFile, [System.Runtime.InteropServices.InAttribute()] bool bDeleteAssociatedRecords);
        
        /// <summary>
        /// Takes the same four arguments in the same order as PageOpenEx, so the values used to
        /// open an item can be passed unchanged here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageDeleteEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement, [System.Runtime.InteropServices.InAttribute()] short nPageType);
        
        /// <summary>
        /// Has the same five-argument list as PageOpenTemplate and, unlike PageNewTemplate, no
        /// linked flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageDeleteTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrTemplate, [System.Runtime.InteropServices.InAttribute()] short nResolution, [System.Runtime.InteropServices.InAttribute()] bool bTitlebar);
        
        /// <summary>
        /// Identifies the target by project and library plus the 16-bit type code, with no element
        /// name, unlike the other Ex page members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageNewLibrary([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] short nPageType);
        
        /// <summary>
        /// Starts a walk over objects with no argument and no result. Whatever is reached is read
        /// through the Attribute members, such as AttributeAN or AttributeClass, which take no
        /// object argument either.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectFirstObject();
        
        /// <summary>
        /// Continues the walk begun by PageSelectFirstObject; the position is held in the COM
        /// object and is not passed by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectNextObject();
        
        /// <summary>
        /// Starts a second no-argument object walk with the same empty signature as
        /// PageSelectFirstObject. The two are told apart by slot and by DispId, 1610743828 here
        /// against 1610743826.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectFirstObjectEx();
        
        /// <summary>
        /// Continues the walk begun by PageSelectFirstObjectEx. Mixing this Next with the other
        /// pair's First relies on object state that this interface does not describe.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectNextObjectEx();
        
        /// <summary>
        /// Starts a walk with the same no-argument First/Next form. Nothing in the signature names
        /// a group, so the group comes from state the object already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectFirstObjectInGroup();
        
        /// <summary>
        /// Like the other Next members, it returns nothing, so its effect is read through later
        /// calls on the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectNextObjectInGroup();
        
        /// <summary>
        /// Takes a 16-bit number with the same short type and AN naming as the result of
        /// AttributeAN. Values run from -32768 to 32767, and nothing outside that range can be
        /// passed without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectObject([System.Runtime.InteropServices.InAttribute()] short nAN);
        
        /// <summary>
        /// Takes the same single short as PageSelectObject; only its separate slot and DispId
        /// distinguish the two at the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectObjectAdd([System.Runtime.InteropServices.InAttribute()] short nAN);
        
        /// <summary>
        /// Takes no argument, so the objects it works on have to be selected first, for example
        /// with PageSelectObject followed by PageSelectObjectAdd calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageGroupSelectedObjects();
        
        /// <summary>
        /// Takes no argument, so the group it works on is whichever one the object currently has
        /// selected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageUngroupSelectedObject();
        
        /// <summary>
        /// Deletes with no argument, so the target is the object's current selection; nothing here
        /// names what is removed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageDeleteObject();
        
        /// <summary>
        /// Returns a 32-bit int. To pass it to an API that takes a window handle, wrap it with new
        /// IntPtr(value); in a 64-bit process a negative value is sign-extended, so -2 becomes an
        /// IntPtr holding -2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PageActiveWindowHandle();
        
        /// <summary>
        /// Both coordinates go to the server and come back in the same variables, so the caller's
        /// input values are overwritten; copy them first if they are still needed. Both are short,
        /// so a window position of 40000 has to be cast: in an unchecked context it wraps to -25536
        /// (40000 - 65536), and in a checked one it throws OverflowException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageConvertWindowCoordinates([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short pnXPos, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short pnYPos);
        
        /// <summary>
        /// Prints with no argument, so the page printed comes from the object's current state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PagePrint();
        
        /// <summary>
        /// Takes one file name as a BSTR and returns nothing; a failure the server reports through
        /// its HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageImport([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// Sends a 16-bit size and returns nothing. Any result on the clipboard is read back
        /// through the platform clipboard API, which in Windows Forms or WPF has to run on an STA
        /// thread.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageThumbnailToClipboard([System.Runtime.InteropServices.InAttribute()] short nSize);
        
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees the native one. A
        /// null BSTR becomes null rather than "", so test the result with string.IsNullOrEmpty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string PageName();
        
        /// <summary>
        /// The text travels as a BSTR in both directions. Reading builds a new managed string on
        /// each call, so two reads give equal but separate string objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        string PageTitle
        {
            // Each read converts the server's BSTR into a fresh managed string and frees the
            // native copy.
            [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            // Assigning copies the managed string into a BSTR for the duration of the call, and
            // null is sent as a null BSTR.
            [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Follows the same BSTR get-and-set pattern as PageTitle, at DispId 1610743845, two above
        /// PageTitle's 1610743843.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        string PageDescription
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Holds a page name as plain text, which this interface does not check against existing
        /// pages; any string, including an empty one, is passed to the server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        string PagePrevious
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Pairs with PagePrevious at the next two-number step, 1610743849, and is likewise
        /// unchecked text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        string PageNext
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Typed as string, even though area values elsewhere, such as nArea in
        /// PropertiesInputKeyboardPut, are short. A number set here crosses as text, and any
        /// parsing happens in the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        string PageArea
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Also a string; the interface applies no parsing or range check to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        string PageScanTime
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A device name read and written as a BSTR, like the bstrLogDevice argument of
        /// PropertiesAccessGeneralPut.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        string PageLogDevice
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Returns eight values through out parameters, none of which C# requires the caller to
        /// initialise; the three strings arrive as managed strings with their BSTRs freed. The
        /// colour is a single short here, while PageAppearanceGetEx returns two int colours.
        /// PageAppearanceSet takes style and template but no project, so the project read here has
        /// no counterpart there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageAppearanceGet([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrProject, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrStyle, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrTemplate, out short pnResolution, out bool pbTitlebar, out short pnWidth, out short pnHight, out short pnColour);
        
        /// <summary>
        /// Places a library item named by project, library and element, with a 16-bit object type
        /// and a linked flag. It takes no position, whereas LibraryObjectPlaceEx adds nXPos and
        /// nYPos after the same five arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectPlace([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement, [System.Runtime.InteropServices.InAttribute()] short nLibraryObjectType, [System.Runtime.InteropServices.InAttribute()] bool bLinked);
        
        /// <summary>
        /// Takes the same first five arguments as LibraryObjectPlace plus a 16-bit position. A
        /// coordinate such as 40000 must be cast, and it wraps to -25536 in an unchecked context.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectPlaceEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement, [System.Runtime.InteropServices.InAttribute()] short nLibraryObjectType, [System.Runtime.InteropServices.InAttribute()] bool bLinked, [System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        /// <summary>
        /// Starts a name-and-value walk; both values come back as out BSTRs converted to managed
        /// strings. A caller loops with LibraryObjectNextProperty, and because the signature
        /// carries no count or flag, the end shows only in the returned values or as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectFirstProperty([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyValue);
        
        /// <summary>
        /// Has the same out pair as LibraryObjectFirstProperty and no input, so it continues from
        /// the position kept in the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectNextProperty([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyValue);
        
        /// <summary>
        /// Writes a value by name. Both the name and the value are text, so a numeric property is
        /// written as its string form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectPutProperty([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrPropertyName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrPropertyValue);
        
        /// <summary>
        /// Starts a property walk for an item named by project, library and element rather than for
        /// the current one. LibraryObjectNextPropertyEx continues it without names, so the item
        /// chosen here stays in the object's state between the calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectFirstPropertyEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyValue);
        
        /// <summary>
        /// Continues the walk begun by LibraryObjectFirstPropertyEx. Calling it after the plain
        /// LibraryObjectFirstProperty instead relies on state this interface does not describe.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743864)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectNextPropertyEx([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrPropertyValue);
        
        /// <summary>
        /// Reports project, library, element and a 16-bit type through four out values. These have
        /// the same types and order as the first four inputs of LibraryObjectPlace, so they can be
        /// passed back to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectName([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string bstrProject, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLibrary, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrElement, out short pnLibObjectType);
        
        /// <summary>
        /// Sets a point from two shorts; LibraryObjectHotspotGet reads the pair back in the same x,
        /// y order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectHotspotPut([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryObjectHotspotGet(out short pnXPos, out short pnYPos);
        
        /// <summary>
        /// Takes a 16-bit object type and returns when the server's method returns; COM calls
        /// through this interface are synchronous.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LibraryShowPasteDialog([System.Runtime.InteropServices.InAttribute()] short nLibraryObjectType);
        
        /// <summary>
        /// A read-write flag crossing as VARIANT_BOOL. Its getter and setter share 1610743869, and
        /// PositionAt follows at 1610743871.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
        bool LibrarySelectionHooksEnabled
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Moves to a 16-bit point and returns nothing, so the outcome is read back with AttributeX
        /// and AttributeY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionAt([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        /// <summary>
        /// Like the other Position members from here to PositionSendBackwards, it takes no
        /// arguments and returns nothing, so each call is a separate action on whatever the object
        /// has selected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743872)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionRotate();
        
        /// <summary>
        /// Forms a pair with PositionMirrorHorizontal; the two differ only by slot and DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionMirrorVertical();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743874)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionMirrorHorizontal();
        
        /// <summary>
        /// Sits at 1610743875, and PositionBringToFront at 1610743876; both are separate members
        /// from the one-step moves PositionBringForwards and PositionSendBackwards below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743875)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionSendToBack();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743876)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionBringToFront();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743877)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionBringForwards();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743878)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PositionSendBackwards();
        
        /// <summary>
        /// Takes two points as four shorts in x, y, x-end, y-end order, the same layout that
        /// DrawRectangle, DrawEllipse, DrawButton and DrawTrend use. Each coordinate must fit in
        /// -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743879)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawLine([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos, [System.Runtime.InteropServices.InAttribute()] short nXPosEnd, [System.Runtime.InteropServices.InAttribute()] short nYPosEnd);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743880)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawRectangle([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos, [System.Runtime.InteropServices.InAttribute()] short nXPosEnd, [System.Runtime.InteropServices.InAttribute()] short nYPosEnd);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743881)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawEllipse([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos, [System.Runtime.InteropServices.InAttribute()] short nXPosEnd, [System.Runtime.InteropServices.InAttribute()] short nYPosEnd);
        
        /// <summary>
        /// Opens a multi-call shape. DrawPolygonStart takes the first point, DrawPolygonLine adds
        /// one point per call, and DrawPolygonEnd takes none, so the points gathered between Start
        /// and End are held by the COM object. For example, Start(0, 0), Line(100, 0), Line(50,
        /// 80), End() passes three points.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743882)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawPolygonStart([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        /// <summary>
        /// Adds one point after DrawPolygonStart. Calling it without a preceding Start relies on
        /// object state the interface does not describe.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743883)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawPolygonLine([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        /// <summary>
        /// Closes the sequence with no arguments; the points come from the preceding Start and Line
        /// calls on the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743884)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawPolygonEnd();
        
        /// <summary>
        /// Pipe drawing has the same three-step form as the polygon: DrawPipeStart with the first
        /// point, DrawPipeSection for each further point, and DrawPipeEnd with none.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743885)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawPipeStart([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743886)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawPipeSection([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743887)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawPipeEnd();
        
        /// <summary>
        /// Places a string at one 16-bit point; the string is copied to a BSTR for the call. Style,
        /// font and colour are not among the arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743888)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrText, [System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        /// <summary>
        /// DrawNumber, DrawSymbolSet and DrawCicodeObject take a single point, while DrawButton and
        /// DrawTrend take two; the one-point forms have no size argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743889)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawNumber([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743890)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawButton([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos, [System.Runtime.InteropServices.InAttribute()] short nXPosEnd, [System.Runtime.InteropServices.InAttribute()] short nYPosEnd);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743891)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawSymbolSet([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);
        
        /// <summary>
        /// Takes two points. Samples, pixels per sample and pens are set through PropertiesTrendPut
        /// or PropertiesTrendPutEx, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawTrend([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos, [System.Runtime.InteropServices.InAttribute()] short nXPosEnd, [System.Runtime.InteropServices.InAttribute()] short nYPosEnd);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743893)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawCicodeObject([System.Runtime.InteropServices.InAttribute()] short nXPos, [System.Runtime.InteropServices.InAttribute()] short nYPos);

        /// <summary>
        /// First of fifteen short attribute properties. The getter and setter of each share one
        /// DispId, and the ids step by two from 1610743894 to AttributePolygonOpen at 1610743922,
        /// after which AttributeX is 1610743924.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743894)]
        short AttributeLineWidth
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743894)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743894)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A 16-bit code, passed through as a number without any conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743896)]
        short AttributeLineStyle
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743896)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743896)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The colour here is a 16-bit short, unlike the int colours taken by the Ex members near
        /// the end, such as PropertiesFillColourColourPutEx.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743898)]
        short AttributeLineColour
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743898)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743898)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A short, not a bool, so the marshaler passes the number as it is and does not turn it
        /// into a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743900)]
        short AttributeSetFill
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743900)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743900)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743902)]
        short AttributeFillColour
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743902)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743902)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A 16-bit value; Attribute3dEffectDepth follows as a separate short at the next
        /// two-number step.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743904)]
        short Attribute3dEffects
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743904)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743904)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743906)]
        short Attribute3dEffectDepth
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743906)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743906)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The shadow, highlight and lowlight colours are separate shorts at 1610743908, 1610743910
        /// and 1610743912.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743908)]
        short AttributeShadowColour
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743908)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743908)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743910)]
        short AttributeHiLightColour
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743910)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743910)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743912)]
        short AttributeLoLightColour
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743912)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743912)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743914)]
        short AttributeRectangleStyle
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743914)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743914)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// AttributeStartAngle and AttributeEndAngle are independent shorts. The interface applies
        /// no range check, so a value such as 400 reaches the server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743916)]
        short AttributeStartAngle
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743916)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743916)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743918)]
        short AttributeEndAngle
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743918)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743918)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743920)]
        short AttributeEllipseStyle
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743920)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743920)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Typed short rather than bool, like AttributeSetFill.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743922)]
        short AttributePolygonOpen
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743922)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743922)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// AttributeX, AttributeY, AttributeExtentX and AttributeExtentY are methods, not
        /// properties, so they have no setter; positions change through members such as PositionAt.
        /// AttributeXEx and AttributeYEx further down have their own slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743924)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short AttributeX();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743925)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short AttributeY();
        
        /// <summary>
        /// The extents come back as shorts, one call each, so reading a full box takes four round
        /// trips unless AttributeBaseCoordinates is used instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743926)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short AttributeExtentX();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743927)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short AttributeExtentY();
        
        /// <summary>
        /// Returns two points as four out shorts in x, y, x-end, y-end order, the same layout the
        /// two-point Draw members take as input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743928)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AttributeBaseCoordinates(out short pnXPos, out short pnYPos, out short pnXPosEnd, out short pnYPosEnd);
        
        /// <summary>
        /// Sends six doubles as one unit, in dA, dB, dC, dD, dH, dK order.
        /// AttributeTransformationMatrixGet returns them in the same order, so a read-change-write
        /// round trip can pass the values straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743929)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AttributeTransformationMatrixPut([System.Runtime.InteropServices.InAttribute()] double dA, [System.Runtime.InteropServices.InAttribute()] double dB, [System.Runtime.InteropServices.InAttribute()] double dC, [System.Runtime.InteropServices.InAttribute()] double dD, [System.Runtime.InteropServices.InAttribute()] double dH, [System.Runtime.InteropServices.InAttribute()] double dK);
        
        /// <summary>
        /// Fills all six out doubles in one call; C# treats them as assigned after it returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743930)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AttributeTransformationMatrixGet(out double pdA, out double pdB, out double pdC, out double pdD, out double pdH, out double pdK);
        
        /// <summary>
        /// Starts a walk over node coordinates and returns the first x and y as shorts.
        /// AttributeNodeCoordinatesNext continues it, and since no count is returned, the end shows
        /// only in the values or as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743931)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AttributeNodeCoordinatesFirst(out short pnXPos, out short pnYPos);
        
        /// <summary>
        /// Takes no input, so it continues from the position held in the object after
        /// AttributeNodeCoordinatesFirst.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743932)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AttributeNodeCoordinatesNext(out short pnXPos, out short pnYPos);
        
        /// <summary>
        /// Returns a 16-bit value with the same type and AN naming as the nAN argument of
        /// PageSelectObject and PageSelectObjectAdd.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743933)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short AttributeAN();
        
        /// <summary>
        /// Returns a managed string built from the BSTR; a null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743934)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string AttributeClass();
        
        /// <summary>
        /// Text as a BSTR in both directions; DrawText also takes text, but only as a creation
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743935)]
        string AttributeText
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743935)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743935)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// AttributeTextStyle and AttributeTextJustification are shorts at 1610743937 and
        /// 1610743939.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743937)]
        short AttributeTextStyle
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743937)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743937)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743939)]
        short AttributeTextJustification
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743939)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743939)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The font is a name string, while size, style, justification and colour are shorts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743941)]
        string AttributeTextFont
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743941)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743941)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A 16-bit size, so values above 32767 cannot be passed without wrapping.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743943)]
        short AttributeTextFontSize
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743943)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743943)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743945)]
        short AttributeTextColour
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743945)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743945)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A string property, unlike the bool flags; the value passes through as text without any
        /// parsing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743947)]
        string PropertyVisibility
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743947)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743947)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes a 16-bit type code followed by five expression strings. All five must be passed,
        /// so unused ones take "" or null, which cross as an empty or a null BSTR respectively.
        /// PropertiesSymbolSetGet returns the same six values in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743949)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesSymbolSetPut([System.Runtime.InteropServices.InAttribute()] short nType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression4, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression5);
        
        /// <summary>
        /// Fills six out values; null BSTRs arrive as null strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743950)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesSymbolSetGet(out short pnType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression1, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression2, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression3, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression4, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression5);
        
        /// <summary>
        /// Sets a library and element for one short index. The interface does not state which
        /// indexes the server accepts, so a bad one can surface as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743951)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesSymbolSetSymbolPut([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743952)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesSymbolSetSymbolGet([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLibrary, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrElement);
        
        /// <summary>
        /// Has the same shape as PropertiesSymbolSetPut, a type code plus five expressions, and
        /// PropertiesDisplayValueGet is its mirror.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743953)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesDisplayValuePut([System.Runtime.InteropServices.InAttribute()] short nType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression4, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression5);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743954)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesDisplayValueGet(out short pnType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression1, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression2, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression3, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression4, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression5);
        
        /// <summary>
        /// Text for one index; PropertiesDisplayValueTextGet takes the same index in and returns
        /// the text out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743955)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesDisplayValueTextPut([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrText);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743956)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesDisplayValueTextGet([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrText);
        
        /// <summary>
        /// A type code, the button text and font as strings, then a library and element name;
        /// PropertiesButtonGet returns the same five in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743957)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesButtonPut([System.Runtime.InteropServices.InAttribute()] short nType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrText, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrFont, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743958)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesButtonGet(out short pnType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrText, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrFont, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLibrary, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrElement);
        
        /// <summary>
        /// Takes eighteen arguments: sample count and pixels per sample as shorts, then eight pairs
        /// of an expression and a short colour. All eight pairs must be supplied, so a trend with
        /// four pens passes "" or null expressions for pens five to eight. PropertiesTrendPutEx
        /// takes two int colours per pen instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743959)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTrendPut([System.Runtime.InteropServices.InAttribute()] short nNumberOfSamples, [System.Runtime.InteropServices.InAttribute()] short nPixelPerSample, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression1, [System.Runtime.InteropServices.InAttribute()] short nColour1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression2, [System.Runtime.InteropServices.InAttribute()] short nColour2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression3, [System.Runtime.InteropServices.InAttribute()] short nColour3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression4, [System.Runtime.InteropServices.InAttribute()] short nColour4, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression5, [System.Runtime.InteropServices.InAttribute()] short nColour5, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression6, [System.Runtime.InteropServices.InAttribute()] short nColour6, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression7, [System.Runtime.InteropServices.InAttribute()] short nColour7, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression8, [System.Runtime.InteropServices.InAttribute()] short nColour8);
        
        /// <summary>
        /// Mirrors PropertiesTrendPut with eighteen out values in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743960)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTrendGet(out short pnNumberOfSamples, out short pnPixelPerSample, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression1, out short pnColour1, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression2, out short pnColour2, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression3, out short pnColour3, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression4, out short pnColour4, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression5, out short pnColour5, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression6, out short pnColour6, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression7, out short pnColour7, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression8, out short pnColour8);
        
        /// <summary>
        /// An expression plus a library and element; PropertiesCicodeObjectGet returns the same
        /// three.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743961)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesCicodeObjectPut([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLibrary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrElement);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743962)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesCicodeObjectGet([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLibrary, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrElement);
        
        /// <summary>
        /// The short nAction selects what the other nine values apply to, and
        /// PropertiesTransformationGet takes the same nAction. Range and offset limits are separate
        /// arguments: a range of 0 to 100 with offsets 0 to 200 is passed as dRangeMin 0, dRangeMax
        /// 100, nOffsetMin 0, nOffsetMax 200.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743963)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTransformationPut([System.Runtime.InteropServices.InAttribute()] short nAction, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression, [System.Runtime.InteropServices.InAttribute()] bool bRangeOrUpdate, [System.Runtime.InteropServices.InAttribute()] double dRangeMin, [System.Runtime.InteropServices.InAttribute()] double dRangeMax, [System.Runtime.InteropServices.InAttribute()] short nOffsetMin, [System.Runtime.InteropServices.InAttribute()] short nOffsetMax, [System.Runtime.InteropServices.InAttribute()] bool bCustom, [System.Runtime.InteropServices.InAttribute()] short nCentreOffsetRight, [System.Runtime.InteropServices.InAttribute()] short nCentreOffsetDown);
        
        /// <summary>
        /// Reads back the nine values for one nAction. Unlike most Get members it has an input, so
        /// it can be called for several actions in turn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743964)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTransformationGet([System.Runtime.InteropServices.InAttribute()] short nAction, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRangeOrUpdate, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out bool pbCustom, out short pnCentreOffsetRight, out short pnCentreOffsetDown);
        
        /// <summary>
        /// Takes a type code, five expressions and an optional range given by bRangeOn, dRangeMin
        /// and dRangeMax; PropertiesFillColourGet mirrors all nine.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743965)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillColourPut([System.Runtime.InteropServices.InAttribute()] short nType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression4, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression5, [System.Runtime.InteropServices.InAttribute()] bool bRangeOn, [System.Runtime.InteropServices.InAttribute()] double dRangeMin, [System.Runtime.InteropServices.InAttribute()] double dRangeMax);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743966)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillColourGet(out short pnType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression1, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression2, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression3, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression4, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression5, out bool pbRangeOn, out double pdRangeMin, out double pdRangeMax);
        
        /// <summary>
        /// Colour, limit and operator for one index, all shorts; PropertiesFillColourColourPutEx
        /// replaces the single short colour with two ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743967)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillColourColourPut([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.InAttribute()] short nColour, [System.Runtime.InteropServices.InAttribute()] short nLimit, [System.Runtime.InteropServices.InAttribute()] short nOperator);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743968)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillColourColourGet([System.Runtime.InteropServices.InAttribute()] short nIndex, out short pnColour, out short pnLimit, out short pnOperator);
        
        /// <summary>
        /// An expression, a range flag and limits, offsets, a fill direction and one short
        /// background colour. PropertiesFillLevelPutEx has the same list but two int background
        /// colours in place of the last one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743969)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillLevelPut([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression, [System.Runtime.InteropServices.InAttribute()] bool bRange, [System.Runtime.InteropServices.InAttribute()] double dRangeMin, [System.Runtime.InteropServices.InAttribute()] double dRangeMax, [System.Runtime.InteropServices.InAttribute()] short nOffsetMin, [System.Runtime.InteropServices.InAttribute()] short nOffsetMax, [System.Runtime.InteropServices.InAttribute()] short nFillDirection, [System.Runtime.InteropServices.InAttribute()] short nBackgroundColour);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743970)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillLevelGet([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRange, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out short pnFillDirection, out short pnBackgroundColour);
        
        /// <summary>
        /// Takes nAction first, and PropertiesInputTouchGet takes the same nAction to read the
        /// values back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743971)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesInputTouchPut([System.Runtime.InteropServices.InAttribute()] short nAction, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLogging, [System.Runtime.InteropServices.InAttribute()] short nRepeatRate);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743972)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesInputTouchGet([System.Runtime.InteropServices.InAttribute()] short nAction, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLogging, out short pnRepeatRate);
        
        /// <summary>
        /// A keyboard entry for one index, where nArea and nPrivilege are shorts.
        /// PageKeyboardCommandsPut passes its area and privilege as strings, so values cannot be
        /// copied between the two without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743973)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesInputKeyboardPut([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrKeySequence, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrCommand, [System.Runtime.InteropServices.InAttribute()] short nArea, [System.Runtime.InteropServices.InAttribute()] short nPrivilege, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLogging);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743974)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesInputKeyboardGet([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrKeySequence, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrCommand, out short pnArea, out short pnPrivilege, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLogging);
        
        /// <summary>
        /// Description, tooltip, area, privilege and log device; PropertiesAccessGeneralGet returns
        /// the same five in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743975)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesAccessGeneralPut([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrDescription, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrTooltip, [System.Runtime.InteropServices.InAttribute()] short nArea, [System.Runtime.InteropServices.InAttribute()] short nPrivilege, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLogDevice);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743976)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesAccessGeneralGet([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrDescription, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrTooltip, out short pnArea, out short pnPrivilege, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLogDevice);
        
        /// <summary>
        /// An expression, a bool crossing as VARIANT_BOOL, and a 16-bit style;
        /// PropertiesAccessDisableGet mirrors the three.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743977)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesAccessDisablePut([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression, [System.Runtime.InteropServices.InAttribute()] bool bInsufficient, [System.Runtime.InteropServices.InAttribute()] short nDisableStyle);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743978)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesAccessDisableGet([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression, out bool pbInsufficient, out short pnDisableStyle);
        
        /// <summary>
        /// Returns when the server's method returns. Nothing comes back through the signature, so
        /// any changes are read through the Get members afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743979)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesShowDialog();
        
        /// <summary>
        /// The option flags are read-write bools crossing as VARIANT_BOOL;
        /// OptionDisplayPropertiesOnNew, OptionSnapToGrid and OptionSnapToGuidelines take
        /// 1610743980, 1610743982 and 1610743984.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743980)]
        bool OptionDisplayPropertiesOnNew
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743980)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743980)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743982)]
        bool OptionSnapToGrid
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743982)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743982)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743984)]
        bool OptionSnapToGuidelines
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743984)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743984)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Selects a project by name. ProjectSelected returns a name as a managed string, so a
        /// caller can note it first and pass it back to ProjectSelect afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743986)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectSelect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrProject);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743987)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string ProjectSelected();
        
        /// <summary>
        /// ProjectFirst and ProjectNext return one name per call and take no cursor, so the walk
        /// position is held by the object. With no count or flag, the end shows only in the
        /// returned string or as an exception, and a null BSTR arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743988)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string ProjectFirst();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743989)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string ProjectNext();
        
        /// <summary>
        /// A separate walk pair with its own slots, with the same no-argument, one-string-result
        /// shape as ProjectFirst and ProjectNext.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743990)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string ProjectFirstInclude();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743991)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
        string ProjectNextInclude();
        
        /// <summary>
        /// ProjectUpgrade and the commands after it take no arguments and return nothing except
        /// where a bool is passed; they act on the object's own state, and failure HRESULTs reach
        /// the caller as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743992)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectUpgrade();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743993)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectUpgradeAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743994)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectPackLibraries();
        
        /// <summary>
        /// The single bool crosses as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743995)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectUpdatePages([System.Runtime.InteropServices.InAttribute()] bool bFastUpdate);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743996)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectPackDatabase();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743997)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProjectCompile();
        
        /// <summary>
        /// The clipboard commands return nothing, except ClipboardCopyEx at the end of the
        /// interface, which returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743998)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClipboardCut();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743999)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClipboardCopy();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744000)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClipboardPaste();
        
        /// <summary>
        /// Takes no arguments, so it acts on the object's current selection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ConvertToBitmap();

        /// <summary>
        /// Read-write bools crossing as VARIANT_BOOL; SelectionEventEnabled and
        /// BrokenLinkCancelEnabled take 1610744002 and 1610744004, and Quit follows at 1610744006.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744002)]
        bool SelectionEventEnabled
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610744002)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610744002)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744004)]
        bool BrokenLinkCancelEnabled
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610744004)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610744004)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Releasing the managed reference, for example
        /// with Marshal.ReleaseComObject, is a separate step from this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Quit();
        
        /// <summary>
        /// Sends one string, copied to a BSTR for the call, and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DisplayInStatusBar([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrStatusText);
        
        /// <summary>
        /// Takes an index and then five strings: key sequence, command, nArea, nPrivilege and
        /// logging, where the two n-named ones are BSTRs here. PageKeyboardCommandsGet returns the
        /// same five strings in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageKeyboardCommandsPut([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrKeySequence, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrCommand, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string nArea, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string nPrivilege, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrLogging);
        
        /// <summary>
        /// Takes the index in and returns five out strings; null BSTRs arrive as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageKeyboardCommandsGet([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrKeySequence, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrCommand, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pnArea, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pnPrivilege, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrLogging);
        
        /// <summary>
        /// Takes a base name and a file name as two BSTRs, with no project argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrBase, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// AttributeXEx and AttributeYEx have their own slots and DispIds, 1610744011 and
        /// 1610744012, separate from AttributeX and AttributeY, and also return shorts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744011)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short AttributeXEx();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744012)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short AttributeYEx();
        
        /// <summary>
        /// Another no-argument First/Next walk, at 1610744013 and 1610744014, whose position is
        /// held in the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744013)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectFirstObjectInGenie();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744014)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageSelectNextObjectInGenie();
        
        /// <summary>
        /// Returns four shorts through out values; PropertiesTransCentreOffsetExpressPut takes the
        /// same four in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744015)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTransCentreOffsetExpressGet(out short movementRotationalExpress, out short scalingHorizontalExpress, out short scalingVerticalExpress, out short sliderRotationalExpress);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744016)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTransCentreOffsetExpressPut([System.Runtime.InteropServices.InAttribute()] short movementRotationalExpress, [System.Runtime.InteropServices.InAttribute()] short scalingHorizontalExpress, [System.Runtime.InteropServices.InAttribute()] short scalingVerticalExpress, [System.Runtime.InteropServices.InAttribute()] short sliderRotationalExpress);
        
        /// <summary>
        /// Returns the first property name and value as strings. PageEnvironmentNext takes the
        /// previous name in as currentProperty, so the caller carries the position by passing each
        /// step's property into the next call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744017)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageEnvironmentFirst([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string property, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string value);
        
        /// <summary>
        /// The current name goes in, and the following name and value come out. A loop reads First,
        /// then calls Next with the name just read, until the server's result or an exception ends
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744018)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageEnvironmentNext([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string currentProperty, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string property, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string value);
        
        /// <summary>
        /// Adds a name and value pair; PageEnvironmentRemove takes a name of the same kind.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744019)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageEnvironmentAdd([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string property, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744020)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageEnvironmentRemove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string property);
        
        /// <summary>
        /// Four command strings come out together. PageEventsPut takes the same four in the same
        /// order and has no way to name just one, so to change one, pass the other three back as
        /// read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744021)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageEventsGet([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrEventOnEntryCommand, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrEventOnExitCommand, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrEventWhileShownCommand, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrEventOnShownCommand);
        
        /// <summary>
        /// All four strings are copied into BSTRs for the call, and null goes across as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744022)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageEventsPut([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrEventOnEntryCommand, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrEventOnExitCommand, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrEventWhileShownCommand, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrEventOnShownCommand);
        
        /// <summary>
        /// A no-argument walk pair that is separate from PageSelectFirstObject and
        /// PageSelectNextObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744023)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageTemplateSelectFirstObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744024)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageTemplateSelectNextObject();
        
        /// <summary>
        /// LockObject and UnLockObject take no arguments, so they act on the object's current
        /// selection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744025)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610744026)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnLockObject();
        
        /// <summary>
        /// A read-write bool at 1610744027; AttributeRawOrient follows at 1610744029.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744027)]
        bool BreakLockMode
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610744027)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610744027)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// This is a get-only property. There is no setter, so it takes a single slot and
        /// the next member is 1610744030.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744029)]
        short AttributeRawOrient
        {
            // Assigning to AttributeRawOrient does not compile, because no setter is declared.
            [System.Runtime.InteropServices.DispIdAttribute(1610744029)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes style, template, resolution, title bar, width, height and one short colour, seven
        /// inputs with no project. PageAppearanceSetEx takes the same first six plus two int
        /// colours instead of the short one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610744030)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageAppearanceSet([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string templateStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string templateName, [System.Runtime.InteropServices.InAttribute()] short resolution, [System.Runtime.InteropServices.InAttribute()] bool titlebar, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] short colour);
        
        /// <summary>
        /// TypeLibFuncFlags.FHidden hides the member from type-library browsers. These reserved
        /// members still occupy vtable slots. Removing any of them moves every later member,
        /// starting with PageAppearanceGetEx, onto the wrong slot.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744031)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved15();
        
        /// <summary>
        /// Continues the hidden run at 1610744032, one above the 1610744031 of _Reserved15.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744032)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved16();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744033)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved17();

        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744034)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved18();

        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744035)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved19();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744036)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved20();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744037)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved21();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744038)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved22();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744039)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved23();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744040)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved24();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744041)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved25();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744042)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved26();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744043)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved27();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744044)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved28();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744045)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved29();
        
        /// <summary>
        /// Ends the hidden run at 1610744046; the sixteen members from _Reserved15 to here cover
        /// 1610744031 through 1610744046.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610744046)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Reserved30();
        
        /// <summary>
        /// The DispId jumps from 1610744046 to 1610809344, 65298 higher, so ids from here on cannot
        /// be worked out by counting, and each must match the server's number as written. In the
        /// vtable this member simply takes the slot after _Reserved30. It returns nine values, with
        /// two int colours where PageAppearanceGet returns one short colour.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageAppearanceGetEx([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrProject, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrStyle, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrTemplate, out short pnResolution, out bool pbTitlebar, out short pnWidth, out short pnHeight, out int pBackOnColour, out int pBackOffColour);
        
        /// <summary>
        /// Takes twenty-six inputs: two shorts, then for each of eight pens an expression and two
        /// int colours, giving 2 + 8 × 3 = 26. The DispId is 1610809369, 25 above
        /// PageAppearanceGetEx, so the numbers in this block are not consecutive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTrendPutEx([System.Runtime.InteropServices.InAttribute()] short nNumberOfSamples, [System.Runtime.InteropServices.InAttribute()] short nPixelPerSample, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression1, [System.Runtime.InteropServices.InAttribute()] int Pen1OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen1OffColour, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression2, [System.Runtime.InteropServices.InAttribute()] int Pen2OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen2OffColour, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression3, [System.Runtime.InteropServices.InAttribute()] int Pen3OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen3OffColour, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression4, [System.Runtime.InteropServices.InAttribute()] int Pen4OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen4OffColour, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression5, [System.Runtime.InteropServices.InAttribute()] int Pen5OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen5OffColour, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression6, [System.Runtime.InteropServices.InAttribute()] int Pen6OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen6OffColour, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression7, [System.Runtime.InteropServices.InAttribute()] int Pen7OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen7OffColour, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression8, [System.Runtime.InteropServices.InAttribute()] int Pen8OnColour, [System.Runtime.InteropServices.InAttribute()] int Pen8OffColour);
        
        /// <summary>
        /// Mirrors PropertiesTrendPutEx: the two shorts first, then an expression and two colours
        /// for each of the eight pens, in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesTrendGetEx(out short pnNumberOfSamples, out short pnPixelPerSample, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression1, out int pPen1OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen1OffColour, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression2, out int pPen2OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen2OffColour, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression3, out int pPen3OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen3OffColour, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression4, out int pPen4OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen4OffColour, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression5, out int pPen5OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen5OffColour, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression6, out int pPen6OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen6OffColour, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression7, out int pPen7OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen7OffColour, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression8, out int pPen8OnColour, [System.Runtime.InteropServices.InAttribute()] ref int pPen8OffColour);
        
        /// <summary>
        /// Takes one index, two int colours, then limit and operator as shorts. Compared with
        /// PropertiesFillColourColourPut, the short colour becomes two ints, so an existing short
        /// widens without loss; 12 stays 12.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillColourColourPutEx([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.InAttribute()] int OnColour, [System.Runtime.InteropServices.InAttribute()] int OfColour, [System.Runtime.InteropServices.InAttribute()] short nLimit, [System.Runtime.InteropServices.InAttribute()] short nOperator);
        
        /// <summary>
        /// Reads back, for one index, the two int colours, the limit and the operator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillColourColourGetEx([System.Runtime.InteropServices.InAttribute()] short nIndex, out int pOnColour, out int pOffColour, out short pnLimit, out short pnOperator);
        
        /// <summary>
        /// Takes the same first seven arguments as PropertiesFillLevelPut, then two int background
        /// colours instead of one short, at DispId 1610809373.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillLevelPutEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string bstrExpression, [System.Runtime.InteropServices.InAttribute()] bool bRange, [System.Runtime.InteropServices.InAttribute()] double dRangeMin, [System.Runtime.InteropServices.InAttribute()] double dRangeMax, [System.Runtime.InteropServices.InAttribute()] short nOffsetMin, [System.Runtime.InteropServices.InAttribute()] short nOffsetMax, [System.Runtime.InteropServices.InAttribute()] short nFillDirection, [System.Runtime.InteropServices.InAttribute()] int BackOnColour, [System.Runtime.InteropServices.InAttribute()] int BackOffColour);
        
        /// <summary>
        /// Mirrors PropertiesFillLevelPutEx with nine out values in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PropertiesFillLevelGetEx([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRange, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out short pnFillDirection, out int pBackOnColour, out int pBackOffColour);
        
        /// <summary>
        /// At DispId 1610809383, nine above PropertiesFillLevelGetEx's 1610809374. It takes the
        /// first six arguments of PageAppearanceSet plus two int colours.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageAppearanceSetEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string templateStyle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string templateName, [System.Runtime.InteropServices.InAttribute()] short resolution, [System.Runtime.InteropServices.InAttribute()] bool titlebar, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] int BackOnColour, [System.Runtime.InteropServices.InAttribute()] int BackOffColour);
        
        /// <summary>
        /// Returns an int, unlike ClipboardCopy, which returns nothing; the interface gives the
        /// value no stated meaning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ClipboardCopyEx();
    }
}
#pragma warning restore CS1591
