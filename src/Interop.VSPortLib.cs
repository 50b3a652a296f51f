/*
 * Managed COM interop declarations for creating an ActiveX component, calling it and receiving its
 * notifications. `new VSPortAx()` yields a VSPortAxClass, and calls on it go through the
 * runtime-callable wrapper to the IVSPortAx vtable, where the declared result is the method's
 * retval and a failing HRESULT is thrown as an exception. On COM interfaces, each bool travels as
 * VARIANT_BOOL, each string as BSTR and each object as VARIANT. Notifications run the other way:
 * the component invokes _IVSPortAxEvents by DispId, and the events on _IVSPortAxEvents_Event
 * deliver them to delegates of the matching handler types. No member has a managed body, so all
 * state lives in the component.
 */
namespace VSPortLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The type library flags make it dual, dispatchable and non-extensible, so calls may go
    /// through the vtable or through IDispatch by DispId. The order of members and the DispIds must
    /// stay as the type library defines them.
    /// </summary>
    [Guid("49CD4B3F-7BB6-4952-BA69-158CF9B03EA6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IVSPortAx
    {
        /// <summary>
        /// The bool is the retval, not the HRESULT, so false and a thrown exception are separate
        /// outcomes that callers must handle apart. PortName is passed as a BSTR that lives only
        /// for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool CreatePort([In, MarshalAs(UnmanagedType.BStr)] string PortName);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete();
        /// <summary>
        /// Only the address of Buffer crosses the boundary, so callers pass the first element of an
        /// array, as in Write(ref data[0], data.Length). Count must not exceed the bytes that
        /// follow that element, because nothing else tells the marshaler how long the array is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int Write([In] ref byte Buffer, [In] int Count);
        /// <summary>
        /// Buffer is passed by address like Write's, so callers pass out data[0] with Count no
        /// larger than data.Length. Count is copied in and back out, so after the call it holds
        /// whatever the component stored, which may differ from the value passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int Read(out byte Buffer, [Out, In] ref int Count);
        /// <summary>
        /// Dsr is marshaled as VARIANT_BOOL, with true sent as -1 and false as 0; the same holds
        /// for every bool parameter and result in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool SetDSR([In] bool Dsr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool SetCTS([In] bool Cts);
        /// <summary>
        /// The DispIds jump from 6 to 9 here and leave further gaps below. Existing numbers must
        /// not be shifted to close the gaps, since late-bound callers invoke by number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool PurgeQueue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool ResetBus();
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Attach([MarshalAs(UnmanagedType.BStr), In] string PortName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool SetRING([In] bool Ring);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool SetDCD([In] bool Dcd);
        /// <summary>
        /// All five arguments are int, so the compiler cannot catch two swapped values. They are
        /// passed in the listed order, which matches the parameters of the OnTimeouts event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        bool SetTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetStrictBaudrate([In] bool StrictBaudrate);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetBreak([In] bool Break);
        /// <summary>
        /// Dtr, Rts, Out1 and Out2 are plain ints, not bools, so any int value reaches the
        /// component unchanged and no range is checked on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        bool SetWiring([In] int Dtr, [In] int Rts, [In] int Out1, [In] int Out2);
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees it. A null BSTR
        /// comes back as null, so check the result before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EnumVirtualPort([In] int NumberPort);
        /// <summary>
        /// A BSTR carries UTF-16 characters with a length prefix, so embedded null characters
        /// survive the call; how characters map to bytes is up to the component.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteStr([MarshalAs(UnmanagedType.BStr), In] string String);
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadStr();
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT, which the marshaler turns into
        /// whatever managed type its content maps to, such as an array for a SAFEARRAY. Callers
        /// must check or cast the result rather than assume a type.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadArray([In] int Count);
        /// <summary>
        /// Buffer is converted to a VARIANT, and a managed array becomes a SAFEARRAY inside it; for
        /// example a byte[] of 4 elements becomes a one-dimensional SAFEARRAY of 4 unsigned bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int WriteArray([In, MarshalAs(UnmanagedType.Struct)] object Buffer);
        /// <summary>
        /// Three unchecked ints in a fixed order, the same order OnLineControl reports them in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        bool SetLineControl([In] int StopBits, [In] int Parity, [In] int WordLength);
        /// <summary>
        /// ControlHandShake and FlowReplace are uint here but come back as int in OnHandflow. A
        /// value with the top bit set, such as 0x80000000, is reported there as -2147483648 and
        /// needs unchecked((uint)value) before it is compared with what was set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        bool SetHandflow([In] uint ControlHandShake, [In] uint FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
        /// <summary>
        /// Each character is a signed byte, so a value above 127 goes in its two's-complement form;
        /// for example 200 becomes unchecked((sbyte)200), which is -56. OnSpecialChars reports the
        /// same six values as ints in the same order.
        /// </summary>
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetChars([In] sbyte EofChar, [In] sbyte ErrorChar, [In] sbyte BreakChar, [In] sbyte EventChar, [In] sbyte XOnChar, [In] sbyte XOffChar);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        bool AppendAccessMask([MarshalAs(UnmanagedType.BStr), In] string Mask, [In] bool Access);
        /// <summary>
        /// Pos is passed as a plain int with no managed range check; the component alone decides
        /// which positions it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        bool InsertAccessMask([MarshalAs(UnmanagedType.BStr), In] string Mask, [In] bool Access, [In] int Pos);
        /// <summary>
        /// Mask and Access are out parameters filled by the component, and the marshaler converts
        /// the returned BSTR to a managed string and frees it.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetAccessMask([In] int Pos, [MarshalAs(UnmanagedType.BStr)] out string Mask, out bool Access);
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteAccessMask([In] int Pos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        bool ClearAccessMask();
        /// <summary>
        /// Both names are separate BSTRs that are freed after the call, so the component has to
        /// copy them if it keeps them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(49)]
        bool CreatePortEx([MarshalAs(UnmanagedType.BStr), In] string PortName, [MarshalAs(UnmanagedType.BStr), In] string IdUserSession);
        /// <summary>
        /// These strings carry no [In] attribute, but by-value strings default to in-only, so they
        /// marshal the same way as in CreatePortEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        bool AttachEx([MarshalAs(UnmanagedType.BStr)] string PortName, [MarshalAs(UnmanagedType.BStr)] string IdUserSession);
    }

    /// <summary>
    /// The coclass interface: `new VSPortAx()` creates a VSPortAxClass. It adds no members of its
    /// own to IVSPortAx and the events.
    /// </summary>
    [ComImport, Guid("49CD4B3F-7BB6-4952-BA69-158CF9B03EA6"), CoClass(typeof(VSPortAxClass))]
    public interface VSPortAx : IVSPortAx, _IVSPortAxEvents_Event
    {
    }

    /// <summary>
    /// TypeLibType(6) marks the class as creatable and licensed, and ClassInterfaceType.None
    /// means no class interface is generated, so callers reach members only through IVSPortAx. The
    /// ComSourceInterfaces string is a list of interface names separated by null characters and
    /// ended by a double null; the event interface name must match _IVSPortAxEvents exactly or
    /// events cannot be hooked.
    /// </summary>
    [ComImport, Guid("E0947E75-CDA3-445F-A577-14A3D40EFCAB"), TypeLibType(6), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("VSPortLib._IVSPortAxEvents\0\0")]
    public class VSPortAxClass : IVSPortAx, VSPortAx, _IVSPortAxEvents_Event
    {
        /// <summary>
        /// Each extern member has no managed body. The runtime routes the call through the wrapper
        /// to the matching IVSPortAx slot, so its signature and marshaling attributes must match
        /// the interface declaration exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool CreatePort([In, MarshalAs(UnmanagedType.BStr)] string PortName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool Delete();
        /// <summary>
        /// The contract is the same as IVSPortAx.Write: pass the first array element by ref and a
        /// Count no larger than the bytes after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int Write([In] ref byte Buffer, [In] int Count);
        /// <summary>
        /// As in IVSPortAx.Read, Count is copied back, so read it again after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Read(out byte Buffer, [Out, In] ref int Count);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetDSR([In] bool Dsr);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetCTS([In] bool Cts);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool PurgeQueue();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ResetBus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool Attach([In, MarshalAs(UnmanagedType.BStr)] string PortName);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetRING([In] bool Ring);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetDCD([In] bool Dcd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool SetTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool SetStrictBaudrate([In] bool StrictBaudrate);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetBreak([In] bool Break);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetWiring([In] int Dtr, [In] int Rts, [In] int Out1, [In] int Out2);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern string EnumVirtualPort([In] int NumberPort);
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string String);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(24)]
        public virtual extern string ReadStr();
        /// <summary>
        /// The attribute order has no effect, and the return is still a VARIANT that callers must
        /// check or cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern object ReadArray([In] int Count);
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int WriteArray([MarshalAs(UnmanagedType.Struct), In] object Buffer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern bool SetLineControl([In] int StopBits, [In] int Parity, [In] int WordLength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern bool SetHandflow([In] uint ControlHandShake, [In] uint FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetChars([In] sbyte EofChar, [In] sbyte ErrorChar, [In] sbyte BreakChar, [In] sbyte EventChar, [In] sbyte XOnChar, [In] sbyte XOffChar);
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AppendAccessMask([In, MarshalAs(UnmanagedType.BStr)] string Mask, [In] bool Access);
        [DispId(39), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InsertAccessMask([In, MarshalAs(UnmanagedType.BStr)] string Mask, [In] bool Access, [In] int Pos);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetAccessMask([In] int Pos, [MarshalAs(UnmanagedType.BStr)] out string Mask, out bool Access);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern bool DeleteAccessMask([In] int Pos);
        [DispId(43), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ClearAccessMask();
        /// <summary>
        /// The differing order of In and MarshalAs from IVSPortAx is harmless, since attribute
        /// order has no effect on marshaling.
        /// </summary>
        [DispId(49), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CreatePortEx([MarshalAs(UnmanagedType.BStr), In] string PortName, [In, MarshalAs(UnmanagedType.BStr)] string IdUserSession);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern bool AttachEx([MarshalAs(UnmanagedType.BStr)] string PortName, [MarshalAs(UnmanagedType.BStr)] string IdUserSession);
        /// <summary>
        /// Adding a handler to any of these extern events goes through the provider named on
        /// _IVSPortAxEvents_Event. Removal only takes effect with the same delegate instance, as
        /// with any .NET event.
        /// </summary>
        public virtual extern event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar;
        public virtual extern event _IVSPortAxEvents_OnDTREventHandler OnDTR;
        public virtual extern event _IVSPortAxEvents_OnRTSEventHandler OnRTS;
        public virtual extern event _IVSPortAxEvents_OnRINGEventHandler OnRING;
        public virtual extern event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose;
        public virtual extern event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeouts;
        public virtual extern event _IVSPortAxEvents_OnLineControlEventHandler OnLineControl;
        public virtual extern event _IVSPortAxEvents_OnHandflowEventHandler OnHandflow;
        public virtual extern event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialChars;
        public virtual extern event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRate;
        public virtual extern event _IVSPortAxEvents_OnEventEventHandler OnEvent;
        public virtual extern event _IVSPortAxEvents_OnBreakEventHandler OnBreak;
    }

    /// <summary>
    /// InterfaceIsIDispatch makes it a dispatch-only interface, so the component raises events purely
    /// by DispId. The DispIds below must match the component's own numbering, or handlers will
    /// receive the wrong notification.
    /// </summary>
    [ComImport, Guid("63BFB825-3877-46BB-99D3-47084EDCF250"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IVSPortAxEvents
    {
        /// <summary>
        /// The component calls these through IDispatch by DispId with positional arguments, so
        /// reordering parameters here would silently change which value each handler receives.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnRxChar([In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnDTR([In] bool Dtr);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void OnRTS([In] bool Rts);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnRING([In] bool Ring);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void OnOpenClose([In] bool Opened);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void OnTimeouts([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void OnLineControl([In] int StopBits, [In] int Parity, [In] int WordLength);
        /// <summary>
        /// These are reported as ints, though SetHandflow takes the first two as uint, so high-bit
        /// values arrive negative.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void OnHandflow([In] int ControlHandShake, [In] int FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void OnSpecialChars([In] int EofChar, [In] int ErrorChar, [In] int BreakChar, [In] int EventChar, [In] int XOnChar, [In] int XOffChar);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void OnBaudRate([In] int Baudrate);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void OnEvent([In] int EvtMask);
        /// <summary>
        /// bBreak arrives as VARIANT_BOOL and is converted to bool, so any nonzero value becomes
        /// true.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void OnBreak([In] bool bBreak);
    }

    /// <summary>
    /// The managed face of _IVSPortAxEvents, one event for each of its members. The runtime hooks a
    /// handler by constructing the provider named in ComEventInterface with the control.
    /// </summary>
    [ComEventInterface(typeof(_IVSPortAxEvents), typeof(_IVSPortAxEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVSPortAxEvents_Event
    {
        /// <summary>
        /// Each event here must have the same name and delegate type as the extern event on
        /// VSPortAxClass, because the class implements this interface through those events.
        /// </summary>
        event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar;
        event _IVSPortAxEvents_OnDTREventHandler OnDTR;
        event _IVSPortAxEvents_OnRTSEventHandler OnRTS;
        event _IVSPortAxEvents_OnRINGEventHandler OnRING;
        event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose;
        event _IVSPortAxEvents_OnTimeoutsEventHandler OnTimeouts;
        event _IVSPortAxEvents_OnLineControlEventHandler OnLineControl;
        event _IVSPortAxEvents_OnHandflowEventHandler OnHandflow;
        event _IVSPortAxEvents_OnSpecialCharsEventHandler OnSpecialChars;
        event _IVSPortAxEvents_OnBaudRateEventHandler OnBaudRate;
        event _IVSPortAxEvents_OnEventEventHandler OnEvent;
        event _IVSPortAxEvents_OnBreakEventHandler OnBreak;
    }

    /// <summary>
    /// Mirrors the parameter of _IVSPortAxEvents.OnBaudRate. ComVisible(false) keeps this delegate,
    /// like every handler type below, out of any type library exported from this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnBaudRateEventHandler([In] int Baudrate);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnBreakEventHandler([In] bool bBreak);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnDTREventHandler([In] bool Dtr);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnEventEventHandler([In] int EvtMask);
    /// <summary>
    /// The first two values are ints, though SetHandflow takes them as uint.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnHandflowEventHandler([In] int ControlHandShake, [In] int FlowReplace, [In] int XOnLimit, [In] int XOffLimit);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnLineControlEventHandler([In] int StopBits, [In] int Parity, [In] int WordLength);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnOpenCloseEventHandler([In] bool Opened);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRINGEventHandler([In] bool Ring);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRTSEventHandler([In] bool Rts);
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnRxCharEventHandler([In] int Count);
    /// <summary>
    /// These six ints come in the same order as the sbyte arguments of SetChars.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnSpecialCharsEventHandler([In] int EofChar, [In] int ErrorChar, [In] int BreakChar, [In] int EventChar, [In] int XOnChar, [In] int XOffChar);
    /// <summary>
    /// The parameter order matches SetTimeouts, so a handler can compare each value with the one it
    /// set.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSPortAxEvents_OnTimeoutsEventHandler([In] int ReadIntervalTimeout, [In] int ReadTotalTimeoutMultiplier, [In] int ReadTotalTimeoutConstant, [In] int WriteTotalTimeoutMultiplier, [In] int WriteTotalTimeoutConstant);
}
