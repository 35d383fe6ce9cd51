/*
 * Declares a managed COM interop view of an external graphics-editing automation server, with no
 * implementation of its own. The runtime forwards each call through the server object's vtable, or
 * through IDispatch by id for late-bound callers. The members group into page creation and
 * opening, walking and selecting objects, drawing, reading and writing attributes and properties,
 * and project maintenance. Most calls pass no page or object handle, so they act on the page and
 * selection the server currently holds. A caller therefore opens or creates a page and selects an
 * object before drawing on it or reading and writing its settings.
 */
namespace GraphicsBuilder
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime supplies no managed body and obtains this interface from a
    /// server object by QueryInterface for the Guid below. That Guid must match the server's
    /// interface id, or casting the object to IGraphicsBuilder throws InvalidCastException. FDual
    /// with FDispatchable exposes both the vtable and IDispatch. No member carries PreserveSig, so
    /// a failed HRESULT from the server is thrown as an exception instead of being returned, and
    /// each declared return value is the retval slot.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A51AE4EE-3E34-4878-9090-560CBEEF7FF4")]
    [ComImport()]
    public interface IGraphicsBuilder
    {
        /// <summary>
        /// Every member carries an explicit DispId, so late-bound callers keep working if a member
        /// moves. Early-bound callers still depend on declaration order. The ids rise by one per
        /// vtable slot; a property's get and set take two slots under one id, so the id after a
        /// read-write property is two higher. New ids must not reuse a value already listed here.
        /// </summary>
        [DispId(1610743808)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// 1610743808 is 0x60020000 in hex. Visible takes that id for both its get and set slots,
        /// so this member follows at 1610743810 rather than 1610743809. PageNew and PageNewTemplate
        /// have identical parameter lists, so moving a call from one to the other still compiles
        /// and only changes which server slot runs. Each bool here marshals as a two-byte
        /// VARIANT_BOOL, the default for bool in COM interfaces.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageNew([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In, MarshalAs(UnmanagedType.BStr)] string bstrTemplate, [In] short nResolution, [In] bool bTitlebar, [In] bool bLinked);
        /// <summary>
        /// Takes a single short, so the type code must fit -32768 to 32767; unlike PageNew, no
        /// project, style or template is supplied.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageNewEx([In] short nPageType);
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageNewTemplate([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In, MarshalAs(UnmanagedType.BStr)] string bstrTemplate, [In] short nResolution, [In] bool bTitlebar, [In] bool bLinked);
        /// <summary>
        /// Opens by project and file name; PageSaveAs takes the same two strings in the same order.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageOpen([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// Names the page by project, library and element plus a type code; PageSaveAsEx and
        /// PageDeleteEx take the same first three strings in the same order, and PageDeleteEx
        /// repeats the type code as well.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageOpenEx([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement, [In] short nPageType);
        /// <summary>
        /// Takes PageNewTemplate's first five parameters in the same order but has no bLinked flag,
        /// and PageDeleteTemplate takes exactly these five.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageOpenTemplate([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In, MarshalAs(UnmanagedType.BStr)] string bstrTemplate, [In] short nResolution, [In] bool bTitlebar);
        /// <summary>
        /// PageSelectFirst and PageSelectNext pass no position, so the walk's progress lives in the
        /// server object and a Next call depends on an earlier First through the same object.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectFirst();
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectNext();
        /// <summary>
        /// Saves with no arguments, so the target is the server's current page; PageSaveAs or
        /// PageSaveAsEx is the way to supply a destination.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSave();
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSaveAs([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSaveAsEx([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement);
        /// <summary>
        /// Closes with no page argument, so like PageSave it works on the server's current page.
        /// </summary>
        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageClose();
        /// <summary>
        /// The third argument chooses whether records tied to the page are removed too; as a
        /// VARIANT_BOOL, true crosses as -1 and false as 0.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageDelete([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] bool bDeleteAssociatedRecords);
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageDeleteEx([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement, [In] short nPageType);
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageDeleteTemplate([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In, MarshalAs(UnmanagedType.BStr)] string bstrTemplate, [In] short nResolution, [In] bool bTitlebar);
        /// <summary>
        /// Creates a library for a project, with the page type as a short code in last position,
        /// matching the position nPageType takes in PageOpenEx and PageDeleteEx.
        /// </summary>
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageNewLibrary([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In] short nPageType);
        /// <summary>
        /// Three First/Next pairs follow (plain, Ex and InGroup), with InGenie and template pairs
        /// further down. All of them have identical empty signatures, so nothing but the chosen
        /// slot tells the server which walk to advance. Mixing a First from one pair with a Next
        /// from another compiles without complaint.
        /// </summary>
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectFirstObject();
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectNextObject();
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectFirstObjectEx();
        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectNextObjectEx();
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectFirstObjectInGroup();
        [DispId(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectNextObjectInGroup();
        /// <summary>
        /// Selects by a short number; AttributeAN returns a short of the same width, so a value
        /// read from it passes straight back here without conversion.
        /// </summary>
        [DispId(1610743832)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectObject([In] short nAN);
        /// <summary>
        /// Shares PageSelectObject's single short parameter; the two differ only in which server
        /// slot runs.
        /// </summary>
        [DispId(1610743833)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectObjectAdd([In] short nAN);
        /// <summary>
        /// Grouping and ungrouping take no arguments, so they act on the server's current selection
        /// rather than on a list passed in.
        /// </summary>
        [DispId(1610743834)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageGroupSelectedObjects();
        [DispId(1610743835)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageUngroupSelectedObject();
        /// <summary>
        /// Deletes with no argument naming the object, so whatever the server has selected at the
        /// time is removed.
        /// </summary>
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageDeleteObject();
        /// <summary>
        /// Returns a 32-bit int rather than IntPtr, so the value marshals as a four-byte integer.
        /// </summary>
        [DispId(1610743837)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PageActiveWindowHandle();
        /// <summary>
        /// Both arguments are ref with In and Out, so the marshaler sends the caller's values to
        /// the server and copies the results back into the same variables. A caller that still
        /// needs the original position must copy it first. Each value must fit a short, -32768 to
        /// 32767.
        /// </summary>
        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageConvertWindowCoordinates([In, Out] ref short pnXPos, [In, Out] ref short pnYPos);
        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PagePrint();
        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageImport([In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// nSize is a short; the thumbnail goes to the clipboard instead of a return value, so
        /// reading it back needs the platform clipboard API.
        /// </summary>
        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageThumbnailToClipboard([In] short nSize);
        /// <summary>
        /// Returned as a BSTR that the interop marshaler copies into a managed string and frees, so
        /// no manual release is needed.
        /// </summary>
        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PageName();
        /// <summary>
        /// PageTitle's get and set share id 1610743843 across two slots, so PageDescription follows
        /// at 1610743845; the setter allocates a BSTR from the managed string for the call.
        /// </summary>
        [DispId(1610743843)]
        string PageTitle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743845)]
        string PageDescription { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743847)]
        string PagePrevious { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743849)]
        string PageNext { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// PageArea and PageScanTime are string-typed, unlike the short nArea parameters elsewhere
        /// in this interface, so callers read and write them as text.
        /// </summary>
        [DispId(1610743851)]
        string PageArea { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743853)]
        string PageScanTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743855)]
        string PageLogDevice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Fills eight out values in one call: the three strings arrive as BSTRs freed by the
        /// marshaler, and pbTitlebar arrives as a VARIANT_BOOL. PageAppearanceSet takes a different
        /// list: no project, then style, template, resolution, titlebar, width, height and colour.
        /// A read-then-write round trip must therefore drop pbstrProject and keep the remaining
        /// order.
        /// </summary>
        [DispId(1610743857)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageAppearanceGet([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrProject, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrStyle, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrTemplate, out short pnResolution, out bool pbTitlebar, out short pnWidth, out short pnHight, out short pnColour);
        /// <summary>
        /// LibraryObjectPlaceEx adds nXPos and nYPos after these same five parameters; this form
        /// passes no position at all.
        /// </summary>
        [DispId(1610743858)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectPlace([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement, [In] short nLibraryObjectType, [In] bool bLinked);
        [DispId(1610743859)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectPlaceEx([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement, [In] short nLibraryObjectType, [In] bool bLinked, [In] short nXPos, [In] short nYPos);
        /// <summary>
        /// LibraryObjectFirstProperty and LibraryObjectNextProperty return one name and value pair
        /// per call and pass no position, so the walk relies on server-held state begun by the
        /// First call. The Ex form names the library object by project, library and element in its
        /// First call only. LibraryObjectNextPropertyEx takes none of these and continues that
        /// walk.
        /// </summary>
        [DispId(1610743860)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectFirstProperty([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectNextProperty([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        /// <summary>
        /// Writes one property by name; the name is the same kind of string the First and Next
        /// calls return, so a read loop can feed its names back here.
        /// </summary>
        [DispId(1610743862)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectPutProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropertyName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPropertyValue);
        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectFirstPropertyEx([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectNextPropertyEx([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        /// <summary>
        /// All four parameters are outputs, even though the first is named bstrProject without the
        /// p prefix its siblings use; the short type code has the same width as nLibraryObjectType
        /// in LibraryObjectPlace.
        /// </summary>
        [DispId(1610743865)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectName([Out, MarshalAs(UnmanagedType.BStr)] out string bstrProject, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrElement, out short pnLibObjectType);
        /// <summary>
        /// LibraryObjectHotspotPut and LibraryObjectHotspotGet use the same order, x then y, so
        /// values read back can be written unchanged.
        /// </summary>
        [DispId(1610743866)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectHotspotPut([In] short nXPos, [In] short nYPos);
        [DispId(1610743867)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryObjectHotspotGet(out short pnXPos, out short pnYPos);
        [DispId(1610743868)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LibraryShowPasteDialog([In] short nLibraryObjectType);
        /// <summary>
        /// A read-write bool under one id spanning two slots, so PositionAt's id, 1610743871, is
        /// two above 1610743869.
        /// </summary>
        [DispId(1610743869)]
        bool LibrarySelectionHooksEnabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// PositionAt and the Position calls below take no object argument, so they move or reorder
        /// the server's current selection.
        /// </summary>
        [DispId(1610743871)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionAt([In] short nXPos, [In] short nYPos);
        [DispId(1610743872)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionRotate();
        [DispId(1610743873)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionMirrorVertical();
        [DispId(1610743874)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionMirrorHorizontal();
        /// <summary>
        /// The four stacking calls (send to back, bring to front, bring forwards, send backwards)
        /// are parameterless and differ only by slot, so choosing the wrong one still compiles.
        /// </summary>
        [DispId(1610743875)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionSendToBack();
        [DispId(1610743876)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionBringToFront();
        [DispId(1610743877)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionBringForwards();
        [DispId(1610743878)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PositionSendBackwards();
        /// <summary>
        /// DrawLine, DrawRectangle, DrawEllipse, DrawButton and DrawTrend take two points as four
        /// shorts in start-then-end order: nXPos, nYPos, nXPosEnd, nYPosEnd. Each coordinate must
        /// fit -32768 to 32767.
        /// </summary>
        [DispId(1610743879)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawLine([In] short nXPos, [In] short nYPos, [In] short nXPosEnd, [In] short nYPosEnd);
        [DispId(1610743880)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawRectangle([In] short nXPos, [In] short nYPos, [In] short nXPosEnd, [In] short nYPosEnd);
        [DispId(1610743881)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawEllipse([In] short nXPos, [In] short nYPos, [In] short nXPosEnd, [In] short nYPosEnd);
        /// <summary>
        /// Polygons are built across several calls: DrawPolygonStart gives the first point, each
        /// DrawPolygonLine adds one more, and DrawPolygonEnd takes no arguments. The shape in
        /// progress is therefore held by the server between calls.
        /// </summary>
        [DispId(1610743882)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawPolygonStart([In] short nXPos, [In] short nYPos);
        [DispId(1610743883)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawPolygonLine([In] short nXPos, [In] short nYPos);
        [DispId(1610743884)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawPolygonEnd();
        /// <summary>
        /// Pipes follow the same three-step order as polygons: one DrawPipeStart, any number of
        /// DrawPipeSection points, then an argument-free DrawPipeEnd.
        /// </summary>
        [DispId(1610743885)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawPipeStart([In] short nXPos, [In] short nYPos);
        [DispId(1610743886)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawPipeSection([In] short nXPos, [In] short nYPos);
        [DispId(1610743887)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawPipeEnd();
        /// <summary>
        /// DrawText takes the string before the position, unlike the other Draw calls, which start
        /// with coordinates.
        /// </summary>
        [DispId(1610743888)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawText([In, MarshalAs(UnmanagedType.BStr)] string bstrText, [In] short nXPos, [In] short nYPos);
        /// <summary>
        /// Gives only a point; this call has no value or expression parameter.
        /// </summary>
        [DispId(1610743889)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawNumber([In] short nXPos, [In] short nYPos);
        [DispId(1610743890)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawButton([In] short nXPos, [In] short nYPos, [In] short nXPosEnd, [In] short nYPosEnd);
        [DispId(1610743891)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawSymbolSet([In] short nXPos, [In] short nYPos);
        [DispId(1610743892)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawTrend([In] short nXPos, [In] short nYPos, [In] short nXPosEnd, [In] short nYPosEnd);
        [DispId(1610743893)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DrawCicodeObject([In] short nXPos, [In] short nYPos);
        // Attributes
        [DispId(1610743894)]
        short AttributeLineWidth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The short attribute properties from AttributeLineWidth through AttributePolygonOpen each
        /// take two slots, so their ids climb by two. They run 1610743894, 1610743896, 1610743898
        /// and so on, ending at 1610743922 for the fifteenth, AttributePolygonOpen, with AttributeX
        /// next at 1610743924.
        /// </summary>
        [DispId(1610743896)]
        short AttributeLineStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743898)]
        short AttributeLineColour { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// AttributeSetFill is a short, not a bool, so callers pass a numeric code instead of true
        /// or false.
        /// </summary>
        [DispId(1610743900)]
        short AttributeSetFill { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743902)]
        short AttributeFillColour { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743904)]
        short Attribute3dEffects { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743906)]
        short Attribute3dEffectDepth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743908)]
        short AttributeShadowColour { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743910)]
        short AttributeHiLightColour { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743912)]
        short AttributeLoLightColour { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743914)]
        short AttributeRectangleStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// AttributeStartAngle and AttributeEndAngle are shorts, so only whole-number angles cross;
        /// a fractional value has to be rounded before it is assigned.
        /// </summary>
        [DispId(1610743916)]
        short AttributeStartAngle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743918)]
        short AttributeEndAngle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743920)]
        short AttributeEllipseStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743922)]
        short AttributePolygonOpen { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// AttributeX, AttributeY, AttributeExtentX and AttributeExtentY are read-only methods with
        /// one slot each, so their ids step by one from 1610743924 to 1610743927. AttributeXEx and
        /// AttributeYEx further down are separate slots with the same short return.
        /// </summary>
        [DispId(1610743924)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AttributeX();
        [DispId(1610743925)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AttributeY();
        [DispId(1610743926)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AttributeExtentX();
        [DispId(1610743927)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AttributeExtentY();
        /// <summary>
        /// Returns four outs in the same start-then-end order in which the Draw calls take their
        /// inputs.
        /// </summary>
        [DispId(1610743928)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttributeBaseCoordinates(out short pnXPos, out short pnYPos, out short pnXPosEnd, out short pnYPosEnd);
        /// <summary>
        /// Takes six doubles in the order dA, dB, dC, dD, dH, dK, and
        /// AttributeTransformationMatrixGet returns them in that same order, so values read can be
        /// passed back unchanged by position.
        /// </summary>
        [DispId(1610743929)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttributeTransformationMatrixPut([In] double dA, [In] double dB, [In] double dC, [In] double dD, [In] double dH, [In] double dK);
        [DispId(1610743930)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttributeTransformationMatrixGet(out double pdA, out double pdB, out double pdC, out double pdD, out double pdH, out double pdK);
        /// <summary>
        /// Node coordinates come one point per call with no index, so AttributeNodeCoordinatesNext
        /// continues from the server-held position that First sets.
        /// </summary>
        [DispId(1610743931)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttributeNodeCoordinatesFirst(out short pnXPos, out short pnYPos);
        [DispId(1610743932)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AttributeNodeCoordinatesNext(out short pnXPos, out short pnYPos);
        [DispId(1610743933)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AttributeAN();
        /// <summary>
        /// Returns the class as the method result, a BSTR the marshaler copies and frees.
        /// </summary>
        [DispId(1610743934)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AttributeClass();
        // Properties
        [DispId(1610743935)]
        string AttributeText { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// AttributeTextStyle, AttributeTextJustification, AttributeTextFontSize and
        /// AttributeTextColour are shorts, while AttributeTextFont is a string, so font name and
        /// size are set through separate properties.
        /// </summary>
        [DispId(1610743937)]
        short AttributeTextStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743939)]
        short AttributeTextJustification { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743941)]
        string AttributeTextFont { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743943)]
        short AttributeTextFontSize { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743945)]
        short AttributeTextColour { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// PropertyVisibility is a read-write string rather than a bool; its two slots put
        /// PropertiesSymbolSetPut at 1610743949.
        /// </summary>
        [DispId(1610743947)]
        string PropertyVisibility { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// PropertiesSymbolSetPut and PropertiesSymbolSetGet take a type code and five expressions
        /// in the same order, so a Get result passes back to Put position for position. The display
        /// value pair and the first six arguments of the fill colour pair follow the same layout.
        /// </summary>
        [DispId(1610743949)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesSymbolSetPut([In] short nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression1, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression2, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression3, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression4, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression5);
        [DispId(1610743950)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesSymbolSetGet(out short pnType, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5);
        /// <summary>
        /// Symbol entries are addressed by a short nIndex; library and element identify one entry,
        /// and the Get form returns them in the same order for that index.
        /// </summary>
        [DispId(1610743951)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesSymbolSetSymbolPut([In] short nIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement);
        [DispId(1610743952)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesSymbolSetSymbolGet([In] short nIndex, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrElement);
        [DispId(1610743953)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesDisplayValuePut([In] short nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression1, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression2, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression3, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression4, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression5);
        [DispId(1610743954)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesDisplayValueGet(out short pnType, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5);
        /// <summary>
        /// Text entries are written one index at a time, apart from the five expressions set by
        /// PropertiesDisplayValuePut.
        /// </summary>
        [DispId(1610743955)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesDisplayValueTextPut([In] short nIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrText);
        [DispId(1610743956)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesDisplayValueTextGet([In] short nIndex, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrText);
        /// <summary>
        /// Button settings cross as a type code followed by text, font, library and element;
        /// PropertiesButtonGet returns the same five in the same order.
        /// </summary>
        [DispId(1610743957)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesButtonPut([In] short nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrText, [In, MarshalAs(UnmanagedType.BStr)] string bstrFont, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement);
        [DispId(1610743958)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesButtonGet(out short pnType, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrText, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrFont, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrElement);
        /// <summary>
        /// Takes 18 arguments: two shorts for sample count and pixels per sample, then eight
        /// expression-and-colour pairs interleaved, expression first. That makes 2 + 8 × 2 = 18. A
        /// pair that goes unused still needs both positions filled so that later pairs keep their
        /// places.
        /// </summary>
        [DispId(1610743959)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesTrendPut([In] short nNumberOfSamples, [In] short nPixelPerSample, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression1, [In] short nColour1, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression2, [In] short nColour2, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression3, [In] short nColour3, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression4, [In] short nColour4, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression5, [In] short nColour5, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression6, [In] short nColour6, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression7, [In] short nColour7, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression8, [In] short nColour8);
        /// <summary>
        /// Returns the same 18 values in the same interleaved order as PropertiesTrendPut, all as
        /// outs, so every out variable must be declared even when only one pair is wanted.
        /// </summary>
        [DispId(1610743960)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesTrendGet(out short pnNumberOfSamples, out short pnPixelPerSample, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, out short pnColour1, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, out short pnColour2, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, out short pnColour3, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, out short pnColour4, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5, out short pnColour5, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression6, out short pnColour6, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression7, out short pnColour7, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression8, out short pnColour8);
        /// <summary>
        /// The expression comes first, then library and element; PropertiesCicodeObjectGet mirrors
        /// this order.
        /// </summary>
        [DispId(1610743961)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesCicodeObjectPut([In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement);
        [DispId(1610743962)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesCicodeObjectGet([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrElement);
        /// <summary>
        /// Writes ten values for the transformation chosen by nAction. PropertiesTransformationGet
        /// also takes nAction as an input and returns the other nine, so each action is read and
        /// written separately. The range bounds are doubles while the offsets are shorts, so
        /// offsets must fit -32768 to 32767.
        /// </summary>
        [DispId(1610743963)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesTransformationPut([In] short nAction, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [In] bool bRangeOrUpdate, [In] double dRangeMin, [In] double dRangeMax, [In] short nOffsetMin, [In] short nOffsetMax, [In] bool bCustom, [In] short nCentreOffsetRight, [In] short nCentreOffsetDown);
        [DispId(1610743964)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesTransformationGet([In] short nAction, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRangeOrUpdate, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out bool pbCustom, out short pnCentreOffsetRight, out short pnCentreOffsetDown);
        /// <summary>
        /// Nine arguments: a type code, five expressions, then a VARIANT_BOOL range switch with
        /// double minimum and maximum; PropertiesFillColourGet returns all nine in the same order.
        /// </summary>
        [DispId(1610743965)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesFillColourPut([In] short nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression1, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression2, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression3, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression4, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression5, [In] bool bRangeOn, [In] double dRangeMin, [In] double dRangeMax);
        [DispId(1610743966)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesFillColourGet(out short pnType, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5, out bool pbRangeOn, out double pdRangeMin, out double pdRangeMax);
        /// <summary>
        /// Colour entries are written one index at a time, each as a colour, a limit and an
        /// operator code, all shorts; PropertiesFillColourColourGet returns those three for a given
        /// index in the same order.
        /// </summary>
        [DispId(1610743967)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesFillColourColourPut([In] short nIndex, [In] short nColour, [In] short nLimit, [In] short nOperator);
        [DispId(1610743968)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesFillColourColourGet([In] short nIndex, out short pnColour, out short pnLimit, out short pnOperator);
        /// <summary>
        /// Like the transformation call, the fill level pairs a double range with short offsets,
        /// then adds a direction code and a background colour; PropertiesFillLevelGet returns all
        /// eight in the same order.
        /// </summary>
        [DispId(1610743969)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesFillLevelPut([In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [In] bool bRange, [In] double dRangeMin, [In] double dRangeMax, [In] short nOffsetMin, [In] short nOffsetMax, [In] short nFillDirection, [In] short nBackgroundColour);
        [DispId(1610743970)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesFillLevelGet([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRange, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out short pnFillDirection, out short pnBackgroundColour);
        /// <summary>
        /// Touch input is keyed by nAction on both put and get, so each action's expression,
        /// logging text and repeat rate are stored and read separately.
        /// </summary>
        [DispId(1610743971)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesInputTouchPut([In] short nAction, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [In, MarshalAs(UnmanagedType.BStr)] string bstrLogging, [In] short nRepeatRate);
        [DispId(1610743972)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesInputTouchGet([In] short nAction, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLogging, out short pnRepeatRate);
        /// <summary>
        /// Keyboard entries are addressed by nIndex and take nArea and nPrivilege as shorts here.
        /// PageKeyboardCommandsPut further down takes the same-named values as strings, so values
        /// cannot move between the two calls without conversion.
        /// </summary>
        [DispId(1610743973)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesInputKeyboardPut([In] short nIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrKeySequence, [In, MarshalAs(UnmanagedType.BStr)] string bstrCommand, [In] short nArea, [In] short nPrivilege, [In, MarshalAs(UnmanagedType.BStr)] string bstrLogging);
        [DispId(1610743974)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesInputKeyboardGet([In] short nIndex, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrKeySequence, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrCommand, out short pnArea, out short pnPrivilege, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLogging);
        /// <summary>
        /// Description, tooltip, area, privilege and log device are written together;
        /// PropertiesAccessGeneralGet returns them in the same order, with area and privilege as
        /// shorts.
        /// </summary>
        [DispId(1610743975)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesAccessGeneralPut([In, MarshalAs(UnmanagedType.BStr)] string bstrDescription, [In, MarshalAs(UnmanagedType.BStr)] string bstrTooltip, [In] short nArea, [In] short nPrivilege, [In, MarshalAs(UnmanagedType.BStr)] string bstrLogDevice);
        [DispId(1610743976)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesAccessGeneralGet([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrDescription, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrTooltip, out short pnArea, out short pnPrivilege, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLogDevice);
        /// <summary>
        /// Disable settings cross as an expression, a VARIANT_BOOL flag and a short style code, and
        /// the Get form keeps that order.
        /// </summary>
        [DispId(1610743977)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesAccessDisablePut([In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [In] bool bInsufficient, [In] short nDisableStyle);
        [DispId(1610743978)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesAccessDisableGet([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbInsufficient, out short pnDisableStyle);
        /// <summary>
        /// Takes no arguments, so the dialog opens for the server's current selection.
        /// </summary>
        [DispId(1610743979)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesShowDialog();
        // Project Maintenance
        [DispId(1610743980)]
        bool OptionDisplayPropertiesOnNew { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// OptionSnapToGrid and OptionSnapToGuidelines are bool properties with two slots each,
        /// which is why ProjectSelect's id, 1610743986, sits two above 1610743984.
        /// </summary>
        [DispId(1610743982)]
        bool OptionSnapToGrid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610743984)]
        bool OptionSnapToGuidelines { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// ProjectSelect takes a project name and ProjectSelected returns one, both as BSTRs; the
        /// returned value is a fresh managed string each call, so equality checks against it use
        /// ordinary string comparison.
        /// </summary>
        [DispId(1610743986)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProjectSelect([In, MarshalAs(UnmanagedType.BStr)] string bstrProject);
        [DispId(1610743987)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProjectSelected();
        /// <summary>
        /// ProjectFirst and ProjectNext return names through the method result and take no position
        /// argument, so the walk relies on server-held state set by ProjectFirst.
        /// ProjectFirstInclude and ProjectNextInclude form a second, separate walk.
        /// </summary>
        [DispId(1610743988)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProjectFirst();
        [DispId(1610743989)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProjectNext();
        [DispId(1610743990)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProjectFirstInclude();
        [DispId(1610743991)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProjectNextInclude();
        /// <summary>
        /// ProjectUpgrade and ProjectUpgradeAll take no arguments, so any project the single form
        /// works on comes from state the server already holds.
        /// </summary>
        [DispId(1610743992)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProjectUpgrade();
        [DispId(1610743993)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProjectUpgradeAll();
        [DispId(1610743994)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProjectPackLibraries();
        /// <summary>
        /// The only input is a bool, marshaled as a VARIANT_BOOL.
        /// </summary>
        [DispId(1610743995)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProjectUpdatePages([In] bool bFastUpdate);
        [DispId(1610743996)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProjectPackDatabase();
        [DispId(1610743997)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProjectCompile();
        /// <summary>
        /// ClipboardCut, ClipboardCopy and ClipboardPaste take no arguments, so no managed data
        /// crosses; the content moves through the server and the system clipboard.
        /// </summary>
        [DispId(1610743998)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClipboardCut();
        [DispId(1610743999)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClipboardCopy();
        [DispId(1610744000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClipboardPaste();
        [DispId(1610744001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConvertToBitmap();
        /// <summary>
        /// SelectionEventEnabled and BrokenLinkCancelEnabled each span two slots, so Quit's id,
        /// 1610744006, is two above 1610744004.
        /// </summary>
        [DispId(1610744002)]
        bool SelectionEventEnabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(1610744004)]
        bool BrokenLinkCancelEnabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Calling Quit does not release the runtime callable wrapper's own reference to the
        /// object; that is dropped by Marshal.ReleaseComObject or when the wrapper is finalized.
        /// </summary>
        [DispId(1610744006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Quit();
        /// <summary>
        /// The status text is sent as a BSTR and nothing comes back.
        /// </summary>
        [DispId(1610744007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DisplayInStatusBar([In, MarshalAs(UnmanagedType.BStr)] string bstrStatusText);
        /// <summary>
        /// Unlike PropertiesInputKeyboardPut, nArea and nPrivilege here are strings marshaled as
        /// BSTR despite their n prefix, so numeric values must be formatted as text before the
        /// call.
        /// </summary>
        [DispId(1610744008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageKeyboardCommandsPut([In] short nIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrKeySequence, [In, MarshalAs(UnmanagedType.BStr)] string bstrCommand, [In, MarshalAs(UnmanagedType.BStr)] string nArea, [In, MarshalAs(UnmanagedType.BStr)] string nPrivilege, [In, MarshalAs(UnmanagedType.BStr)] string bstrLogging);
        /// <summary>
        /// Hands area and privilege back as strings as well, in the same order
        /// PageKeyboardCommandsPut takes them.
        /// </summary>
        [DispId(1610744009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageKeyboardCommandsGet([In] short nIndex, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrKeySequence, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrCommand, [Out, MarshalAs(UnmanagedType.BStr)] out string pnArea, [Out, MarshalAs(UnmanagedType.BStr)] out string pnPrivilege, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrLogging);
        /// <summary>
        /// Takes a base and a file name as two strings, in the same positions as PageOpen's project
        /// and file.
        /// </summary>
        [DispId(1610744010)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelect([In, MarshalAs(UnmanagedType.BStr)] string bstrBase, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// AttributeXEx and AttributeYEx are separate slots from AttributeX and AttributeY; all
        /// four return a short.
        /// </summary>
        [DispId(1610744011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AttributeXEx();
        [DispId(1610744012)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short AttributeYEx();
        /// <summary>
        /// The InGenie pair follows the same First-then-Next pattern as the other object walks,
        /// with no argument to keep them apart.
        /// </summary>
        [DispId(1610744013)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectFirstObjectInGenie();
        [DispId(1610744014)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageSelectNextObjectInGenie();
        /// <summary>
        /// The Get and Put calls list the four shorts in the same order: movement rotational,
        /// scaling horizontal, scaling vertical, slider rotational. Values read can therefore be
        /// written back by position.
        /// </summary>
        [DispId(1610744015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesTransCentreOffsetExpressGet(out short movementRotationalExpress,  out short scalingHorizontalExpress, out short scalingVerticalExpress, out short sliderRotationalExpress );
        [DispId(1610744016)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PropertiesTransCentreOffsetExpressPut([In] short movementRotationalExpress,  [In]  short scalingHorizontalExpress,  [In]  short scalingVerticalExpress, [In] short sliderRotationalExpress );
        /// <summary>
        /// PageEnvironmentFirst returns the first property and its value. Unlike the position-free
        /// walks elsewhere, PageEnvironmentNext takes the current property name as input, so the
        /// caller passes back the name from the previous call to move on.
        /// </summary>
        [DispId(1610744017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageEnvironmentFirst([Out, MarshalAs(UnmanagedType.BStr)] out string property, [Out, MarshalAs(UnmanagedType.BStr)] out string value);
        [DispId(1610744018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageEnvironmentNext([In, MarshalAs(UnmanagedType.BStr)]string currentProperty, [Out, MarshalAs(UnmanagedType.BStr)] out string property, [Out, MarshalAs(UnmanagedType.BStr)] out string value);
        /// <summary>
        /// PageEnvironmentAdd takes a property and its value; PageEnvironmentRemove needs only the
        /// property name, the same kind of string the walk returns.
        /// </summary>
        [DispId(1610744019)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageEnvironmentAdd([In, MarshalAs(UnmanagedType.BStr)] string property, [In, MarshalAs(UnmanagedType.BStr)] string value);
        [DispId(1610744020)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageEnvironmentRemove([In, MarshalAs(UnmanagedType.BStr)] string property);
        /// <summary>
        /// The four event commands are read and written in the same order (on entry, on exit, while
        /// shown, on shown), so a Get result can go to PageEventsPut by position.
        /// </summary>
        [DispId(1610744021)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageEventsGet([Out, MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnEntryCommand, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnExitCommand, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrEventWhileShownCommand, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnShownCommand);
        [DispId(1610744022)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageEventsPut([In, MarshalAs(UnmanagedType.BStr)] string bstrEventOnEntryCommand, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventOnExitCommand, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventWhileShownCommand, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventOnShownCommand);
        /// <summary>
        /// The template walk is a separate First/Next pair with the same empty signature as the
        /// page object walks.
        /// </summary>
        [DispId(1610744023)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageTemplateSelectFirstObject();
        [DispId(1610744024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageTemplateSelectNextObject();
        /// <summary>
        /// LockObject and UnLockObject take no arguments and act on the current selection;
        /// BreakLockMode is a separate bool property.
        /// </summary>
        [DispId(1610744025)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LockObject();
        [DispId(1610744026)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnLockObject();
        [DispId(1610744027)]
        bool BreakLockMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// AttributeRawOrient has a getter only, so it takes one slot, and PageAppearanceSet's id,
        /// 1610744030, is just one above 1610744029.
        /// </summary>
        [DispId(1610744029)]
        short AttributeRawOrient { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Takes no project, unlike PageAppearanceGet; width, height and colour are shorts, in that
        /// order after the titlebar flag.
        /// </summary>
        [DispId(1610744030)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PageAppearanceSet([In, MarshalAs(UnmanagedType.BStr)] string templateStyle, [In, MarshalAs(UnmanagedType.BStr)] string templateName, [In] short resolution, [In] bool titlebar, [In] short width, [In] short height, [In] short colour);
        /// <summary>
        /// The reserved members are marked hidden (TypeLibFuncFlags.FHidden) so type browsers do not
        /// list them. They still occupy vtable slots and must stay in place, as the server declares
        /// them.
        /// </summary>
        [DispId(1610744031)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved15();
        /// <summary>
        /// _Reserved15 through _Reserved30 are sixteen void, parameterless slots with ids
        /// 1610744031 to 1610744046, one apiece; a member added after them would take 1610744047
        /// under the one-per-slot pattern.
        /// </summary>
        [DispId(1610744032)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved16();
        [DispId(1610744033)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved17();
        [DispId(1610744034)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved18();
        [DispId(1610744035)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved19();
        /// <summary>
        /// Removing a reserved entry from the middle would shift every later slot by one, so an
        /// early-bound call to a later member would run the wrong server method.
        /// </summary>
        [DispId(1610744036)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved20();
        [DispId(1610744037)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved21();
        [DispId(1610744038)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved22();
        [DispId(1610744039)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved23();
        [DispId(1610744040)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved24();
        [DispId(1610744041)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved25();
        [DispId(1610744042)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved26();
        [DispId(1610744043)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved27();
        [DispId(1610744044)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved28();
        [DispId(1610744045)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved29();
        /// <summary>
        /// _Reserved30 is the last member and closes the vtable layout declared here; a member
        /// added later goes below it so that earlier slots keep their places.
        /// </summary>
        [DispId(1610744046)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved30();
    }
}
