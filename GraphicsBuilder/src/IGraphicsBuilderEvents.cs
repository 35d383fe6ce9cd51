/*
 * Declares the managed side of a COM event source. IGraphicsBuilderEvents is the dispatch
 * interface whose eight methods a COM component calls as notifications. Each delegate mirrors one
 * of those methods' signatures, and IGraphicsBuilderEvents_Event exposes them as .NET events. The
 * ComEventInterface attribute routes adding and removing handlers through
 * IGraphicsBuilderEvents_EventProvider, so subscribers attach with += instead of implementing the
 * sink interface themselves.
 */
namespace GraphicsBuilder
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported from the assembly,
    /// so only managed subscribers see them.
    /// </summary>
    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_PasteSymbolEventHandler();

    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_PasteGenieEventHandler();

    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_SwapObjectEventHandler();

    /// <summary>
    /// The four ints arrive in the same order as the parameters of the Selection interface method,
    /// so a handler must read them in that order.
    /// </summary>
    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_SelectionEventHandler([In] int nXPos, [In] int nYPos, [In] int nXPosEnd, [In] int nYPosEnd);

    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_ProjectChangeEventHandler();

    /// <summary>
    /// The short is a 16-bit integer; widening it would break the match with the BrokenLink method
    /// it mirrors.
    /// </summary>
    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_BrokenLinkEventHandler([In] string bstrProject, [In] string bstrLibrary, [In] string bstrElement, [In] short nLibraryObjectType);

    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_PageSavedEventHandler([In] string bstrProject, [In] string bstrPage, [In] bool bLstPage);

    [ComVisible(false)]
    public delegate void IGraphicsBuilderEvents_PageUpdatedEventHandler([In] string bstrProject, [In] string bstrPage, [In] bool bLastPage);

    /// <summary>
    /// Managed event view of the source interface IGraphicsBuilderEvents: one event per method,
    /// bound through IGraphicsBuilderEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(IGraphicsBuilderEvents), typeof(IGraphicsBuilderEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IGraphicsBuilderEvents_Event
    {
        /// <summary>
        /// Each event carries the name and delegate shape of one IGraphicsBuilderEvents method, so
        /// keep both lists aligned when adding a notification.
        /// </summary>
        event IGraphicsBuilderEvents_PasteSymbolEventHandler PasteSymbol;
        event IGraphicsBuilderEvents_PasteGenieEventHandler PasteGenie;
        event IGraphicsBuilderEvents_SwapObjectEventHandler SwapObject;
        event IGraphicsBuilderEvents_SelectionEventHandler Selection;
        event IGraphicsBuilderEvents_ProjectChangeEventHandler ProjectChange;
        event IGraphicsBuilderEvents_BrokenLinkEventHandler BrokenLink;
        event IGraphicsBuilderEvents_PageSavedEventHandler PageSaved;
        event IGraphicsBuilderEvents_PageUpdatedEventHandler PageUpdated;
    }

    /// <summary>
    /// The Guid identifies this source interface to COM, so changing it detaches it from the
    /// component. FDispatchable marks the interface as derived from IDispatch.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("61D71BF6-7E41-447C-8A77-9B966B43A0D2")]
    public interface IGraphicsBuilderEvents
    {
        /// <summary>
        /// InternalCall leaves the body to the runtime. PreserveSig keeps the signature as declared
        /// rather than rewriting it around an HRESULT return.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PasteSymbol();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PasteGenie();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SwapObject();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Selection([In] int nXPos, [In] int nYPos, [In] int nXPosEnd, [In] int nYPosEnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProjectChange();
        /// <summary>
        /// The strings cross as BSTRs, the COM string type, and the runtime converts them to
        /// managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BrokenLink([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In, MarshalAs(UnmanagedType.BStr)] string bstrElement, [In] short nLibraryObjectType);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageSaved([In, MarshalAs(UnmanagedType.BStr)] string bstrProject, [MarshalAs(UnmanagedType.BStr), In] string bstrPage, [In] bool bLstPage);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageUpdated([MarshalAs(UnmanagedType.BStr), In] string bstrProject, [In, MarshalAs(UnmanagedType.BStr)] string bstrPage, [In] bool bLastPage);
    }
}
