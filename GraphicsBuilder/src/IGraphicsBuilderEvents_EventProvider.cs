/*
 * Lets .NET code attach handlers to eight kinds of events raised by a COM source object through
 * that object's connection point for the IGraphicsBuilderEvents interface. The constructor only
 * stores the source's connection point container, and the first add_ call looks up the connection
 * point lazily through Init. Each add_ method advises a fresh sink helper that carries just one
 * delegate, and keeps that helper with its cookie in a list shared by all event kinds. Each
 * remove_ method finds the matching helper, unadvises it, and releases the connection point once
 * the last helper is gone. Every add_ and remove_ body locks on the instance because they all read
 * and write that shared list and connection point.
 */
namespace GraphicsBuilder
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	internal sealed partial class IGraphicsBuilderEvents_EventProvider : IGraphicsBuilderEvents_Event, IDisposable
	{
		//  Connection point container of the source object

		private IConnectionPointContainer m_ConnectionPointContainer;
        //  Array of event sinks backed by this connection point
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first subscription and again after the last one is removed; the add_
        /// methods treat this null as the signal to run Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

		// Helper to initialize connection point
		private void Init()
		{
			IConnectionPoint cp = null;
			// The IID is read from the managed interface's Guid attribute, so the source must
			// offer a connection point for exactly that interface.
			Guid iidConnectionPoint = typeof(IGraphicsBuilderEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref iidConnectionPoint, out cp);
			m_ConnectionPoint = cp;
			// Init builds a new, empty list each time it runs, so helpers from before a release
			// are never carried into the next connection.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}


		/// <summary>
		/// Each call advises a separate sink, so adding the same delegate twice yields two sinks
		/// and two cookies, and two remove_PasteSymbol calls are needed to detach both.
		/// </summary>
		public void add_PasteSymbol (IGraphicsBuilderEvents_PasteSymbolEventHandler newDelegate)
		{
			lock(this)
			{
				// Covers both the very first subscription and a resubscription after the last
				// remove released the connection point.
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				// The cookie is stored before the helper enters the list, so whichever remove_
				// later finds it can pass it to Unadvise.
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_PasteSymbolDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Removes at most one subscription: the first helper in list order whose PasteSymbol
		/// delegate equals the given one under delegate equality, meaning same method and target. A
		/// delegate that was never added leaves everything unchanged.
		/// </summary>
		public void remove_PasteSymbol (IGraphicsBuilderEvents_PasteSymbolEventHandler eventDelegate)
		{
			lock(this)
			{
				// The list is null when nothing was ever added or after the last helper was
				// removed, so removing in either state does nothing.
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					// Helpers made by the other add_ methods have a null PasteSymbol delegate and
					// fail the first test, so they are skipped.
					if (aEventSinkHelper.m_PasteSymbolDelegate != null && aEventSinkHelper.m_PasteSymbolDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						// count was read before RemoveAt, so 1 here means the list is now empty.
						// Example: with helpers A and B, removing A sees count 2 and keeps the
						// connection point for B; removing B later sees count 1 and releases it.
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Leaving right after RemoveAt also stops the loop from indexing past the
						// shortened list with the stale count.
						break;
					}
				}
			}
		}


		/// <summary>
		/// Same steps as add_PasteSymbol, except the new helper carries only the PasteGenie
		/// delegate.
		/// </summary>
		public void add_PasteGenie (IGraphicsBuilderEvents_PasteGenieEventHandler newDelegate)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_PasteGenieDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Only helpers whose PasteGenie delegate is set can match, so subscriptions for other
		/// events in the shared list are left alone.
		/// </summary>
		public void remove_PasteGenie (IGraphicsBuilderEvents_PasteGenieEventHandler eventDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					if (aEventSinkHelper.m_PasteGenieDelegate != null && aEventSinkHelper.m_PasteGenieDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							// Releasing and nulling both fields returns the provider to its
							// starting state; the next add_ of any kind runs Init again.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// Same steps as add_PasteSymbol, with the helper carrying only the SwapObject delegate.
		/// </summary>
		public void add_SwapObject (IGraphicsBuilderEvents_SwapObjectEventHandler newDelegate)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_SwapObjectDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Same matching and teardown rules as remove_PasteSymbol, applied to the SwapObject
		/// delegate field.
		/// </summary>
		public void remove_SwapObject (IGraphicsBuilderEvents_SwapObjectEventHandler eventDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					if (aEventSinkHelper.m_SwapObjectDelegate != null && aEventSinkHelper.m_SwapObjectDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// Same steps as add_PasteSymbol, with the helper carrying only the Selection delegate.
		/// </summary>
		public void add_Selection (IGraphicsBuilderEvents_SelectionEventHandler newDelegate)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_SelectionDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Same matching and teardown rules as remove_PasteSymbol, applied to the Selection
		/// delegate field.
		/// </summary>
		public void remove_Selection (IGraphicsBuilderEvents_SelectionEventHandler eventDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					if (aEventSinkHelper.m_SelectionDelegate != null && aEventSinkHelper.m_SelectionDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// Same steps as add_PasteSymbol, with the helper carrying only the ProjectChange delegate.
		/// </summary>
		public void add_ProjectChange (IGraphicsBuilderEvents_ProjectChangeEventHandler newDelegate)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_ProjectChangeDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Same matching and teardown rules as remove_PasteSymbol, applied to the ProjectChange
		/// delegate field.
		/// </summary>
		public void remove_ProjectChange (IGraphicsBuilderEvents_ProjectChangeEventHandler eventDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					if (aEventSinkHelper.m_ProjectChangeDelegate != null && aEventSinkHelper.m_ProjectChangeDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// Same steps as add_PasteSymbol, with the helper carrying only the BrokenLink delegate.
		/// </summary>
		public void add_BrokenLink (IGraphicsBuilderEvents_BrokenLinkEventHandler newDelegate)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_BrokenLinkDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Same matching and teardown rules as remove_PasteSymbol, applied to the BrokenLink
		/// delegate field.
		/// </summary>
		public void remove_BrokenLink (IGraphicsBuilderEvents_BrokenLinkEventHandler eventDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					if (aEventSinkHelper.m_BrokenLinkDelegate != null && aEventSinkHelper.m_BrokenLinkDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// Same steps as add_PasteSymbol, with the helper carrying only the PageSaved delegate.
		/// </summary>
		public void add_PageSaved (IGraphicsBuilderEvents_PageSavedEventHandler newDelegate)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_PageSavedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Same matching and teardown rules as remove_PasteSymbol, applied to the PageSaved
		/// delegate field.
		/// </summary>
		public void remove_PageSaved (IGraphicsBuilderEvents_PageSavedEventHandler eventDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					if (aEventSinkHelper.m_PageSavedDelegate != null && aEventSinkHelper.m_PageSavedDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}


		/// <summary>
		/// Same steps as add_PasteSymbol, with the helper carrying only the PageUpdated delegate.
		/// </summary>
		public void add_PageUpdated (IGraphicsBuilderEvents_PageUpdatedEventHandler newDelegate)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = new IGraphicsBuilderEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
				aEventSinkHelper.m_dwCookie = cookie;
				aEventSinkHelper.m_PageUpdatedDelegate = newDelegate;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}


		/// <summary>
		/// Same matching and teardown rules as remove_PasteSymbol, applied to the PageUpdated
		/// delegate field.
		/// </summary>
		public void remove_PageUpdated (IGraphicsBuilderEvents_PageUpdatedEventHandler eventDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; ++index)
				{
					IGraphicsBuilderEvents_SinkHelper aEventSinkHelper = (IGraphicsBuilderEvents_SinkHelper) m_aEventSinkHelpers[index];
					if (aEventSinkHelper.m_PageUpdatedDelegate != null && aEventSinkHelper.m_PageUpdatedDelegate.Equals(eventDelegate))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}



        /// <summary>
        /// The cast throws InvalidCastException right here if the object does not implement
        /// IConnectionPointContainer; no connection point is looked up until the first add_.
        /// </summary>
        public IGraphicsBuilderEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Finalization is suppressed after the explicit teardown.
		/// </summary>
		public void Dispose()
		{
			Teardown();
			// If Teardown throws, this line is never reached and the finalizer stays registered.
			GC.SuppressFinalize(this);
		}
	}
}
