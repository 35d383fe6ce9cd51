/*
 * Wraps a COM coclass for .NET. Every member is extern with MethodImpl InternalCall, so no managed
 * body runs: the runtime-callable wrapper marshals each call to the COM object created from the
 * class Guid, and a failing HRESULT comes back as an exception. The public virtual members serve
 * calls made on the class type. The explicit IGraphicsBuilder and IGraphicsBuilder2 members serve
 * calls made through those interface references, and all of them reach the same COM instance. Many
 * calls name no page or object, so their target is state the COM object keeps between calls, and
 * call order matters. Strings cross as BSTRs, bool as VARIANT_BOOL and coordinates as 16-bit
 * shorts, and the eight events at the end arrive through the IGraphicsBuilderEvents source
 * interface.
 */
namespace GraphicsBuilder {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///   Class GraphicsBuilderClass
    /// </summary>
    [ComImport()]
    [Guid("EB087A43-4189-46A9-8819-F717B9963C31")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    [ComSourceInterfaces(typeof(IGraphicsBuilderEvents))]
    public class GraphicsBuilderClass : IGraphicsBuilder, GraphicsBuilder, IGraphicsBuilderEvents_Event, IGraphicsBuilder2 {
        /// <summary>
        /// The six arguments are marshalled in declaration order: three BSTR strings, a 16-bit
        /// nResolution and two bools that cross as VARIANT_BOOL (true as -1, false as 0).
        /// nResolution cannot hold values outside -32768..32767, so an int must be cast first, and
        /// the cast wraps: (short)40000 arrives as -25536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern void PageNew([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar, [In()] bool bLinked);

        /// <summary>
        /// Only a page-type code is passed, with no project, style or template. Any project or
        /// template the new page needs must therefore come from state the COM object already holds,
        /// not from this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void PageNewEx([In()] short nPageType);

        /// <summary>
        /// Has exactly the same parameter list and types as PageNew, and only the name and DispId
        /// 1610743812 tell them apart. The compiler cannot catch a call to the wrong one of the
        /// pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void PageNewTemplate([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar, [In()] bool bLinked);

        /// <summary>
        /// Addresses a page by project name plus file name. PageSaveAs and PageDelete use this same
        /// pair in the same order, so one pair of strings can feed all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void PageOpen([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);

        /// <summary>
        /// Addresses a page by project, library and element, followed by a page-type short.
        /// PageDeleteEx takes exactly these four in this order. PageNewEx and PageNewLibrary take
        /// the same short nPageType, so one variable can feed all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern void PageOpenEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nPageType);

        /// <summary>
        /// Takes the first five parameters of PageNewTemplate, without bLinked. PageDeleteTemplate
        /// takes exactly these five in the same order, so a template found by one can be addressed
        /// by the other with the same values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void PageOpenTemplate([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar);

        /// <summary>
        /// Takes no argument and returns nothing, so its only effect is a change of state inside
        /// the COM object. No value passed to or from this call carries a position, so any position
        /// that PageSelectNext continues from lives in the COM object, not in the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void PageSelectFirst();

        /// <summary>
        /// Returns void, so nothing in this wrapper tells the caller that the sequence has ended.
        /// Any such signal has to come from the server, for example as a failing HRESULT that the
        /// runtime turns into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void PageSelectNext();

        /// <summary>
        /// No argument names the page, so which page is written is decided by state the COM object
        /// holds from earlier calls on this same instance, such as PageOpen or PageNew.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void PageSave();

        /// <summary>
        /// Takes the same project-and-file pair as PageOpen, in the same order. A pair used to open
        /// a page can be reused here, or replaced by new names to write elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void PageSaveAs([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);

        /// <summary>
        /// Mirrors PageOpenEx without the trailing nPageType: project, library and element, all
        /// BSTRs in that order. There is no way here to pass a page type, so any type the saved
        /// element gets is decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern void PageSaveAsEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);

        /// <summary>
        /// Has no parameters, so it acts on whatever page the COM object currently holds. Calls
        /// that need an open page and come after it depend on the server's state, not on anything
        /// this wrapper keeps.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern void PageClose();

        /// <summary>
        /// Addressed like PageOpen, plus one bool. bDeleteAssociatedRecords is marshalled as a
        /// VARIANT_BOOL, so true crosses as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern void PageDelete([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile, [In()] bool bDeleteAssociatedRecords);

        /// <summary>
        /// Takes the same four parameters as PageOpenEx in the same order (project, library,
        /// element, page type). A variable set used to open an element can be passed here
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        public virtual extern void PageDeleteEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nPageType);

        /// <summary>
        /// Takes the same five parameters as PageOpenTemplate (project, style, template,
        /// resolution, titlebar). The same short range limit on nResolution applies as in PageNew.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void PageDeleteTemplate([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar);

        /// <summary>
        /// Takes project, library and a page type but no element name. PageOpenEx, PageSaveAsEx and
        /// PageDeleteEx all add a bstrElement after the library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern void PageNewLibrary([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [In()] short nPageType);

        /// <summary>
        /// First of five no-argument First/Next pairs in this class with Object in their names:
        /// plain, Ex, InGroup, InGenie and Template. None returns a value. Anything about the
        /// result has to be read through other parameterless calls, such as AttributeAN or
        /// AttributeClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        public virtual extern void PageSelectFirstObject();

        /// <summary>
        /// The wrapper enforces no order between this and PageSelectFirstObject. Any rule that the
        /// First call must come before it is kept only by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        public virtual extern void PageSelectNextObject();

        /// <summary>
        /// Has the same empty signature as PageSelectFirstObject. Only the name and DispId
        /// 1610743828 distinguish the Ex pair from the plain pair, so swapping one for the other
        /// still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        public virtual extern void PageSelectFirstObjectEx();

        /// <summary>
        /// Pairs with PageSelectFirstObjectEx. Like every Next call in this class, it takes no
        /// cursor, so it continues from whatever state the server kept after the matching First
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        public virtual extern void PageSelectNextObjectEx();

        /// <summary>
        /// Starts the group-scoped pair. No group is named in the call, so the group it looks into
        /// is whatever the COM object holds as current from earlier selection calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        public virtual extern void PageSelectFirstObjectInGroup();

        /// <summary>
        /// Continues the pair started by PageSelectFirstObjectInGroup. It has no return value and
        /// no out parameter, so reaching the end of the group cannot be seen from this call's
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        public virtual extern void PageSelectNextObjectInGroup();

        /// <summary>
        /// nAN is a 16-bit short, the same type AttributeAN returns. A number read from AttributeAN
        /// can be passed back here without any conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern void PageSelectObject([In()] short nAN);

        /// <summary>
        /// Takes the same single short nAN as PageSelectObject and differs only in name and DispId.
        /// PageGroupSelectedObjects takes no list, so any set it acts on is what earlier calls on
        /// this instance built up inside the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743833)]
        public virtual extern void PageSelectObjectAdd([In()] short nAN);

        /// <summary>
        /// Takes no list of objects. What gets grouped depends entirely on selection state left by
        /// earlier calls such as PageSelectObject and PageSelectObjectAdd.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743834)]
        public virtual extern void PageGroupSelectedObjects();

        /// <summary>
        /// Has no parameters, so it acts on whatever single object the COM object holds as selected
        /// at the time of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        public virtual extern void PageUngroupSelectedObject();

        /// <summary>
        /// Names no object, so the one removed is decided by the server's current selection. This
        /// makes the preceding select call part of the required order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        public virtual extern void PageDeleteObject();

        /// <summary>
        /// Returns a plain 32-bit int, not an IntPtr. Code that needs a handle type has to convert
        /// it, e.g. new IntPtr(value), and nothing in this wrapper checks that the number refers to
        /// a live window.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        public virtual extern int PageActiveWindowHandle();

        /// <summary>
        /// Both shorts are In/Out by ref. The caller's values are sent, and the same variables are
        /// overwritten with what the server returns, so originals needed later must be copied
        /// first. For example, x = 100 and y = 50 go in, and after the call both variables hold the
        /// server's results instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743838)]
        public virtual extern void PageConvertWindowCoordinates([In()] [Out()] ref short pnXPos, [In()] [Out()] ref short pnYPos);

        /// <summary>
        /// Takes no printer, page or range arguments. Every choice about what is printed and where
        /// is left to the COM object and its current state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743839)]
        public virtual extern void PagePrint();

        /// <summary>
        /// Takes only a file name as a BSTR. Nothing here says which page receives the import, so
        /// that comes from the page state the COM object holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        public virtual extern void PageImport([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);

        /// <summary>
        /// nSize is a 16-bit short, so any size computed as an int must be cast and is limited to
        /// -32768..32767. The result goes to the clipboard rather than back through this call,
        /// which returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743841)]
        public virtual extern void PageThumbnailToClipboard([In()] short nSize);

        /// <summary>
        /// The BSTR the server returns is copied into a managed string, and the marshaller frees
        /// the native BSTR. The caller holds only the managed copy and has nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PageName();

        /// <summary>
        /// All eight parameters are out, so the caller's variables are only written and their prior
        /// values are ignored. PageAppearanceSet takes seven values and no project. Forwarding the
        /// results there means dropping pbstrProject and passing the remaining seven in order:
        /// style, template, resolution, titlebar, width, height and colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743857)]
        public virtual extern void PageAppearanceGet(
                    [MarshalAs(UnmanagedType.BStr)] out string pbstrProject,
                    [MarshalAs(UnmanagedType.BStr)] out string pbstrStyle,
                    [MarshalAs(UnmanagedType.BStr)] out string pbstrTemplate,
                    out short pnResolution,
                    out bool pbTitlebar,
                    out short pnWidth,
                    out short pnHight,
                    out short pnColour);

        /// <summary>
        /// Places a library object named by project, library and element, with a short type code
        /// and a bLinked flag. No position is passed; LibraryObjectPlaceEx is the overload-like
        /// variant that adds one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743858)]
        public virtual extern void LibraryObjectPlace([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nLibraryObjectType, [In()] bool bLinked);

        /// <summary>
        /// Identical to LibraryObjectPlace in its first five parameters, with nXPos and nYPos
        /// appended as shorts. A position beyond 32767 cannot be expressed, e.g. 32768 cast to
        /// short arrives as -32768.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743859)]
        public virtual extern void LibraryObjectPlaceEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nLibraryObjectType, [In()] bool bLinked, [In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Returns one name/value pair per call through two out BSTRs. There is no index or count,
        /// so the pairs are read by calling this once and then LibraryObjectNextProperty
        /// repeatedly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743860)]
        public virtual extern void LibraryObjectFirstProperty([MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);

        /// <summary>
        /// Same two out strings as LibraryObjectFirstProperty and no cursor argument. The position
        /// between calls is held by the COM object, and the void return gives no end marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743861)]
        public virtual extern void LibraryObjectNextProperty([MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);

        /// <summary>
        /// Writes a single name/value pair. It has the same two-string shape and order as the
        /// First/Next readers, so a pair read by them can be passed back here unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743862)]
        public virtual extern void LibraryObjectPutProperty([MarshalAs(UnmanagedType.BStr)] [In()] string bstrPropertyName, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrPropertyValue);

        /// <summary>
        /// Unlike LibraryObjectFirstProperty, this names the library object explicitly by project,
        /// library and element before returning the first pair. LibraryObjectNextPropertyEx takes
        /// no names, so it depends on what this call set up in the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743863)]
        public virtual extern void LibraryObjectFirstPropertyEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);

        /// <summary>
        /// Takes only the two out strings. Which object it continues over comes from the preceding
        /// LibraryObjectFirstPropertyEx call on the same instance, not from any argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743864)]
        public virtual extern void LibraryObjectNextPropertyEx([MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);

        /// <summary>
        /// All four parameters are out. The three strings come back in the project, library,
        /// element order that LibraryObjectPlace takes, and pnLibObjectType is a short like its
        /// nLibraryObjectType, so they can be passed to it in order with bLinked added.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743865)]
        public virtual extern void LibraryObjectName([MarshalAs(UnmanagedType.BStr)] out string bstrProject, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement, out short pnLibObjectType);

        /// <summary>
        /// Sets a point as two shorts. LibraryObjectHotspotGet returns the same two values in the
        /// same x, y order, so a read-then-write round trip needs no reordering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743866)]
        public virtual extern void LibraryObjectHotspotPut([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Both results are out shorts. Their prior values are discarded, and what they hold
        /// afterwards is whatever the server writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743867)]
        public virtual extern void LibraryObjectHotspotGet(out short pnXPos, out short pnYPos);

        /// <summary>
        /// Takes only a short type code, of the same type LibraryObjectPlace uses for
        /// nLibraryObjectType. Whatever the dialog produces is not returned through this void call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743868)]
        public virtual extern void LibraryShowPasteDialog([In()] short nLibraryObjectType);

        /// <summary>
        /// Only the target coordinates are passed. The object moved is not named, so it is whatever
        /// the COM object holds as current from earlier selection or placement calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743871)]
        public virtual extern void PositionAt([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// No angle parameter exists, so this wrapper offers no way to choose how far to rotate.
        /// The object acted on is again taken from server state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743872)]
        public virtual extern void PositionRotate();

        /// <summary>
        /// Takes no axis or object argument. PositionMirrorHorizontal is its counterpart, and both
        /// act only on the server's current object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743873)]
        public virtual extern void PositionMirrorVertical();

        /// <summary>
        /// Same empty signature as PositionMirrorVertical. Only the name and DispId 1610743874
        /// distinguish the two, so a swapped call still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743874)]
        public virtual extern void PositionMirrorHorizontal();

        /// <summary>
        /// First of two z-order pairs, SendToBack/BringToFront and BringForwards/SendBackwards.
        /// None takes a count or target, so moving several layers at once means calling the
        /// single-step methods repeatedly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743875)]
        public virtual extern void PositionSendToBack();

        /// <summary>
        /// Counterpart of PositionSendToBack with the same empty signature. The object moved is the
        /// server's current one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743876)]
        public virtual extern void PositionBringToFront();

        /// <summary>
        /// Takes no count, so each call can only change order by whatever single step the server
        /// applies. Several steps need several calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743877)]
        public virtual extern void PositionBringForwards();

        /// <summary>
        /// Counterpart of PositionBringForwards. Like all eight Position methods, it names no
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743878)]
        public virtual extern void PositionSendBackwards();

        /// <summary>
        /// Takes a start point (nXPos, nYPos) and an end point (nXPosEnd, nYPosEnd) as shorts.
        /// DrawRectangle, DrawEllipse, DrawButton and DrawTrend share this four-short layout. An
        /// end x computed as 33000 must be cast and arrives as -32536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743879)]
        public virtual extern void DrawLine([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);

        /// <summary>
        /// Same four-short signature as DrawLine. Nothing in the wrapper requires the end point to
        /// be greater than the start point, so any ordering rule is the server's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743880)]
        public virtual extern void DrawRectangle([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);

        /// <summary>
        /// Same four-short layout as DrawRectangle. Only the name and DispId 1610743881 tell the
        /// two apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743881)]
        public virtual extern void DrawEllipse([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);

        /// <summary>
        /// The polygon is not passed as an array. This call takes one point, DrawPolygonLine takes
        /// one point per call and DrawPolygonEnd takes none, so any partly built shape lives in the
        /// COM object between calls. A triangle is Start(0,0), Line(100,0), Line(50,80), End():
        /// four calls for three points.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743882)]
        public virtual extern void DrawPolygonStart([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Takes exactly one point. Adding n points after the start takes n calls, each a separate
        /// COM round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743883)]
        public virtual extern void DrawPolygonLine([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Takes no arguments. Whatever shape has been accumulated since DrawPolygonStart is what
        /// the server receives as complete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743884)]
        public virtual extern void DrawPolygonEnd();

        /// <summary>
        /// Begins the same kind of three-method sequence as DrawPolygonStart: one start point, any
        /// number of DrawPipeSection points, then DrawPipeEnd with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743885)]
        public virtual extern void DrawPipeStart([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// One point per call, like DrawPolygonLine. The points are accumulated by the server, not
        /// by this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743886)]
        public virtual extern void DrawPipeSection([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Takes no arguments and finishes whatever pipe the COM object has built since
        /// DrawPipeStart on this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743887)]
        public virtual extern void DrawPipeEnd();

        /// <summary>
        /// The text comes first and the position after it, unlike the other Draw methods, which
        /// take only coordinates. The string crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743888)]
        public virtual extern void DrawText([MarshalAs(UnmanagedType.BStr)] [In()] string bstrText, [In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Takes only a position. Whatever value or expression the object shows is not set here; no
        /// parameter carries one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743889)]
        public virtual extern void DrawNumber([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Same four-short layout as DrawLine. Any label text is not passed here;
        /// PropertiesButtonPut is the member in this class whose parameters include a text and a
        /// font.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743890)]
        public virtual extern void DrawButton([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);

        /// <summary>
        /// Takes only a position. The expressions and symbols are not part of this call;
        /// PropertiesSymbolSetPut and PropertiesSymbolSetSymbolPut take those kinds of values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743891)]
        public virtual extern void DrawSymbolSet([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Same four-short layout as DrawRectangle. Sample counts and pen expressions are not
        /// passed here; PropertiesTrendPut and PropertiesTrendPutEx carry them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743892)]
        public virtual extern void DrawTrend([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);

        /// <summary>
        /// Takes only a position, two shorts. No expression, library or element is passed in this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743893)]
        public virtual extern void DrawCicodeObject([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Returns a 16-bit value with no argument, so it reads from whatever object the COM object
        /// holds as current. AttributeXEx is a separate member with the same signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743924)]
        public virtual extern short AttributeX();

        /// <summary>
        /// Like AttributeX, it names no object and returns a short. The range of any coordinate it
        /// reports is -32768..32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743925)]
        public virtual extern short AttributeY();

        /// <summary>
        /// Parameterless and returns a short. It pairs with AttributeExtentY for the two axes of
        /// the same current object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743926)]
        public virtual extern short AttributeExtentX();

        /// <summary>
        /// Counterpart of AttributeExtentX with the same empty signature and a short return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743927)]
        public virtual extern short AttributeExtentY();

        /// <summary>
        /// All four results are out shorts, in the same start-x, start-y, end-x, end-y order that
        /// DrawRectangle takes. They can be passed to it positionally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743928)]
        public virtual extern void AttributeBaseCoordinates(out short pnXPos, out short pnYPos, out short pnXPosEnd, out short pnYPosEnd);

        /// <summary>
        /// Six doubles passed by value in the order A, B, C, D, H, K.
        /// AttributeTransformationMatrixGet returns them through out parameters in the same order,
        /// so values read there can be passed back here in the same positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743929)]
        public virtual extern void AttributeTransformationMatrixPut([In()] double dA, [In()] double dB, [In()] double dC, [In()] double dD, [In()] double dH, [In()] double dK);

        /// <summary>
        /// All six are out doubles. The caller's variables need no initial value and are written in
        /// the same A, B, C, D, H, K order the Put method takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743930)]
        public virtual extern void AttributeTransformationMatrixGet(out double pdA, out double pdB, out double pdC, out double pdD, out double pdH, out double pdK);

        /// <summary>
        /// Returns one node per call through two out shorts, with no count. A caller reads the
        /// first node here and later ones through AttributeNodeCoordinatesNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743931)]
        public virtual extern void AttributeNodeCoordinatesFirst(out short pnXPos, out short pnYPos);

        /// <summary>
        /// Same two out shorts and no cursor argument, so the position is kept by the COM object.
        /// The void return gives no end marker of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743932)]
        public virtual extern void AttributeNodeCoordinatesNext(out short pnXPos, out short pnYPos);

        /// <summary>
        /// Returns a short of the same type PageSelectObject and PageSelectObjectAdd take for nAN.
        /// The value can be stored and later passed to them directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743933)]
        public virtual extern short AttributeAN();

        /// <summary>
        /// Returns a BSTR copied into a managed string. The native string is freed by the
        /// marshaller, so there is nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743934)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AttributeClass();

        /// <summary>
        /// nType plus exactly five expression strings, with no optional parameters declared. C#
        /// callers must pass all five even when fewer are used, for example empty strings for the
        /// rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743949)]
        public virtual extern void PropertiesSymbolSetPut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5);

        /// <summary>
        /// Six out parameters in the same order PropertiesSymbolSetPut takes, so a read followed by
        /// a write needs no reordering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743950)]
        public virtual extern void PropertiesSymbolSetGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5);

        /// <summary>
        /// nIndex selects one entry, and each call sets one library/element pair. Setting k entries
        /// takes k calls with different indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743951)]
        public virtual extern void PropertiesSymbolSetSymbolPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);

        /// <summary>
        /// nIndex is the only input. The library and element come back as out BSTRs for that one
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743952)]
        public virtual extern void PropertiesSymbolSetSymbolGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement);

        /// <summary>
        /// Same shape as PropertiesSymbolSetPut: a short type followed by five expression strings,
        /// all required by the signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743953)]
        public virtual extern void PropertiesDisplayValuePut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5);

        /// <summary>
        /// Six outs mirroring PropertiesDisplayValuePut, so values read here can be written back in
        /// the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743954)]
        public virtual extern void PropertiesDisplayValueGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5);

        /// <summary>
        /// Indexed like PropertiesSymbolSetSymbolPut, but each entry holds a single text string
        /// instead of a library/element pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743955)]
        public virtual extern void PropertiesDisplayValueTextPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrText);

        /// <summary>
        /// nIndex is input only; the text for that index comes back as one out BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743956)]
        public virtual extern void PropertiesDisplayValueTextGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrText);

        /// <summary>
        /// Five parameters in the order type, text, font, library, element. Font travels as a BSTR,
        /// not as a size or style number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743957)]
        public virtual extern void PropertiesButtonPut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrText, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFont, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);

        /// <summary>
        /// Five outs in the same order as PropertiesButtonPut.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743958)]
        public virtual extern void PropertiesButtonGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrText, [MarshalAs(UnmanagedType.BStr)] out string pbstrFont, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement);

        /// <summary>
        /// Eighteen parameters: two counts, then eight expression/colour pairs interleaved.
        /// Counting from 1, expression k sits at position 2k+1 and its colour at 2k+2, so pen 8's
        /// expression is 17th and its colour 18th. Colours here are shorts; PropertiesTrendPutEx is
        /// the form with int on/off colours.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743959)]
        public virtual extern void PropertiesTrendPut([In()] short nNumberOfSamples, [In()] short nPixelPerSample, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [In()] short nColour1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [In()] short nColour2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [In()] short nColour3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [In()] short nColour4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5, [In()] short nColour5, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression6, [In()] short nColour6, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression7, [In()] short nColour7, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression8, [In()] short nColour8);

        /// <summary>
        /// Eighteen outs in exactly the order PropertiesTrendPut takes, so a read-then-write round
        /// trip passes the same variables in the same positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743960)]
        public virtual extern void PropertiesTrendGet(out short pnNumberOfSamples, out short pnPixelPerSample, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, out short pnColour1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, out short pnColour2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, out short pnColour3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, out short pnColour4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5, out short pnColour5, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression6, out short pnColour6, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression7, out short pnColour7, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression8, out short pnColour8);

        /// <summary>
        /// Expression, library and element, all BSTRs, in that order. PropertiesCicodeObjectGet
        /// returns them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743961)]
        public virtual extern void PropertiesCicodeObjectPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);

        /// <summary>
        /// Three out BSTRs mirroring PropertiesCicodeObjectPut.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743962)]
        public virtual extern void PropertiesCicodeObjectGet([MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement);

        /// <summary>
        /// Ten parameters. nAction selects which setting is written, and the other nine are its
        /// values: expression, range-or-update flag, min/max range as doubles, min/max offset as
        /// shorts, custom flag, and right/down centre offsets.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743963)]
        public virtual extern void PropertiesTransformationPut([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [In()] bool bRangeOrUpdate, [In()] double dRangeMin, [In()] double dRangeMax, [In()] short nOffsetMin, [In()] short nOffsetMax, [In()] bool bCustom, [In()] short nCentreOffsetRight, [In()] short nCentreOffsetDown);

        /// <summary>
        /// nAction is the only input. The other nine follow PropertiesTransformationPut's order as
        /// out parameters, so reading every action takes one call per nAction value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743964)]
        public virtual extern void PropertiesTransformationGet([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRangeOrUpdate, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out bool pbCustom, out short pnCentreOffsetRight, out short pnCentreOffsetDown);

        /// <summary>
        /// Nine parameters: a short type, five expressions, a range flag and a double min and max.
        /// The five expressions are all required by the signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743965)]
        public virtual extern void PropertiesFillColourPut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5, [In()] bool bRangeOn, [In()] double dRangeMin, [In()] double dRangeMax);

        /// <summary>
        /// Nine outs in PropertiesFillColourPut's order, which makes this pair round-trippable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743966)]
        public virtual extern void PropertiesFillColourGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5, out bool pbRangeOn, out double pdRangeMin, out double pdRangeMax);

        /// <summary>
        /// Four shorts. nIndex selects one entry, and colour, limit and operator are its values.
        /// PropertiesFillColourColourPutEx splits the single colour into int on and off colours.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743967)]
        public virtual extern void PropertiesFillColourColourPut([In()] short nIndex, [In()] short nColour, [In()] short nLimit, [In()] short nOperator);

        /// <summary>
        /// nIndex is input; the colour, limit and operator for that index come back as out shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743968)]
        public virtual extern void PropertiesFillColourColourGet([In()] short nIndex, out short pnColour, out short pnLimit, out short pnOperator);

        /// <summary>
        /// Eight parameters ending in a short background colour. PropertiesFillLevelPutEx replaces
        /// that last short with two int colours and keeps the first seven unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743969)]
        public virtual extern void PropertiesFillLevelPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [In()] bool bRange, [In()] double dRangeMin, [In()] double dRangeMax, [In()] short nOffsetMin, [In()] short nOffsetMax, [In()] short nFillDirection, [In()] short nBackgroundColour);

        /// <summary>
        /// Eight outs in PropertiesFillLevelPut's order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743970)]
        public virtual extern void PropertiesFillLevelGet([MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRange, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out short pnFillDirection, out short pnBackgroundColour);

        /// <summary>
        /// nAction selects which input setting is written, with an expression, a logging string and
        /// a short repeat rate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743971)]
        public virtual extern void PropertiesInputTouchPut([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogging, [In()] short nRepeatRate);

        /// <summary>
        /// Like PropertiesTransformationGet, it takes the action as its single input and returns
        /// that action's three values as outs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743972)]
        public virtual extern void PropertiesInputTouchGet([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogging, out short pnRepeatRate);

        /// <summary>
        /// Six parameters for one indexed entry. Area and privilege are shorts here, while
        /// PageKeyboardCommandsPut takes parameters of the same names as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743973)]
        public virtual extern void PropertiesInputKeyboardPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrKeySequence, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrCommand, [In()] short nArea, [In()] short nPrivilege, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogging);

        /// <summary>
        /// nIndex is input; the other five come back as outs in PropertiesInputKeyboardPut's order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743974)]
        public virtual extern void PropertiesInputKeyboardGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrKeySequence, [MarshalAs(UnmanagedType.BStr)] out string pbstrCommand, out short pnArea, out short pnPrivilege, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogging);

        /// <summary>
        /// Description, tooltip, area, privilege and log device. Area and privilege are shorts, and
        /// the rest are BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743975)]
        public virtual extern void PropertiesAccessGeneralPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDescription, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTooltip, [In()] short nArea, [In()] short nPrivilege, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogDevice);

        /// <summary>
        /// Five outs mirroring PropertiesAccessGeneralPut.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743976)]
        public virtual extern void PropertiesAccessGeneralGet([MarshalAs(UnmanagedType.BStr)] out string pbstrDescription, [MarshalAs(UnmanagedType.BStr)] out string pbstrTooltip, out short pnArea, out short pnPrivilege, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogDevice);

        /// <summary>
        /// An expression, a bool and a short style. The bool crosses as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743977)]
        public virtual extern void PropertiesAccessDisablePut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [In()] bool bInsufficient, [In()] short nDisableStyle);

        /// <summary>
        /// Three outs in the same order as PropertiesAccessDisablePut.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743978)]
        public virtual extern void PropertiesAccessDisableGet([MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbInsufficient, out short pnDisableStyle);

        /// <summary>
        /// Takes no arguments and returns nothing, so any values chosen in whatever it shows are
        /// not reported back through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743979)]
        public virtual extern void PropertiesShowDialog();

        /// <summary>
        /// Takes a project name as a BSTR. ProjectSelected returns a string, which is how the
        /// caller can read the current choice back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743986)]
        public virtual extern void ProjectSelect([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject);

        /// <summary>
        /// Returns the current project name as a managed string, copied from a BSTR that the
        /// marshaller frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743987)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProjectSelected();

        /// <summary>
        /// Unlike the page and object walkers, this pair returns each item directly as a string. A
        /// loop calls ProjectFirst once and then ProjectNext, using each returned name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743988)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProjectFirst();

        /// <summary>
        /// Takes no cursor; the position after ProjectFirst is held by the COM object. Whatever
        /// value the server uses to mark the end reaches the caller as the returned string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743989)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProjectNext();

        /// <summary>
        /// Same string-returning First/Next shape as ProjectFirst, for a separate sequence with
        /// Include in its name. Its position is held separately by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743990)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProjectFirstInclude();

        /// <summary>
        /// Continues the sequence started by ProjectFirstInclude, not the one started by
        /// ProjectFirst. The two pairs share no cursor argument that could mix them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743991)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProjectNextInclude();

        /// <summary>
        /// Takes no project argument, so it acts on whatever project the COM object holds as
        /// current, for example one set by ProjectSelect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743992)]
        public virtual extern void ProjectUpgrade();

        /// <summary>
        /// Has no parameters, unlike ProjectUpgrade's implied single target. It returns nothing, so
        /// per-project outcomes are not reported here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743993)]
        public virtual extern void ProjectUpgradeAll();

        /// <summary>
        /// Parameterless and void. The project it acts on comes from the server's current
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743994)]
        public virtual extern void ProjectPackLibraries();

        /// <summary>
        /// bFastUpdate is the only input and crosses as a VARIANT_BOOL, -1 for true and 0 for
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743995)]
        public virtual extern void ProjectUpdatePages([In()] bool bFastUpdate);

        /// <summary>
        /// Parameterless and void, like ProjectPackLibraries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743996)]
        public virtual extern void ProjectPackDatabase();

        /// <summary>
        /// Returns nothing, so any results are not reported through this call. A failing HRESULT
        /// still surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743997)]
        public virtual extern void ProjectCompile();

        /// <summary>
        /// Cut, Copy and Paste take no object argument, so they work on the server's current
        /// selection and clipboard state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743998)]
        public virtual extern void ClipboardCut();

        /// <summary>
        /// Returns void. ClipboardCopyEx at the end of the class is a separate member that returns
        /// an int instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743999)]
        public virtual extern void ClipboardCopy();

        /// <summary>
        /// Takes no target position, so where pasted content lands is decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744000)]
        public virtual extern void ClipboardPaste();

        /// <summary>
        /// Names no object, so what is converted comes from the current selection held by the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744001)]
        public virtual extern void ConvertToBitmap();

        /// <summary>
        /// Ends work on the COM side only. The runtime wrapper keeps its reference until it is
        /// collected or released with Marshal.ReleaseComObject or FinalReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744006)]
        public virtual extern void Quit();

        /// <summary>
        /// Takes a single BSTR and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744007)]
        public virtual extern void DisplayInStatusBar([MarshalAs(UnmanagedType.BStr)] [In()] string bstrStatusText);

        /// <summary>
        /// Shaped like PropertiesInputKeyboardPut, but nArea and nPrivilege are BSTRs here, so
        /// their values are passed as text, e.g. "1" rather than the short 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744008)]
        public virtual extern void PageKeyboardCommandsPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrKeySequence, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string nArea, [MarshalAs(UnmanagedType.BStr)] [In()] string nPrivilege, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogging);

        /// <summary>
        /// Mirrors PageKeyboardCommandsPut. pnArea and pnPrivilege come back as strings, so numeric
        /// use needs parsing, e.g. short.Parse.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744009)]
        public virtual extern void PageKeyboardCommandsGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrKeySequence, [MarshalAs(UnmanagedType.BStr)] out string pbstrCommand, [MarshalAs(UnmanagedType.BStr)] out string pnArea, [MarshalAs(UnmanagedType.BStr)] out string pnPrivilege, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogging);

        /// <summary>
        /// Addresses a page by a base string and a file string, both BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744010)]
        public virtual extern void PageSelect([MarshalAs(UnmanagedType.BStr)] [In()] string bstrBase, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);

        /// <summary>
        /// Same empty signature and short return as AttributeX. Only the name and DispId 1610744011
        /// separate the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744011)]
        public virtual extern short AttributeXEx();

        /// <summary>
        /// Counterpart of AttributeXEx for the other axis, with a short return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744012)]
        public virtual extern short AttributeYEx();

        /// <summary>
        /// Starts the Genie-scoped pair of the five Object walkers. Like the others, it returns
        /// nothing and takes no scope argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744013)]
        public virtual extern void PageSelectFirstObjectInGenie();

        /// <summary>
        /// Continues the pair started by PageSelectFirstObjectInGenie, with position kept in the
        /// COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744014)]
        public virtual extern void PageSelectNextObjectInGenie();

        /// <summary>
        /// Four out shorts in the order movementRotational, scalingHorizontal, scalingVertical,
        /// sliderRotational. PropertiesTransCentreOffsetExpressPut takes the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744015)]
        public virtual extern void PropertiesTransCentreOffsetExpressGet(out short movementRotationalExpress, out short scalingHorizontalExpress, out short scalingVerticalExpress, out short sliderRotationalExpress);

        /// <summary>
        /// Four shorts in the same order PropertiesTransCentreOffsetExpressGet returns, so values
        /// can be written back positionally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744016)]
        public virtual extern void PropertiesTransCentreOffsetExpressPut([In()] short movementRotationalExpress, [In()] short scalingHorizontalExpress, [In()] short scalingVerticalExpress, [In()] short sliderRotationalExpress);

        /// <summary>
        /// Returns the first property name and value through two outs. PageEnvironmentNext differs
        /// from other Next methods because it needs the previous name passed back in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744017)]
        public virtual extern void PageEnvironmentFirst([MarshalAs(UnmanagedType.BStr)] out string property, [MarshalAs(UnmanagedType.BStr)] out string value);

        /// <summary>
        /// The caller supplies the property name from the previous call as currentProperty. A walk
        /// goes First giving ("A", v1), then Next("A") giving ("B", v2), then Next("B"), and so on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744018)]
        public virtual extern void PageEnvironmentNext([MarshalAs(UnmanagedType.BStr)] [In()] string currentProperty, [MarshalAs(UnmanagedType.BStr)] out string property, [MarshalAs(UnmanagedType.BStr)] out string value);

        /// <summary>
        /// Adds one property/value pair as two BSTRs. PageEnvironmentRemove takes only the name, so
        /// the name is the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744019)]
        public virtual extern void PageEnvironmentAdd([MarshalAs(UnmanagedType.BStr)] [In()] string property, [MarshalAs(UnmanagedType.BStr)] [In()] string value);

        /// <summary>
        /// Takes only the property name. The value is not needed to identify the entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744020)]
        public virtual extern void PageEnvironmentRemove([MarshalAs(UnmanagedType.BStr)] [In()] string property);

        /// <summary>
        /// Four out BSTRs in the order on-entry, on-exit, while-shown and on-shown. PageEventsPut
        /// takes them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744021)]
        public virtual extern void PageEventsGet([MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnEntryCommand, [MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnExitCommand, [MarshalAs(UnmanagedType.BStr)] out string pbstrEventWhileShownCommand, [MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnShownCommand);

        /// <summary>
        /// Four BSTR commands in PageEventsGet's order, so a read-modify-write can pass the same
        /// variables back positionally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744022)]
        public virtual extern void PageEventsPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventOnEntryCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventOnExitCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventWhileShownCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventOnShownCommand);

        /// <summary>
        /// Starts the Template-scoped pair of the five Object walkers, with the same empty
        /// signature as PageSelectFirstObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744023)]
        public virtual extern void PageTemplateSelectFirstObject();

        /// <summary>
        /// Continues the pair started by PageTemplateSelectFirstObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744024)]
        public virtual extern void PageTemplateSelectNextObject();

        /// <summary>
        /// Names no object, so the one locked is the server's current selection. UnLockObject is
        /// its counterpart with the same empty signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744025)]
        public virtual extern void LockObject();

        /// <summary>
        /// Counterpart of LockObject. It also takes no argument, so it must act on the object the
        /// server holds as current at that time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744026)]
        public virtual extern void UnLockObject();

        /// <summary>
        /// Seven parameters with no project. PageAppearanceSetEx keeps the first six and replaces
        /// the short colour with two int colours.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744030)]
        public virtual extern void PageAppearanceSet([MarshalAs(UnmanagedType.BStr)] [In()] string templateStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string templateName, [In()] short resolution, [In()] bool titlebar, [In()] short width, [In()] short height, [In()] short colour);

        /// <summary>
        /// First of sixteen hidden members, _Reserved15 to _Reserved30, with DispIds 1610744031 to
        /// 1610744046. FHidden keeps them out of type-library browsers, but calling one still makes
        /// a real COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744031)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved15();

        /// <summary>
        /// Same empty, hidden signature as _Reserved15, with the next consecutive DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744032)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved16();

        /// <summary>
        /// Hidden and parameterless like the other reserved members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744033)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved17();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744034.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744034)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved18();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744035.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744035)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved19();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744036.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744036)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved20();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744037.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744037)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved21();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744038.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744038)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved22();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744039.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744039)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved23();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744040.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744040)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved24();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744041.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744041)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved25();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744042.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744042)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved26();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744043.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744043)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved27();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744044.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744044)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved28();

        /// <summary>
        /// Hidden and parameterless; DispId 1610744045.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744045)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved29();

        /// <summary>
        /// Last of the sixteen reserved members. The DispIds run without gaps from _Reserved15 to
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744046)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void _Reserved30();

        /// <summary>
        /// The properties of IGraphicsBuilder, which take the slots where its DispIds skip.
        /// </summary>
        extern bool IGraphicsBuilder.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Explicit implementation, so it is reachable only through an IGraphicsBuilder reference.
        /// ((IGraphicsBuilder)gb).PageTitle compiles, while gb.PageTitle on a GraphicsBuilderClass
        /// variable does not. The getter returns and the setter takes a BSTR.
        /// </summary>
        extern string IGraphicsBuilder.PageTitle { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Like PageTitle, an explicit string property whose getter and setter both marshal as
        /// BSTR.
        /// </summary>
        extern string IGraphicsBuilder.PageDescription { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Explicit string property; needs an IGraphicsBuilder or IGraphicsBuilder2 reference to be
        /// read or set.
        /// </summary>
        extern string IGraphicsBuilder.PagePrevious { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        extern string IGraphicsBuilder.PageNext { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Explicit string property; the value crosses as text, not as a number.
        /// </summary>
        extern string IGraphicsBuilder.PageArea { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Explicit string property; any time value is carried as text and must be formatted and
        /// parsed by the caller.
        /// </summary>
        extern string IGraphicsBuilder.PageScanTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        extern string IGraphicsBuilder.PageLogDevice { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Explicit bool property; the setter's value crosses as a VARIANT_BOOL.
        /// </summary>
        extern bool IGraphicsBuilder.LibrarySelectionHooksEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// First of the short-typed Attribute properties. Each needs an interface reference and
        /// holds only -32768..32767.
        /// </summary>
        extern short IGraphicsBuilder.AttributeLineWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeLineStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Colour is a short here. The int on/off colours of the Ex methods at the end of the class
        /// do not apply to this property.
        /// </summary>
        extern short IGraphicsBuilder.AttributeLineColour { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeSetFill { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeFillColour { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Short-typed like the other Attribute properties, so a flag set would be combined as
        /// short values.
        /// </summary>
        extern short IGraphicsBuilder.Attribute3dEffects { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.Attribute3dEffectDepth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeShadowColour { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeHiLightColour { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeLoLightColour { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeRectangleStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Start and end angles are both shorts, so any fractional value is lost when cast.
        /// </summary>
        extern short IGraphicsBuilder.AttributeStartAngle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeEndAngle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeEllipseStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Typed as short, not bool, so it accepts any 16-bit value.
        /// </summary>
        extern short IGraphicsBuilder.AttributePolygonOpen { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Explicit string property marshalled as BSTR in both directions.
        /// </summary>
        extern string IGraphicsBuilder.AttributeText { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        extern short IGraphicsBuilder.AttributeTextStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeTextJustification { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// The font is a BSTR name, while AttributeTextFontSize is a separate short.
        /// </summary>
        extern string IGraphicsBuilder.AttributeTextFont { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        extern short IGraphicsBuilder.AttributeTextFontSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern short IGraphicsBuilder.AttributeTextColour { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Explicit string property; its value is text in both directions.
        /// </summary>
        extern string IGraphicsBuilder.PropertyVisibility { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// First of three explicit bool option properties, each crossing as a VARIANT_BOOL.
        /// </summary>
        extern bool IGraphicsBuilder.OptionDisplayPropertiesOnNew { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern bool IGraphicsBuilder.OptionSnapToGrid { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern bool IGraphicsBuilder.OptionSnapToGuidelines { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Explicit bool property reachable only through an interface reference.
        /// </summary>
        extern bool IGraphicsBuilder.SelectionEventEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        extern bool IGraphicsBuilder.BrokenLinkCancelEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Explicit bool property; it has both a getter and a setter on this interface.
        /// </summary>
        extern bool IGraphicsBuilder.BreakLockMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Has only a getter on this interface, so assignments through an IGraphicsBuilder
        /// reference fail to compile.
        /// </summary>
        extern short IGraphicsBuilder.AttributeRawOrient { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Same name and type as IGraphicsBuilder.Visible but a separate explicit member. Which one
        /// runs depends only on the static type of the reference, and both reach the same COM
        /// object.
        /// </summary>
        extern bool IGraphicsBuilder2.Visible {
            // The getter is extern with InternalCall, so reading the property is a COM call, not a
            // field read.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [param: In()] marks the assigned value as input-only for marshalling, so nothing is
            // copied back into the caller's expression.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Each explicit IGraphicsBuilder2 member must match the interface's declaration exactly,
        /// or the class no longer implements IGraphicsBuilder2 and fails to compile. Unlike the
        /// public members above, these carry no DispId attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageNew([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar, [In()] bool bLinked);

        /// <summary>
        /// Reachable only through an IGraphicsBuilder2 or GraphicsBuilder reference. On a
        /// GraphicsBuilderClass variable, the public PageNewEx is chosen instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageNewEx([In()] short nPageType);
        /// <summary>
        /// Keeps the same six parameters as PageNew, as on the public side, so the interface form
        /// cannot tell them apart by signature either.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageNewTemplate([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar, [In()] bool bLinked);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageOpen([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageOpenEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nPageType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageOpenTemplate([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar);
        /// <summary>
        /// Keeps the empty First/Next shape; the position between calls is held in the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectFirst();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectNext();
        /// <summary>
        /// Parameterless here too. The page written is decided by state the server holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSave();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSaveAs([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSaveAsEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageClose();
        /// <summary>
        /// bDeleteAssociatedRecords keeps its VARIANT_BOOL marshalling on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageDelete([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile, [In()] bool bDeleteAssociatedRecords);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageDeleteEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nPageType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageDeleteTemplate([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTemplate, [In()] short nResolution, [In()] bool bTitlebar);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageNewLibrary([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [In()] short nPageType);
        /// <summary>
        /// Start of the interface forms of the object walkers, with the same empty signatures as
        /// the public members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectFirstObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectNextObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectFirstObjectEx();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectNextObjectEx();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectFirstObjectInGroup();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectNextObjectInGroup();
        /// <summary>
        /// nAN is a short here too, matching the return type of IGraphicsBuilder2.AttributeAN.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectObject([In()] short nAN);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectObjectAdd([In()] short nAN);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageGroupSelectedObjects();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageUngroupSelectedObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageDeleteObject();
        /// <summary>
        /// The handle returns as a 32-bit int on this interface as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IGraphicsBuilder2.PageActiveWindowHandle();
        /// <summary>
        /// Keeps In/Out ref shorts, so the caller's variables are overwritten with the results
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageConvertWindowCoordinates([In()] [Out()] ref short pnXPos, [In()] [Out()] ref short pnYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PagePrint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageImport([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageThumbnailToClipboard([In()] short nSize);
        /// <summary>
        /// Returns a BSTR copied into a managed string, with the native string freed by the
        /// marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGraphicsBuilder2.PageName();

        /// <summary>
        /// Explicit property on IGraphicsBuilder2. The BStr attribute is applied separately to the
        /// getter's return and the setter's value.
        /// </summary>
        extern string IGraphicsBuilder2.PageTitle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same BSTR get/set layout as PageTitle.
        /// </summary>
        extern string IGraphicsBuilder2.PageDescription {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Explicit string property; the setter's value is input-only.
        /// </summary>
        extern string IGraphicsBuilder2.PagePrevious {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Explicit string property with the same attribute layout as PagePrevious.
        /// </summary>
        extern string IGraphicsBuilder2.PageNext {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Explicit string property reached only through IGraphicsBuilder2.
        /// </summary>
        extern string IGraphicsBuilder2.PageArea {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Explicit string property; any time it carries is text.
        /// </summary>
        extern string IGraphicsBuilder2.PageScanTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Explicit string property; the last of the page-level string properties on this
        /// interface.
        /// </summary>
        extern string IGraphicsBuilder2.PageLogDevice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Eight outs in the same order as the public PageAppearanceGet, including the short
        /// colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageAppearanceGet([MarshalAs(UnmanagedType.BStr)] out string pbstrProject, [MarshalAs(UnmanagedType.BStr)] out string pbstrStyle, [MarshalAs(UnmanagedType.BStr)] out string pbstrTemplate, out short pnResolution, out bool pbTitlebar, out short pnWidth, out short pnHight, out short pnColour);
        /// <summary>
        /// No position is passed here; the interface form of LibraryObjectPlaceEx adds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectPlace([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nLibraryObjectType, [In()] bool bLinked);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectPlaceEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [In()] short nLibraryObjectType, [In()] bool bLinked, [In()] short nXPos, [In()] short nYPos);
        /// <summary>
        /// Returns one name/value pair per call, with no index, as on the public side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectFirstProperty([MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectNextProperty([MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectPutProperty([MarshalAs(UnmanagedType.BStr)] [In()] string bstrPropertyName, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrPropertyValue);
        /// <summary>
        /// Names the object explicitly, which the following NextPropertyEx call then relies on in
        /// server state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectFirstPropertyEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectNextPropertyEx([MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPropertyValue);
        /// <summary>
        /// Four outs in project, library, element and type order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectName([MarshalAs(UnmanagedType.BStr)] out string bstrProject, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement, out short pnLibObjectType);
        /// <summary>
        /// Put and Get keep the same x, y order on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectHotspotPut([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryObjectHotspotGet(out short pnXPos, out short pnYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LibraryShowPasteDialog([In()] short nLibraryObjectType);

        /// <summary>
        /// Explicit bool property; its value crosses as a VARIANT_BOOL.
        /// </summary>
        extern bool IGraphicsBuilder2.LibrarySelectionHooksEnabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Only coordinates are passed; the object moved comes from server state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionAt([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionRotate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionMirrorVertical();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionMirrorHorizontal();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionSendToBack();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionBringToFront();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionBringForwards();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PositionSendBackwards();

        /// <summary>
        /// Keeps the four-short start/end layout, with the same 16-bit range limits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawLine([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawRectangle([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawEllipse([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);
        /// <summary>
        /// Interface form of the three-call polygon sequence; points are still passed one per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawPolygonStart([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawPolygonLine([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawPolygonEnd();
        /// <summary>
        /// Interface form of the three-call pipe sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawPipeStart([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawPipeSection([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawPipeEnd();
        /// <summary>
        /// Text first, then position, as in the public DrawText.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawText([MarshalAs(UnmanagedType.BStr)] [In()] string bstrText, [In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawNumber([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawButton([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawSymbolSet([In()] short nXPos, [In()] short nYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawTrend([In()] short nXPos, [In()] short nYPos, [In()] short nXPosEnd, [In()] short nYPosEnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DrawCicodeObject([In()] short nXPos, [In()] short nYPos);

        /// <summary>
        /// Short property with get and set, reached only through IGraphicsBuilder2.
        /// </summary>
        extern short IGraphicsBuilder2.AttributeLineWidth {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeLineStyle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Colour stays a short on this property.
        /// </summary>
        extern short IGraphicsBuilder2.AttributeLineColour {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeSetFill {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeFillColour {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.Attribute3dEffects {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Short depth; values outside -32768..32767 cannot be represented.
        /// </summary>
        extern short IGraphicsBuilder2.Attribute3dEffectDepth {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeShadowColour {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeHiLightColour {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeLoLightColour {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeRectangleStyle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Angle carried as a short, so fractional values are lost.
        /// </summary>
        extern short IGraphicsBuilder2.AttributeStartAngle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeEndAngle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeEllipseStyle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Typed as short, not bool, on this interface too.
        /// </summary>
        extern short IGraphicsBuilder2.AttributePolygonOpen {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Parameterless with a short return, so it reads the object the server holds as current.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short IGraphicsBuilder2.AttributeX();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short IGraphicsBuilder2.AttributeY();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short IGraphicsBuilder2.AttributeExtentX();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short IGraphicsBuilder2.AttributeExtentY();
        /// <summary>
        /// Four outs in the start/end order DrawRectangle takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.AttributeBaseCoordinates(out short pnXPos, out short pnYPos, out short pnXPosEnd, out short pnYPosEnd);
        /// <summary>
        /// Six doubles in A, B, C, D, H, K order, matching the Get below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.AttributeTransformationMatrixPut([In()] double dA, [In()] double dB, [In()] double dC, [In()] double dD, [In()] double dH, [In()] double dK);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.AttributeTransformationMatrixGet(out double pdA, out double pdB, out double pdC, out double pdD, out double pdH, out double pdK);
        /// <summary>
        /// Returns one node per call; the next call continues from server state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.AttributeNodeCoordinatesFirst(out short pnXPos, out short pnYPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.AttributeNodeCoordinatesNext(out short pnXPos, out short pnYPos);
        /// <summary>
        /// Returns the short that PageSelectObject accepts as nAN.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short IGraphicsBuilder2.AttributeAN();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGraphicsBuilder2.AttributeClass();

        /// <summary>
        /// Explicit BSTR property for text on this interface.
        /// </summary>
        extern string IGraphicsBuilder2.AttributeText {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern short IGraphicsBuilder2.AttributeTextStyle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeTextJustification {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The font name travels as a BSTR; its size is the separate short property below.
        /// </summary>
        extern string IGraphicsBuilder2.AttributeTextFont {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern short IGraphicsBuilder2.AttributeTextFontSize {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern short IGraphicsBuilder2.AttributeTextColour {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Explicit string property; text in both directions.
        /// </summary>
        extern string IGraphicsBuilder2.PropertyVisibility {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// nType plus five required expressions, with no optional parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesSymbolSetPut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesSymbolSetGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5);
        /// <summary>
        /// Indexed setter: one library/element pair per nIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesSymbolSetSymbolPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesSymbolSetSymbolGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesDisplayValuePut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesDisplayValueGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesDisplayValueTextPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesDisplayValueTextGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesButtonPut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrText, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFont, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesButtonGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrText, [MarshalAs(UnmanagedType.BStr)] out string pbstrFont, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement);
        /// <summary>
        /// Eighteen parameters with expression k at position 2k+1 and its short colour at 2k+2, as
        /// on the public form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesTrendPut([In()] short nNumberOfSamples, [In()] short nPixelPerSample, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [In()] short nColour1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [In()] short nColour2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [In()] short nColour3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [In()] short nColour4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5, [In()] short nColour5, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression6, [In()] short nColour6, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression7, [In()] short nColour7, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression8, [In()] short nColour8);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesTrendGet(out short pnNumberOfSamples, out short pnPixelPerSample, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, out short pnColour1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, out short pnColour2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, out short pnColour3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, out short pnColour4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5, out short pnColour5, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression6, out short pnColour6, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression7, out short pnColour7, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression8, out short pnColour8);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesCicodeObjectPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLibrary, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesCicodeObjectGet([MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, [MarshalAs(UnmanagedType.BStr)] out string pbstrLibrary, [MarshalAs(UnmanagedType.BStr)] out string pbstrElement);
        /// <summary>
        /// Ten parameters with nAction first, in the same order as the public form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesTransformationPut([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [In()] bool bRangeOrUpdate, [In()] double dRangeMin, [In()] double dRangeMax, [In()] short nOffsetMin, [In()] short nOffsetMax, [In()] bool bCustom, [In()] short nCentreOffsetRight, [In()] short nCentreOffsetDown);
        /// <summary>
        /// nAction is the only input; the other nine are outs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesTransformationGet([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRangeOrUpdate, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out bool pbCustom, out short pnCentreOffsetRight, out short pnCentreOffsetDown);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesFillColourPut([In()] short nType, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5, [In()] bool bRangeOn, [In()] double dRangeMin, [In()] double dRangeMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesFillColourGet(out short pnType, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5, out bool pbRangeOn, out double pdRangeMin, out double pdRangeMax);
        /// <summary>
        /// Four shorts: index, colour, limit, operator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesFillColourColourPut([In()] short nIndex, [In()] short nColour, [In()] short nLimit, [In()] short nOperator);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesFillColourColourGet([In()] short nIndex, out short pnColour, out short pnLimit, out short pnOperator);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesFillLevelPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [In()] bool bRange, [In()] double dRangeMin, [In()] double dRangeMax, [In()] short nOffsetMin, [In()] short nOffsetMax, [In()] short nFillDirection, [In()] short nBackgroundColour);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesFillLevelGet([MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRange, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out short pnFillDirection, out short pnBackgroundColour);
        /// <summary>
        /// nAction selects which touch setting is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesInputTouchPut([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogging, [In()] short nRepeatRate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesInputTouchGet([In()] short nAction, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogging, out short pnRepeatRate);
        /// <summary>
        /// Area and privilege are shorts here, unlike PageKeyboardCommandsPut.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesInputKeyboardPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrKeySequence, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrCommand, [In()] short nArea, [In()] short nPrivilege, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogging);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesInputKeyboardGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrKeySequence, [MarshalAs(UnmanagedType.BStr)] out string pbstrCommand, out short pnArea, out short pnPrivilege, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogging);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesAccessGeneralPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDescription, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrTooltip, [In()] short nArea, [In()] short nPrivilege, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesAccessGeneralGet([MarshalAs(UnmanagedType.BStr)] out string pbstrDescription, [MarshalAs(UnmanagedType.BStr)] out string pbstrTooltip, out short pnArea, out short pnPrivilege, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesAccessDisablePut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [In()] bool bInsufficient, [In()] short nDisableStyle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesAccessDisableGet([MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbInsufficient, out short pnDisableStyle);
        /// <summary>
        /// Parameterless, and returns nothing to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesShowDialog();

        /// <summary>
        /// Explicit bool option property marshalled as VARIANT_BOOL.
        /// </summary>
        extern bool IGraphicsBuilder2.OptionDisplayPropertiesOnNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Explicit bool option property with get and set.
        /// </summary>
        extern bool IGraphicsBuilder2.OptionSnapToGrid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Explicit bool option property; the third of the three Option properties.
        /// </summary>
        extern bool IGraphicsBuilder2.OptionSnapToGuidelines {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Takes the project name as a BSTR; ProjectSelected reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ProjectSelect([MarshalAs(UnmanagedType.BStr)] [In()] string bstrProject);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGraphicsBuilder2.ProjectSelected();
        /// <summary>
        /// This pair returns each project name directly, unlike the void page walkers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGraphicsBuilder2.ProjectFirst();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGraphicsBuilder2.ProjectNext();
        /// <summary>
        /// A separate First/Next sequence from ProjectFirst/ProjectNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGraphicsBuilder2.ProjectFirstInclude();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IGraphicsBuilder2.ProjectNextInclude();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ProjectUpgrade();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ProjectUpgradeAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ProjectPackLibraries();
        /// <summary>
        /// bFastUpdate crosses as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ProjectUpdatePages([In()] bool bFastUpdate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ProjectPackDatabase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ProjectCompile();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ClipboardCut();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ClipboardCopy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ClipboardPaste();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.ConvertToBitmap();

        /// <summary>
        /// Explicit bool property with get and set on IGraphicsBuilder2.
        /// </summary>
        extern bool IGraphicsBuilder2.SelectionEventEnabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Explicit bool property; it needs an interface reference.
        /// </summary>
        extern bool IGraphicsBuilder2.BrokenLinkCancelEnabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Ends work on the COM side; the managed wrapper still needs releasing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.Quit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.DisplayInStatusBar([MarshalAs(UnmanagedType.BStr)] [In()] string bstrStatusText);
        /// <summary>
        /// nArea and nPrivilege are BSTRs here, as on the public form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageKeyboardCommandsPut([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrKeySequence, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string nArea, [MarshalAs(UnmanagedType.BStr)] [In()] string nPrivilege, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrLogging);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageKeyboardCommandsGet([In()] short nIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrKeySequence, [MarshalAs(UnmanagedType.BStr)] out string pbstrCommand, [MarshalAs(UnmanagedType.BStr)] out string pnArea, [MarshalAs(UnmanagedType.BStr)] out string pnPrivilege, [MarshalAs(UnmanagedType.BStr)] out string pbstrLogging);
        /// <summary>
        /// Takes a base string and a file string, both BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelect([MarshalAs(UnmanagedType.BStr)] [In()] string bstrBase, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short IGraphicsBuilder2.AttributeXEx();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short IGraphicsBuilder2.AttributeYEx();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectFirstObjectInGenie();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageSelectNextObjectInGenie();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesTransCentreOffsetExpressGet(out short movementRotationalExpress, out short scalingHorizontalExpress, out short scalingVerticalExpress, out short sliderRotationalExpress);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PropertiesTransCentreOffsetExpressPut([In()] short movementRotationalExpress, [In()] short scalingHorizontalExpress, [In()] short scalingVerticalExpress, [In()] short sliderRotationalExpress);
        /// <summary>
        /// Returns the first name/value pair; the Next call below takes the previous name back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageEnvironmentFirst([MarshalAs(UnmanagedType.BStr)] out string property, [MarshalAs(UnmanagedType.BStr)] out string value);
        /// <summary>
        /// currentProperty is the name returned by the previous call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageEnvironmentNext([MarshalAs(UnmanagedType.BStr)] [In()] string currentProperty, [MarshalAs(UnmanagedType.BStr)] out string property, [MarshalAs(UnmanagedType.BStr)] out string value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageEnvironmentAdd([MarshalAs(UnmanagedType.BStr)] [In()] string property, [MarshalAs(UnmanagedType.BStr)] [In()] string value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageEnvironmentRemove([MarshalAs(UnmanagedType.BStr)] [In()] string property);
        /// <summary>
        /// Four outs in on-entry, on-exit, while-shown and on-shown order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageEventsGet([MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnEntryCommand, [MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnExitCommand, [MarshalAs(UnmanagedType.BStr)] out string pbstrEventWhileShownCommand, [MarshalAs(UnmanagedType.BStr)] out string pbstrEventOnShownCommand);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageEventsPut([MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventOnEntryCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventOnExitCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventWhileShownCommand, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrEventOnShownCommand);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageTemplateSelectFirstObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageTemplateSelectNextObject();
        /// <summary>
        /// Names no object, so it locks the server's current selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.LockObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.UnLockObject();

        /// <summary>
        /// Explicit bool property with get and set.
        /// </summary>
        extern bool IGraphicsBuilder2.BreakLockMode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Getter only on this interface as well, so it cannot be assigned.
        /// </summary>
        extern short IGraphicsBuilder2.AttributeRawOrient {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Seven parameters with a short colour; the Ex form below widens the colour to two ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGraphicsBuilder2.PageAppearanceSet([MarshalAs(UnmanagedType.BStr)] [In()] string templateStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string templateName, [In()] short resolution, [In()] bool titlebar, [In()] short width, [In()] short height, [In()] short colour);
        /// <summary>
        /// Interface forms of the sixteen hidden reserved members follow, each parameterless and
        /// void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved15();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved16();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved17();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved18();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved19();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved20();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved21();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved22();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved23();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved24();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved25();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved26();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved27();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved28();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved29();
        /// <summary>
        /// Last of the reserved explicit members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IGraphicsBuilder2._Reserved30();

        /// <summary>
        /// Nine outs. It matches PageAppearanceGet except that the single short colour becomes two
        /// ints, on and off. Width and height stay shorts. Unlike the public members above, it has
        /// no DispId attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PageAppearanceGetEx([MarshalAs(UnmanagedType.BStr)] out string pbstrProject, [MarshalAs(UnmanagedType.BStr)] out string pbstrStyle, [MarshalAs(UnmanagedType.BStr)] out string pbstrTemplate, out short pnResolution, out bool pbTitlebar, out short pnWidth, out short pnHeight, out int pBackOnColour, out int pBackOffColour);

        /// <summary>
        /// Twenty-six parameters: two counts, then for each of eight pens an expression followed by
        /// int on and off colours. Counting from 1, pen k's expression is at position 3k, its on
        /// colour at 3k+1 and its off colour at 3k+2, so pen 8 fills positions 24 to 26.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PropertiesTrendPutEx([In()] short nNumberOfSamples, [In()] short nPixelPerSample, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression1, [In()] int Pen1OnColour, [In()] int Pen1OffColour, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression2, [In()] int Pen2OnColour, [In()] int Pen2OffColour, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression3, [In()] int Pen3OnColour, [In()] int Pen3OffColour, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression4, [In()] int Pen4OnColour, [In()] int Pen4OffColour, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression5, [In()] int Pen5OnColour, [In()] int Pen5OffColour, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression6, [In()] int Pen6OnColour, [In()] int Pen6OffColour, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression7, [In()] int Pen7OnColour, [In()] int Pen7OffColour, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression8, [In()] int Pen8OnColour, [In()] int Pen8OffColour);
        /// <summary>
        /// Follows PropertiesTrendPutEx's order. The off-colour parameters are ref, not out, so C#
        /// requires each of those eight variables to be assigned before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PropertiesTrendGetEx(out short pnNumberOfSamples, out short pnPixelPerSample, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression1, out int pPen1OnColour, [In()] ref int pPen1OffColour, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression2, out int pPen2OnColour, [In()] ref int pPen2OffColour, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression3, out int pPen3OnColour, [In()] ref int pPen3OffColour, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression4, out int pPen4OnColour, [In()] ref int pPen4OffColour, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression5, out int pPen5OnColour, [In()] ref int pPen5OffColour, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression6, out int pPen6OnColour, [In()] ref int pPen6OffColour, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression7, out int pPen7OnColour, [In()] ref int pPen7OffColour, [MarshalAs(UnmanagedType.BStr)] out string pbstrExpression8, out int pPen8OnColour, [In()] ref int pPen8OffColour);

        /// <summary>
        /// Five parameters. It matches PropertiesFillColourColourPut except that the single short
        /// colour becomes two ints, on and off, placed before nLimit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PropertiesFillColourColourPutEx([In()] short nIndex, [In()] int OnColour, [In()] int OfColour, [In()] short nLimit, [In()] short nOperator);

        /// <summary>
        /// nIndex is input; the two int colours, limit and operator come back as outs in the PutEx
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PropertiesFillColourColourGetEx([In()] short nIndex, out int pOnColour, out int pOffColour, out short pnLimit, out short pnOperator);

        /// <summary>
        /// Nine parameters. The first seven match PropertiesFillLevelPut, and the short background
        /// colour is replaced by int on and off colours.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PropertiesFillLevelPutEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrExpression, [In()] bool bRange, [In()] double dRangeMin, [In()] double dRangeMax, [In()] short nOffsetMin, [In()] short nOffsetMax, [In()] short nFillDirection, [In()] int BackOnColour, [In()] int BackOffColour);
        /// <summary>
        /// Nine outs in PropertiesFillLevelPutEx's order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PropertiesFillLevelGetEx([MarshalAs(UnmanagedType.BStr)] out string pbstrExpression, out bool pbRange, out double pdRangeMin, out double pdRangeMax, out short pnOffsetMin, out short pnOffsetMax, out short pnFillDirection, out int pBackOnColour, out int pBackOffColour);

        /// <summary>
        /// Eight parameters with no project, so forwarding from PageAppearanceGetEx means dropping
        /// its first out, pbstrProject, and passing the other eight in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PageAppearanceSetEx([MarshalAs(UnmanagedType.BStr)] [In()] string templateStyle, [MarshalAs(UnmanagedType.BStr)] [In()] string templateName, [In()] short resolution, [In()] bool titlebar, [In()] short width, [In()] short height, [In()] int BackOnColour, [In()] int BackOffColour);

        /// <summary>
        /// Unlike ClipboardCopy, which returns void, this returns a 32-bit int from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ClipboardCopyEx();

        /// <summary>
        /// Events are extern. Adding a handler makes the runtime connect a sink to the COM object
        /// for the IGraphicsBuilderEvents source named on the class, and removing the last handler
        /// disconnects it.
        /// </summary>
        public virtual extern event IGraphicsBuilderEvents_PasteSymbolEventHandler PasteSymbol;
        /// <summary>
        /// Subscribed like PasteSymbol, through the same source interface.
        /// </summary>
        public virtual extern event IGraphicsBuilderEvents_PasteGenieEventHandler PasteGenie;
        public virtual extern event IGraphicsBuilderEvents_SwapObjectEventHandler SwapObject;
        /// <summary>
        /// Raised only from calls made on the COM object's outgoing interface, never from managed
        /// code in this class.
        /// </summary>
        public virtual extern event IGraphicsBuilderEvents_SelectionEventHandler Selection;
        /// <summary>
        /// Delivered through the same IGraphicsBuilderEvents connection as the other events.
        /// </summary>
        public virtual extern event IGraphicsBuilderEvents_ProjectChangeEventHandler ProjectChange;
        public virtual extern event IGraphicsBuilderEvents_BrokenLinkEventHandler BrokenLink;
        /// <summary>
        /// Extern like the other events; its handler type fixes the arguments it receives.
        /// </summary>
        public virtual extern event IGraphicsBuilderEvents_PageSavedEventHandler PageSaved;
        /// <summary>
        /// Last of the eight events declared on the class.
        /// </summary>
        public virtual extern event IGraphicsBuilderEvents_PageUpdatedEventHandler PageUpdated;
    }
}
