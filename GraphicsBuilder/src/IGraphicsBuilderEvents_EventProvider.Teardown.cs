/*
 * Exposes the events of IGraphicsBuilderEvents_Event by handing each subscription and
 * unsubscription to the matching add_ or remove_ method, and closes down the COM connection point.
 * Teardown works under a lock on the instance on the shared connection point and sink list, and
 * leaves both null.
 */
namespace GraphicsBuilder
{
	using System.Runtime.InteropServices;

	internal sealed partial class IGraphicsBuilderEvents_EventProvider
	{
		// The events of IGraphicsBuilderEvents_Event, bound to the add_/remove_ methods.
		event IGraphicsBuilderEvents_PasteSymbolEventHandler IGraphicsBuilderEvents_Event.PasteSymbol
		{
			add { add_PasteSymbol(value); }
			remove { remove_PasteSymbol(value); }
		}

		event IGraphicsBuilderEvents_PasteGenieEventHandler IGraphicsBuilderEvents_Event.PasteGenie
		{
			add { add_PasteGenie(value); }
			remove { remove_PasteGenie(value); }
		}

		event IGraphicsBuilderEvents_SwapObjectEventHandler IGraphicsBuilderEvents_Event.SwapObject
		{
			add { add_SwapObject(value); }
			remove { remove_SwapObject(value); }
		}

		event IGraphicsBuilderEvents_SelectionEventHandler IGraphicsBuilderEvents_Event.Selection
		{
			add { add_Selection(value); }
			remove { remove_Selection(value); }
		}

		event IGraphicsBuilderEvents_ProjectChangeEventHandler IGraphicsBuilderEvents_Event.ProjectChange
		{
			add { add_ProjectChange(value); }
			remove { remove_ProjectChange(value); }
		}

		event IGraphicsBuilderEvents_BrokenLinkEventHandler IGraphicsBuilderEvents_Event.BrokenLink
		{
			add { add_BrokenLink(value); }
			remove { remove_BrokenLink(value); }
		}

		event IGraphicsBuilderEvents_PageSavedEventHandler IGraphicsBuilderEvents_Event.PageSaved
		{
			add { add_PageSaved(value); }
			remove { remove_PageSaved(value); }
		}

		event IGraphicsBuilderEvents_PageUpdatedEventHandler IGraphicsBuilderEvents_Event.PageUpdated
		{
			add { add_PageUpdated(value); }
			remove { remove_PageUpdated(value); }
		}

		/// <summary>
		/// Explicit teardown, called by Dispose: unadvises every sink still held and drops the
		/// connection point.
		/// </summary>
		public void Teardown()
		{
			// The lock makes concurrent Teardown calls run one after another, so only the first
			// one does the work.
			lock(this)
			{
				// A null connection point means teardown has already run or nothing was connected,
				// so a repeated call does nothing.
				if (m_ConnectionPoint == null)
					return;
				// Each sink is unadvised with its own cookie while the connection point is still
				// held, because Unadvise is called on it.
				foreach (IGraphicsBuilderEvents_SinkHelper aEventSinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
				// Nulling both fields after the release is what makes the early return above fire
				// on the next call.
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
	}
}
