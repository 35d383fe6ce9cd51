/*
 * Receives event calls through the IGraphicsBuilderEvents interface and forwards each one to a
 * matching delegate field. Code that sets up the sink assigns handlers to the public fields, and
 * any event whose field is still null is silently dropped. The fields are the only state, and
 * methods can be called in any order.
 */
namespace GraphicsBuilder
{
    /// <summary>
    /// With no class interface generated, COM sees this class only through IGraphicsBuilderEvents,
    /// and FHidden keeps it out of type library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IGraphicsBuilderEvents_SinkHelper : IGraphicsBuilderEvents
    {
        /// <summary>
        /// Each event method follows the same pattern: it invokes its delegate if one is set and
        /// otherwise returns without doing anything.
        /// </summary>
        public void PasteSymbol()
        {
            if (m_PasteSymbolDelegate != null)
                m_PasteSymbolDelegate();
        }

        public void PasteGenie()
        {
            if (m_PasteGenieDelegate != null)
                m_PasteGenieDelegate();
        }

        public void SwapObject()
        {
            if (m_SwapObjectDelegate != null)
                m_SwapObjectDelegate();
        }

        /// <summary>
        /// The four coordinates are passed through unchanged, so any ordering or validation of the
        /// start and end points is left to the handler.
        /// </summary>
        public void Selection(int nXPos, int nYPos, int nXPosEnd, int nYPosEnd)
        {
            if (m_SelectionDelegate != null)
                m_SelectionDelegate(nXPos, nYPos, nXPosEnd, nYPosEnd);
        }

        public void ProjectChange()
        {
            if (m_ProjectChangeDelegate != null)
                m_ProjectChangeDelegate();
        }

        public void BrokenLink(string bstrProject, string bstrLibrary, string bstrElement, short nLibraryObjectType)
        {
            if (m_BrokenLinkDelegate != null)
                m_BrokenLinkDelegate(bstrProject, bstrLibrary, bstrElement, nLibraryObjectType);
        }

        public void PageSaved(string bstrProject, string bstrPage, bool bLstPage)
        {
            if (m_PageSavedDelegate != null)
                m_PageSavedDelegate(bstrProject, bstrPage, bLstPage);
        }

        public void PageUpdated(string bstrProject, string bstrPage, bool bLastPage)
        {
            if (m_PageUpdatedDelegate != null)
                m_PageUpdatedDelegate(bstrProject, bstrPage, bLastPage);
        }

        /// <summary>
        /// Being internal, only code in this assembly can create the sink; every handler begins
        /// unset and the cookie begins at zero.
        /// </summary>
        internal IGraphicsBuilderEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_PasteSymbolDelegate = null;
            m_PasteGenieDelegate = null;
            m_SwapObjectDelegate = null;
            m_SelectionDelegate = null;
            m_ProjectChangeDelegate = null;
            m_BrokenLinkDelegate = null;
            m_PageSavedDelegate = null;
            m_PageUpdatedDelegate = null;
        }

        /// <summary>
        /// Public so the creating code can assign or clear handlers directly; a null field means
        /// that event is ignored.
        /// </summary>
        public IGraphicsBuilderEvents_PasteSymbolEventHandler m_PasteSymbolDelegate;
        public IGraphicsBuilderEvents_PasteGenieEventHandler m_PasteGenieDelegate;
        public IGraphicsBuilderEvents_SwapObjectEventHandler m_SwapObjectDelegate;
        public IGraphicsBuilderEvents_SelectionEventHandler m_SelectionDelegate;
        public IGraphicsBuilderEvents_ProjectChangeEventHandler m_ProjectChangeDelegate;
        public IGraphicsBuilderEvents_BrokenLinkEventHandler m_BrokenLinkDelegate;
        public IGraphicsBuilderEvents_PageSavedEventHandler m_PageSavedDelegate;
        public IGraphicsBuilderEvents_PageUpdatedEventHandler m_PageUpdatedDelegate;
        /// <summary>
        /// Holds an integer that starts at zero and is never read by this class.
        /// </summary>
        public int m_dwCookie;
    }
}
