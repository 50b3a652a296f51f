// The library's example: a virtual port that answers each line sent to it, played against the
// stand-in in stubs/ (there is no COM here).
// Run: dotnet run --project example -- COM7 "G28" "M114"
using System;
using VSPortLib;
using VSPortLib.Stubs;

static class Program
{
    static int Main(string[] args)
    {
        string portName = args.Length > 0 ? args[0] : "";
        var standIn = new VSPortAxStandIn();
        IVSPortAx port = standIn;

        if (!port.CreatePort(portName))
        {
            Console.WriteLine($"Cannot create port '{portName}': the name is empty or taken");
            return 1;
        }
        Console.WriteLine($"Created {portName}");
        for (int i = 0; port.EnumVirtualPort(i) != ""; i++)
        {
            Console.WriteLine($"Virtual port {i}: {port.EnumVirtualPort(i)}");
        }

        port.AppendAccessMask("*", true);
        for (int i = 0; port.GetAccessMask(i, out string mask, out bool access); i++)
        {
            Console.WriteLine($"Access mask {i}: {mask} {(access ? "allowed" : "denied")}");
        }

        // 8 data bits, no parity, 1 stop bit (0 means one stop bit); DSR and CTS up
        port.SetLineControl(0, 0, 8);
        port.SetDSR(true);
        port.SetCTS(true);
        Console.WriteLine("Preset 8N1, DSR and CTS raised");

        _IVSPortAxEvents_Event events = standIn.Events;
        _IVSPortAxEvents_OnOpenCloseEventHandler onOpenClose = opened => Console.WriteLine(opened ? "Port opened" : "Port closed");
        _IVSPortAxEvents_OnRxCharEventHandler onRxChar = count =>
        {
            string line = port.ReadStr();
            Console.WriteLine($"Received {count} bytes: {line}");
            port.WriteStr("ok " + line);
        };
        events.OnOpenClose += onOpenClose;
        events.OnRxChar += onRxChar;
        Console.WriteLine("Hooked OnOpenClose and OnRxChar");

        // The program at the other end opens the port and sends its lines
        standIn.Raise(sink => sink.OnOpenClose(true));
        for (int i = 1; i < args.Length; i++)
        {
            standIn.WriteFromOtherEnd(args[i]);
            Console.WriteLine($"Other end got back: {standIn.ReadAtOtherEnd()}");
        }

        events.OnRxChar -= onRxChar;
        events.OnOpenClose -= onOpenClose;
        Console.WriteLine("Unhooked");
        ((IDisposable) events).Dispose();
        Console.WriteLine("Events disposed");
        port.Delete();
        Console.WriteLine($"Deleted {portName}");
        return 0;
    }
}
