using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace VSPortLib
{
	#region _IVSPortAxEvents_SinkHelper
	/// <summary>
	/// Holds a COM connection point cookie, a listened object, and a dispatch ID 
	/// on which to invoke a delegate if the source calls the corresponding
	/// event interface member.
	/// </summary>
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IVSPortAxEvents_SinkHelper: _IVSPortAxEvents
	{
		// Cookie from IConnectionPoint.Advise
		public int m_dwCookie;

		// Objects for remove delegates in _IVSPortAxEvents_OnRxCharEventHandler
		public _IVSPortAxEvents_OnRxCharEventHandler m_OnRxCharDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnDTREventHandler
		public _IVSPortAxEvents_OnDTREventHandler m_OnDTRDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnRTSEventHandler
		public _IVSPortAxEvents_OnRTSEventHandler m_OnRTSDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnRINGEventHandler
		public _IVSPortAxEvents_OnRINGEventHandler m_OnRINGDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnOpenCloseEventHandler
		public _IVSPortAxEvents_OnOpenCloseEventHandler m_OnOpenCloseDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnTimeoutsEventHandler
		public _IVSPortAxEvents_OnTimeoutsEventHandler m_OnTimeoutsDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnLineControlEventHandler
		public _IVSPortAxEvents_OnLineControlEventHandler m_OnLineControlDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnHandflowEventHandler
		public _IVSPortAxEvents_OnHandflowEventHandler m_OnHandflowDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnSpecialCharsEventHandler
		public _IVSPortAxEvents_OnSpecialCharsEventHandler m_OnSpecialCharsDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnBaudRateEventHandler
		public _IVSPortAxEvents_OnBaudRateEventHandler m_OnBaudRateDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnEventEventHandler
		public _IVSPortAxEvents_OnEventEventHandler m_OnEventDelegate;
		// Objects for remove delegates in _IVSPortAxEvents_OnBreakEventHandler
		public _IVSPortAxEvents_OnBreakEventHandler m_OnBreakDelegate;

		#region Constructors
		/// <summary>
		/// Constructor creates empty helper
		/// </summary>
		internal _IVSPortAxEvents_SinkHelper()
		{
			// The cookie stays 0 until the provider copies in the value returned by Advise. The
			// delegate fields stay null except the one the subscribing add method sets.
			m_dwCookie = 0;
			m_OnRxCharDelegate = null;
			m_OnDTRDelegate = null;
			m_OnRTSDelegate = null;
			m_OnRINGDelegate = null;
			m_OnOpenCloseDelegate = null;
			m_OnTimeoutsDelegate = null;
			m_OnLineControlDelegate = null;
			m_OnHandflowDelegate = null;
			m_OnSpecialCharsDelegate = null;
			m_OnBaudRateDelegate = null;
			m_OnEventDelegate = null;
			m_OnBreakDelegate = null;
		}
		#endregion

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnRxChar(int count)
		{
			// The source calls every member of the interface on every sink, but a sink holds one
			// delegate. Calls for the other events land here with this field null and are ignored.
			if (m_OnRxCharDelegate != null)
			{
				m_OnRxCharDelegate(count);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnDTR(bool state)
		{
			// Null on sinks created for other events. The call is then ignored.
			if (m_OnDTRDelegate != null)
			{
				m_OnDTRDelegate(state);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnRTS(bool state)
		{
			// Null on sinks created for other events. The call is then ignored.
			if (m_OnRTSDelegate != null)
			{
				m_OnRTSDelegate(state);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnRING(bool state)
		{
			// Null on sinks created for other events. The call is then ignored.
			if (m_OnRINGDelegate != null)
			{
				m_OnRINGDelegate(state);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnOpenClose(bool state)
		{
			// Null on sinks created for other events. The call is then ignored.
			if (m_OnOpenCloseDelegate != null)
			{
				m_OnOpenCloseDelegate(state);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnTimeouts(int readInterval, int readMultiplier, int readConstant, int writeMultiplier, int writeConstant)
		{
			// Null on sinks created for other events. The five values are otherwise passed through
			// in the order received.
			if (m_OnTimeoutsDelegate != null)
			{
				m_OnTimeoutsDelegate(readInterval, readMultiplier, readConstant, writeMultiplier, writeConstant);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnLineControl(int stopBits, int parity, int wordLength)
		{
			// Null on sinks created for other events. The three values are otherwise passed
			// through in the order received.
			if (m_OnLineControlDelegate != null)
			{
				m_OnLineControlDelegate(stopBits, parity, wordLength);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnHandflow(int controlHandShake, int flowReplace, int xonLimit, int xoffLimit)
		{
			// Null on sinks created for other events. The four values are otherwise passed through
			// in the order received.
			if (m_OnHandflowDelegate != null)
			{
				m_OnHandflowDelegate(controlHandShake, flowReplace, xonLimit, xoffLimit);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnSpecialChars(int eofChar, int errorChar, int breakChar, int eventChar, int xonChar, int xoffChar)
		{
			// Null on sinks created for other events. The six character values are otherwise
			// passed through in the order received.
			if (m_OnSpecialCharsDelegate != null)
			{
				m_OnSpecialCharsDelegate(eofChar, errorChar, breakChar, eventChar, xonChar, xoffChar);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnBaudRate(int baudRate)
		{
			// Null on sinks created for other events. The call is then ignored.
			if (m_OnBaudRateDelegate != null)
			{
				m_OnBaudRateDelegate(baudRate);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnEvent(int eventMask)
		{
			// Null on sinks created for other events. The mask is otherwise passed through
			// unchanged.
			if (m_OnEventDelegate != null)
			{
				m_OnEventDelegate(eventMask);
			}
		}

		/// <summary>
		/// Call the delegate 
		/// </summary>
		public void OnBreak(bool state)
		{
			// Null on sinks created for other events. The call is then ignored.
			if (m_OnBreakDelegate != null)
			{
				m_OnBreakDelegate(state);
			}
		}

	}
	#endregion

	#region _IVSPortAxEvents_EventProvider
	/// <summary>
	/// Allows .NET clients to connect to COM connection point-based events. 
	/// </summary>
	internal sealed partial class _IVSPortAxEvents_EventProvider: 
		global::VSPortLib._IVSPortAxEvents_Event,			// Strongly typed event interface
		IDisposable // Client code should Dispose() of this object to cleanup resources
	{

		#region Member data
		// Connection point container object
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		// Array of event sinks
		private System.Collections.ArrayList m_aEventSinkHelpers;

		// Connection point for this source interface
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		#endregion

		// Init find the right ConnectionPoint
		private void Init()
		{
			// Interface ID of the outgoing event interface this provider listens on.
			// FindConnectionPoint takes it by ref.
			Guid IID_IVSPortAxEvents = typeof(_IVSPortAxEvents).GUID;
			// A control with no connection point for this ID makes the call fail and throw.
			// m_ConnectionPoint then stays null, so the next add retries Init.
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_IVSPortAxEvents, out m_ConnectionPoint);
			// The list is created only together with the connection point, so a non-null list
			// means m_ConnectionPoint is set. The remove methods rely on this when they check only
			// the list.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}


		#region _IVSPortAxEvents_Event Members

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnRxChar(_IVSPortAxEvents_OnRxCharEventHandler value)
		{
			// Locks on the provider itself. Every add and remove, for every event, is serialized
			// against the others and against Init.
			Monitor.Enter(this);
			try
			{
				// Null both before the first add and after the last remove has released the
				// connection point, so subscribing again reconnects from scratch.
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				// One sink per delegate. Each handler gets its own Advise and cookie, and only one
				// delegate field of this sink is ever set.
				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				// Advise runs before the delegate is stored. If Advise throws, the sink is dropped
				// and nothing is added to the list. An event arriving between Advise and the
				// assignment below finds the field null and is ignored.
				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				EvSink.m_OnRxCharDelegate = value;
				// Adding the same delegate twice creates two sinks. It is then called twice per
				// event until it is removed twice.
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnRxChar(_IVSPortAxEvents_OnRxCharEventHandler value)
		{
			// Does nothing if value was never added or no handler is connected, because the list
			// is null until the first add.
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					// nLength is the count before removal. The loop breaks right after RemoveAt,
					// so the shifted indices are never read.
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Sinks made for other events have this field null and are skipped.
						// Delegate equality compares target and method, so an equal but separately
						// created delegate matches. Only the first matching sink is removed.
						if (EvSink.m_OnRxCharDelegate != null && EvSink.m_OnRxCharDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							// The helper is taken off the list before Unadvise. If Unadvise
							// throws, the helper is already gone, the cleanup below is skipped,
							// and the finally still releases the lock.
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								// nLength == 1 means the list is now empty. Nulling both fields
								// returns the provider to its initial state, so the next add calls
								// Init for a fresh connection point and list.
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnDTR(_IVSPortAxEvents_OnDTREventHandler value)
		{
			// Same pattern as add_OnRxChar.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to DTR events alone.
				EvSink.m_OnDTRDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnDTR(_IVSPortAxEvents_OnDTREventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnDTR. The rest of the removal follows
						// remove_OnRxChar.
						if (EvSink.m_OnDTRDelegate != null && EvSink.m_OnDTRDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnRTS(_IVSPortAxEvents_OnRTSEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to RTS events alone.
				EvSink.m_OnRTSDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnRTS(_IVSPortAxEvents_OnRTSEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnRTS.
						if (EvSink.m_OnRTSDelegate != null && EvSink.m_OnRTSDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnRING(_IVSPortAxEvents_OnRINGEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to RING events alone.
				EvSink.m_OnRINGDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnRING(_IVSPortAxEvents_OnRINGEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnRING.
						if (EvSink.m_OnRINGDelegate != null && EvSink.m_OnRINGDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnOpenClose(_IVSPortAxEvents_OnOpenCloseEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to open/close events alone.
				EvSink.m_OnOpenCloseDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnOpenClose(_IVSPortAxEvents_OnOpenCloseEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnOpenClose.
						if (EvSink.m_OnOpenCloseDelegate != null && EvSink.m_OnOpenCloseDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnTimeouts(_IVSPortAxEvents_OnTimeoutsEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to timeout events alone.
				EvSink.m_OnTimeoutsDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnTimeouts(_IVSPortAxEvents_OnTimeoutsEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnTimeouts.
						if (EvSink.m_OnTimeoutsDelegate != null && EvSink.m_OnTimeoutsDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnLineControl(_IVSPortAxEvents_OnLineControlEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to line-control events alone.
				EvSink.m_OnLineControlDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnLineControl(_IVSPortAxEvents_OnLineControlEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnLineControl.
						if (EvSink.m_OnLineControlDelegate != null && EvSink.m_OnLineControlDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnHandflow(_IVSPortAxEvents_OnHandflowEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to flow-control events alone.
				EvSink.m_OnHandflowDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnHandflow(_IVSPortAxEvents_OnHandflowEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnHandflow.
						if (EvSink.m_OnHandflowDelegate != null && EvSink.m_OnHandflowDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnSpecialChars(_IVSPortAxEvents_OnSpecialCharsEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to special-character events alone.
				EvSink.m_OnSpecialCharsDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnSpecialChars(_IVSPortAxEvents_OnSpecialCharsEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnSpecialChars.
						if (EvSink.m_OnSpecialCharsDelegate != null && EvSink.m_OnSpecialCharsDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnBaudRate(_IVSPortAxEvents_OnBaudRateEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to baud-rate events alone.
				EvSink.m_OnBaudRateDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnBaudRate(_IVSPortAxEvents_OnBaudRateEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnBaudRate.
						if (EvSink.m_OnBaudRateDelegate != null && EvSink.m_OnBaudRateDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnEvent(_IVSPortAxEvents_OnEventEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to generic events alone.
				EvSink.m_OnEventDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnEvent(_IVSPortAxEvents_OnEventEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnEvent.
						if (EvSink.m_OnEventDelegate != null && EvSink.m_OnEventDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void add_OnBreak(_IVSPortAxEvents_OnBreakEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)	// If this is first time through...
				{
					Init();
				}

				_IVSPortAxEvents_SinkHelper EvSink = new _IVSPortAxEvents_SinkHelper();

				int dwCookie = 0;
				// Connect the delegate to the event
				m_ConnectionPoint.Advise(EvSink, out dwCookie);

				// Save the managed delegate and connection cookie
				EvSink.m_dwCookie = dwCookie;
				// Only this field is set, so this sink reacts to break events alone.
				EvSink.m_OnBreakDelegate = value;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Add or remove a delegate which should be called whenever the event fires.
		/// </summary>
		public void remove_OnBreak(_IVSPortAxEvents_OnBreakEventHandler value)
		{
			Monitor.Enter(this);
			try
			{
				// Be sure we've been Init'ed

				if (m_aEventSinkHelpers != null)
				{
					// Search for the helper object that has this delegate
					int nLength = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nLength; i++)
					{
						_IVSPortAxEvents_SinkHelper EvSink = (_IVSPortAxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks created by add_OnBreak.
						if (EvSink.m_OnBreakDelegate != null && EvSink.m_OnBreakDelegate.Equals(value))
						{
							// Disconnect the output method implementation from the connection point
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);

							// If we've removed the last one, clean up
							if (nLength == 1)
							{
								// Release the connection point
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

								// Drop our references
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		#endregion

		#region Construction 
		/// <summary>
		/// Construct an event provider given the underlying COM event source. 
		/// </summary>
		/// <param name="ctrl">The interface pointer to the event source.</param>
		public _IVSPortAxEvents_EventProvider(object ctrl)
		{
			// The cast queries ctrl for IConnectionPointContainer and throws InvalidCastException
			// if it is not supported. No connection is made here; that waits for the first add.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) ctrl;
		}

		/// <summary>
		/// Dispose the event provider, detaching any event connections 
		/// that may be in place.
		/// </summary>
		public void Dispose() 
		{
			// The ordering keeps the work done by Finalize from running again later.
			Finalize();
			// Removes this instance from finalization, so the garbage collector does not repeat
			// the disposal work.
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion
}
