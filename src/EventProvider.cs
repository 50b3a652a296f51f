using System.Threading;

namespace VSPortLib
{
	/// <summary>
	/// The event provider's other part: the events of _IVSPortAxEvents_Event, and the cleanup that
	/// Dispose calls.
	/// </summary>
	internal sealed partial class _IVSPortAxEvents_EventProvider
	{
		#region _IVSPortAxEvents_Event events
		// C# takes no plain add_/remove_ method as an event accessor, so each event of the
		// interface hands its handler on to the provider's add or remove method.
		event _IVSPortAxEvents_OnRxCharEventHandler _IVSPortAxEvents_Event.OnRxChar
		{
			add { add_OnRxChar(value); }
			remove { remove_OnRxChar(value); }
		}

		event _IVSPortAxEvents_OnDTREventHandler _IVSPortAxEvents_Event.OnDTR
		{
			add { add_OnDTR(value); }
			remove { remove_OnDTR(value); }
		}

		event _IVSPortAxEvents_OnRTSEventHandler _IVSPortAxEvents_Event.OnRTS
		{
			add { add_OnRTS(value); }
			remove { remove_OnRTS(value); }
		}

		event _IVSPortAxEvents_OnRINGEventHandler _IVSPortAxEvents_Event.OnRING
		{
			add { add_OnRING(value); }
			remove { remove_OnRING(value); }
		}

		event _IVSPortAxEvents_OnOpenCloseEventHandler _IVSPortAxEvents_Event.OnOpenClose
		{
			add { add_OnOpenClose(value); }
			remove { remove_OnOpenClose(value); }
		}

		event _IVSPortAxEvents_OnTimeoutsEventHandler _IVSPortAxEvents_Event.OnTimeouts
		{
			add { add_OnTimeouts(value); }
			remove { remove_OnTimeouts(value); }
		}

		event _IVSPortAxEvents_OnLineControlEventHandler _IVSPortAxEvents_Event.OnLineControl
		{
			add { add_OnLineControl(value); }
			remove { remove_OnLineControl(value); }
		}

		event _IVSPortAxEvents_OnHandflowEventHandler _IVSPortAxEvents_Event.OnHandflow
		{
			add { add_OnHandflow(value); }
			remove { remove_OnHandflow(value); }
		}

		event _IVSPortAxEvents_OnSpecialCharsEventHandler _IVSPortAxEvents_Event.OnSpecialChars
		{
			add { add_OnSpecialChars(value); }
			remove { remove_OnSpecialChars(value); }
		}

		event _IVSPortAxEvents_OnBaudRateEventHandler _IVSPortAxEvents_Event.OnBaudRate
		{
			add { add_OnBaudRate(value); }
			remove { remove_OnBaudRate(value); }
		}

		event _IVSPortAxEvents_OnEventEventHandler _IVSPortAxEvents_Event.OnEvent
		{
			add { add_OnEvent(value); }
			remove { remove_OnEvent(value); }
		}

		event _IVSPortAxEvents_OnBreakEventHandler _IVSPortAxEvents_Event.OnBreak
		{
			add { add_OnBreak(value); }
			remove { remove_OnBreak(value); }
		}
		#endregion

		#region Cleanup
		/// <summary>
		/// Detach every handler and release the connection point. Named Finalize because Dispose
		/// calls it by that name; it is no destructor (warning CS0465).
		/// </summary>
		public void Finalize()
		{
			// Same lock as add and remove.
			Monitor.Enter(this);
			try
			{
				// Null before the first add and after the last remove: nothing is connected then.
				if (m_ConnectionPoint != null)
				{
					// Disconnect every sink, whatever its event
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
					}

					// Release the connection point
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

					// Drop our references, as remove does after the last sink
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		#endregion
	}
}
