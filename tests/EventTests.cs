/*
 * Tests that events hooked on the control's cached Events provider reach their handlers. The stub
 * raises each notification through the sinks the provider advised, and every handler appends a
 * line to the shared heard list, so each assert checks both which handlers ran and in what order.
 * Each test gets a fresh control and list, and the class's Dispose disposes that control's
 * provider afterwards.
 */
using System;
using System.Collections.Generic;
using VSPortLib;
using VSPortLib.Stubs;
using Xunit;

public class EventTests : IDisposable
{
    readonly VSPortAxStandIn control = new VSPortAxStandIn();
    readonly List<string> heard = new List<string>();

    /// <summary>
    /// Raises OnRxChar with a count of 1 but queues no bytes, so a handler here that read the port
    /// would get an empty string.
    /// </summary>
    void RxChar() => control.Raise(sink => sink.OnRxChar(1));

    // Hooked handlers are detached, so no connection point is left for the runtime to release
    // while the test domain unloads and the stand-in's slots are already gone.
    public void Dispose() => ((IDisposable) control.Events).Dispose();

    [Fact]
    public void ReceivedDataIsAnnouncedWithItsCountAndRead()
    {
        IVSPortAx port = control;
        // WriteFromOtherEnd queues the four bytes of "M114" and raises OnRxChar with the text
        // length, so the handler sees 4 and ReadStr drains exactly those bytes.
        control.Events.OnRxChar += count => heard.Add(count + " " + port.ReadStr());

        control.WriteFromOtherEnd("M114");

        Assert.Equal(new[] { "4 M114" }, heard);
    }

    /// <summary>
    /// Every handler is hooked before any raise and each event is raised once in hook order, so one
    /// line per event shows that no notification leaked into another event's handler.
    /// </summary>
    [Fact]
    public void EachNotificationReachesOnlyItsOwnHandlerWithItsValuesInOrder()
    {
        _IVSPortAxEvents_Event events = control.Events;
        events.OnRxChar += count => heard.Add($"RxChar {count}");
        events.OnDTR += state => heard.Add($"DTR {state}");
        events.OnRTS += state => heard.Add($"RTS {state}");
        events.OnRING += state => heard.Add($"RING {state}");
        events.OnOpenClose += state => heard.Add($"OpenClose {state}");
        events.OnTimeouts += (a, b, c, d, e) => heard.Add($"Timeouts {a} {b} {c} {d} {e}");
        events.OnLineControl += (a, b, c) => heard.Add($"LineControl {a} {b} {c}");
        events.OnHandflow += (a, b, c, d) => heard.Add($"Handflow {a} {b} {c} {d}");
        events.OnSpecialChars += (a, b, c, d, e, f) => heard.Add($"SpecialChars {a} {b} {c} {d} {e} {f}");
        events.OnBaudRate += rate => heard.Add($"BaudRate {rate}");
        events.OnEvent += mask => heard.Add($"Event {mask}");
        events.OnBreak += state => heard.Add($"Break {state}");

        control.Raise(sink => sink.OnRxChar(1));
        control.Raise(sink => sink.OnDTR(true));
        control.Raise(sink => sink.OnRTS(false));
        control.Raise(sink => sink.OnRING(true));
        control.Raise(sink => sink.OnOpenClose(false));
        control.Raise(sink => sink.OnTimeouts(2, 3, 4, 5, 6));
        control.Raise(sink => sink.OnLineControl(7, 8, 9));
        control.Raise(sink => sink.OnHandflow(10, 11, 12, 13));
        control.Raise(sink => sink.OnSpecialChars(14, 15, 16, 17, 18, 19));
        control.Raise(sink => sink.OnBaudRate(20));
        control.Raise(sink => sink.OnEvent(21));
        control.Raise(sink => sink.OnBreak(true));

        Assert.Equal(new[]
        {
            "RxChar 1", "DTR True", "RTS False", "RING True", "OpenClose False", "Timeouts 2 3 4 5 6",
            "LineControl 7 8 9", "Handflow 10 11 12 13", "SpecialChars 14 15 16 17 18 19", "BaudRate 20",
            "Event 21", "Break True",
        }, heard);
    }

    /// <summary>
    /// Trace: after first is removed the raise reaches only second. Removing second, the last one,
    /// leaves the next raise unheard. Hooking first again reaches it, which gives "second",
    /// "first".
    /// </summary>
    [Fact]
    public void RemovingOneHandlerLeavesTheOtherAndRemovingTheLastDetachesUntilHookedAgain()
    {
        _IVSPortAxEvents_Event events = control.Events;
        _IVSPortAxEvents_OnRxCharEventHandler first = count => heard.Add("first");
        _IVSPortAxEvents_OnRxCharEventHandler second = count => heard.Add("second");
        events.OnRxChar += first;
        events.OnRxChar += second;

        events.OnRxChar -= first;
        RxChar();
        events.OnRxChar -= second;
        RxChar();
        events.OnRxChar += first;
        RxChar();

        Assert.Equal(new[] { "second", "first" }, heard);
    }

    /// <summary>
    /// The stranger is removed once before any handler exists and once with one hooked. Neither
    /// removal may throw or detach "hooked".
    /// </summary>
    [Fact]
    public void RemovingAHandlerThatWasNeverAddedChangesNothing()
    {
        _IVSPortAxEvents_Event events = control.Events;
        _IVSPortAxEvents_OnRxCharEventHandler stranger = count => heard.Add("stranger");

        events.OnRxChar -= stranger;
        events.OnRxChar += count => heard.Add("hooked");
        events.OnRxChar -= stranger;
        RxChar();

        Assert.Equal(new[] { "hooked" }, heard);
    }

    /// <summary>
    /// Two adds of one delegate make the first raise call it twice. One remove drops only one copy,
    /// so the second raise calls it once, three calls in all.
    /// </summary>
    [Fact]
    public void AHandlerAddedTwiceIsCalledTwiceUntilRemovedOnce()
    {
        _IVSPortAxEvents_Event events = control.Events;
        _IVSPortAxEvents_OnRxCharEventHandler handler = count => heard.Add("handler");
        events.OnRxChar += handler;
        events.OnRxChar += handler;

        RxChar();
        events.OnRxChar -= handler;
        RxChar();

        Assert.Equal(new[] { "handler", "handler", "handler" }, heard);
    }

    /// <summary>
    /// Because Events caches the provider, the class's Dispose later disposes this same provider a
    /// second time.
    /// </summary>
    [Fact]
    public void DisposeDetachesEveryHandler()
    {
        _IVSPortAxEvents_Event events = control.Events;
        events.OnRxChar += count => heard.Add("RxChar");
        events.OnBreak += state => heard.Add("Break");

        ((IDisposable) events).Dispose();
        RxChar();
        control.Raise(sink => sink.OnBreak(true));

        Assert.Empty(heard);
    }
}
