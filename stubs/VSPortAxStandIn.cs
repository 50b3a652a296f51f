// A STAND-IN for the virtual serial port component (VSPortAxClass), a device driver behind a COM
// control, which is not rebuilt here. It keeps its ports, data, lines, settings and access masks in
// memory, plays the program at the other end of the port, and hands its events out the way the
// runtime hooks a COM object's events. Compiled into the example and the tests, never into the
// library.
namespace VSPortLib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class VSPortAxStandIn : IVSPortAx, IConnectionPointContainer
    {
        const int S_OK = 0;
        const int E_NOTIMPL = unchecked((int) 0x80004001);
        const int E_NOINTERFACE = unchecked((int) 0x80004002);
        const int CONNECT_E_NOCONNECTION = unchecked((int) 0x80040200);
        static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        // The driver's virtual ports, shared by every instance
        static readonly List<string> ports = new List<string>();

        string port;
        readonly Queue<byte> toOtherEnd = new Queue<byte>();
        readonly Queue<byte> fromOtherEnd = new Queue<byte>();
        readonly List<KeyValuePair<string, bool>> accessMasks = new List<KeyValuePair<string, bool>>();

        // What the control set, for the program at the other end to read
        public bool Dsr, Cts, Ring, Dcd, Break, StrictBaudrate;
        public int[] Wiring, Timeouts, LineControl;
        public uint ControlHandShake, FlowReplace;
        public int XOnLimit, XOffLimit;
        public sbyte[] Chars;

        // The connection point: advised sinks by cookie, and the COM object that hands them in
        readonly Dictionary<int, _IVSPortAxEvents> sinks = new Dictionary<int, _IVSPortAxEvents>();
        int lastCookie, refCount;
        IntPtr connectionPoint;
        Delegate[] slots;
        GCHandle alive;     // keeps this control, and so the slots, alive while the COM object is held
        _IVSPortAxEvents_Event events;

        delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
        delegate int CountFn(IntPtr self);
        delegate int GuidFn(IntPtr self, out Guid iid);
        delegate int PointerFn(IntPtr self, out IntPtr pointer);
        delegate int AdviseFn(IntPtr self, IntPtr pUnkSink, out int cookie);
        delegate int UnadviseFn(IntPtr self, int cookie);

        /// <summary>
        /// The events, hooked as the runtime does: the provider named by the ComEventInterface
        /// attribute, constructed with this control.
        /// </summary>
        public _IVSPortAxEvents_Event Events
        {
            get
            {
                if (events == null)
                {
                    var attribute = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(_IVSPortAxEvents_Event), typeof(ComEventInterfaceAttribute));
                    events = (_IVSPortAxEvents_Event) Activator.CreateInstance(attribute.EventProvider, this);
                }
                return events;
            }
        }

        // The program at the other end: it writes text into the port, reads what the control wrote,
        // and raises the notifications of what it does at its end.
        public void WriteFromOtherEnd(string text)
        {
            foreach (char c in text) fromOtherEnd.Enqueue((byte) c);
            Raise(sink => sink.OnRxChar(text.Length));
        }

        public string ReadAtOtherEnd() => Text(Take(toOtherEnd, int.MaxValue));

        public void Raise(Action<_IVSPortAxEvents> call)
        {
            foreach (var sink in new List<_IVSPortAxEvents>(sinks.Values)) call(sink);
        }

        static byte[] Take(Queue<byte> queue, int count)
        {
            var bytes = new byte[Math.Min(count, queue.Count)];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = queue.Dequeue();
            return bytes;
        }

        static string Text(byte[] bytes)
        {
            var chars = new char[bytes.Length];
            for (int i = 0; i < bytes.Length; i++) chars[i] = (char) bytes[i];
            return new string(chars);
        }

        // Ports
        public bool CreatePort(string PortName)
        {
            lock (ports)
            {
                if (string.IsNullOrEmpty(PortName) || ports.Contains(PortName)) return false;
                ports.Add(PortName);
                port = PortName;
                return true;
            }
        }

        public bool CreatePortEx(string PortName, string IdUserSession) => CreatePort(PortName);

        public bool Attach(string PortName)
        {
            lock (ports)
            {
                if (!ports.Contains(PortName)) return false;
                port = PortName;
                return true;
            }
        }

        public bool AttachEx(string PortName, string IdUserSession) => Attach(PortName);

        public bool Delete()
        {
            lock (ports)
            {
                if (port == null) return false;
                ports.Remove(port);
                port = null;
                return true;
            }
        }

        public bool ResetBus()
        {
            lock (ports)
            {
                ports.Clear();
                port = null;
                return true;
            }
        }

        public string EnumVirtualPort(int NumberPort)
        {
            lock (ports)
            {
                return NumberPort >= 0 && NumberPort < ports.Count ? ports[NumberPort] : "";
            }
        }

        // Data
        public unsafe int Write(ref byte Buffer, int Count)
        {
            fixed (byte* bytes = &Buffer)
            {
                for (int i = 0; i < Count; i++) toOtherEnd.Enqueue(bytes[i]);
            }
            return Count;
        }

        public unsafe int Read(out byte Buffer, ref int Count)
        {
            byte[] taken = Take(fromOtherEnd, Count);
            fixed (byte* bytes = &Buffer)
            {
                for (int i = 0; i < taken.Length; i++) bytes[i] = taken[i];
            }
            Count = taken.Length;
            return Count;
        }

        public int WriteStr(string String)
        {
            foreach (char c in String) toOtherEnd.Enqueue((byte) c);
            return String.Length;
        }

        public string ReadStr() => Text(Take(fromOtherEnd, int.MaxValue));

        public object ReadArray(int Count) => Take(fromOtherEnd, Count);

        public int WriteArray(object Buffer)
        {
            var bytes = (byte[]) Buffer;
            foreach (byte b in bytes) toOtherEnd.Enqueue(b);
            return bytes.Length;
        }

        public bool PurgeQueue()
        {
            toOtherEnd.Clear();
            fromOtherEnd.Clear();
            return true;
        }

        // Signal lines and settings: kept only while the instance has a port
        bool Keep(Action set)
        {
            if (port == null) return false;
            set();
            return true;
        }

        public bool SetDSR(bool Dsr) => Keep(() => this.Dsr = Dsr);
        public bool SetCTS(bool Cts) => Keep(() => this.Cts = Cts);
        public bool SetRING(bool Ring) => Keep(() => this.Ring = Ring);
        public bool SetDCD(bool Dcd) => Keep(() => this.Dcd = Dcd);
        public bool SetBreak(bool Break) => Keep(() => this.Break = Break);
        public bool SetWiring(int Dtr, int Rts, int Out1, int Out2) => Keep(() => Wiring = new[] { Dtr, Rts, Out1, Out2 });
        public bool SetStrictBaudrate(bool StrictBaudrate) => Keep(() => this.StrictBaudrate = StrictBaudrate);
        public bool SetLineControl(int StopBits, int Parity, int WordLength) => Keep(() => LineControl = new[] { StopBits, Parity, WordLength });

        public bool SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant, int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant)
            => Keep(() => Timeouts = new[] { ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant, WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant });

        public bool SetHandflow(uint ControlHandShake, uint FlowReplace, int XOnLimit, int XOffLimit) => Keep(() =>
        {
            this.ControlHandShake = ControlHandShake;
            this.FlowReplace = FlowReplace;
            this.XOnLimit = XOnLimit;
            this.XOffLimit = XOffLimit;
        });

        public bool SetChars(sbyte EofChar, sbyte ErrorChar, sbyte BreakChar, sbyte EventChar, sbyte XOnChar, sbyte XOffChar)
            => Keep(() => Chars = new[] { EofChar, ErrorChar, BreakChar, EventChar, XOnChar, XOffChar });

        // Access masks, positions counted from 0
        public bool AppendAccessMask(string Mask, bool Access) => InsertAccessMask(Mask, Access, accessMasks.Count);

        public bool InsertAccessMask(string Mask, bool Access, int Pos)
        {
            if (Pos < 0 || Pos > accessMasks.Count) return false;
            accessMasks.Insert(Pos, new KeyValuePair<string, bool>(Mask, Access));
            return true;
        }

        public bool GetAccessMask(int Pos, out string Mask, out bool Access)
        {
            bool inside = Pos >= 0 && Pos < accessMasks.Count;
            Mask = inside ? accessMasks[Pos].Key : "";
            Access = inside && accessMasks[Pos].Value;
            return inside;
        }

        public bool DeleteAccessMask(int Pos)
        {
            if (Pos < 0 || Pos >= accessMasks.Count) return false;
            accessMasks.RemoveAt(Pos);
            return true;
        }

        public bool ClearAccessMask()
        {
            accessMasks.Clear();
            return true;
        }

        // IConnectionPointContainer
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IVSPortAxEvents).GUID)
            {
                throw new COMException("No connection point for this interface", CONNECT_E_NOCONNECTION);
            }
            if (connectionPoint == IntPtr.Zero)
            {
                connectionPoint = MakeConnectionPoint();
            }
            // Held while the wrapper is made, which takes references of its own
            AddRef(connectionPoint);
            ppCP = (IConnectionPoint) Marshal.GetObjectForIUnknown(connectionPoint);
            Release(connectionPoint);
        }

        /// <summary>
        /// In this stub EnumConnectionPoints always throws, so a caller gets a failing result. A
        /// COM connection point container instead hands back an enumerator over its connection
        /// points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        // A COM object with the IUnknown + IConnectionPoint vtable, its slots in the interface's order
        IntPtr MakeConnectionPoint()
        {
            PointerFn notImplemented = (IntPtr self, out IntPtr pointer) => { pointer = IntPtr.Zero; return E_NOTIMPL; };
            // The GetConnectionPointContainer slot answers E_NOTIMPL in this stub, whereas a COM
            // connection point hands back the container it belongs to.
            slots = new Delegate[]
            {
                new QueryInterfaceFn(QueryInterface),
                new CountFn(AddRef),
                new CountFn(Release),
                new GuidFn((IntPtr self, out Guid iid) => { iid = typeof(_IVSPortAxEvents).GUID; return S_OK; }),
                notImplemented,     // GetConnectionPointContainer
                new AdviseFn(Advise),
                new UnadviseFn((self, cookie) => sinks.Remove(cookie) ? S_OK : CONNECT_E_NOCONNECTION),
                notImplemented,     // EnumConnections
            };
            IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * slots.Length);
            for (int i = 0; i < slots.Length; i++)
            {
                Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(slots[i]));
            }
            IntPtr instance = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(instance, vtable);
            return instance;
        }

        int AddRef(IntPtr self)
        {
            if (refCount++ == 0) alive = GCHandle.Alloc(this);
            return refCount;
        }

        int Release(IntPtr self)
        {
            if (--refCount == 0)
            {
                // The last reference is gone: free the object; the next find makes a new one
                Marshal.FreeHGlobal(Marshal.ReadIntPtr(self));
                Marshal.FreeHGlobal(self);
                connectionPoint = IntPtr.Zero;
                alive.Free();
            }
            return refCount;
        }

        int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            if (iid != IID_IUnknown && iid != typeof(IConnectionPoint).GUID)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            ppv = self;
            AddRef(self);
            return S_OK;
        }

        int Advise(IntPtr self, IntPtr pUnkSink, out int cookie)
        {
            cookie = ++lastCookie;
            // A sink object without _IVSPortAxEvents makes this cast throw inside the native call.
            // A COM connection point's Advise instead returns CONNECT_E_CANNOTCONNECT for such a
            // sink.
            sinks.Add(cookie, (_IVSPortAxEvents) Marshal.GetObjectForIUnknown(pUnkSink));
            return S_OK;
        }
    }
}
