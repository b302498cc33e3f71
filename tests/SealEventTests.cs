/*
 * Checks that handlers on the seal control's COM event interface receive the events a
 * SealEventSource stub raises. The handlers are wired through a provider that ComEventProviders
 * builds over that stub. Each test adds handlers with add_ methods, raises events on the source,
 * and compares the ordered log of heard strings. The tests also cover removing one registration at
 * a time and stopping all handlers on Dispose.
 */
using System;
using System.Collections.Generic;
using GallaRen;
using Stubs;
using Xunit;

public class SealEventTests
{
    /// <summary>
    /// Stub that raises the events the provider forwards to the added handlers.
    /// </summary>
    private readonly SealEventSource source = new SealEventSource();

    /// <summary>
    /// Built in the constructor, and xUnit creates a new instance for each test, so every test
    /// starts with a fresh source and no handlers.
    /// </summary>
    private readonly _DGalnoRaAxExEvents_Event events;

    /// <summary>
    /// Log of handler calls, kept in arrival order.
    /// </summary>
    private readonly List<string> heard = new List<string>();

    public SealEventTests()
    {
        this.events = ComEventProviders.Create<_DGalnoRaAxExEvents_Event>(this.source);
    }

    [Fact]
    public void EachEventReachesItsHandler()
    {
        this.events.add_FileExport(() => this.heard.Add("FileExport"));
        this.events.add_DealStampEnd(() => this.heard.Add("DealStampEnd"));
        this.events.add_DealStamp(() => this.heard.Add("DealStamp"));
        this.events.add_PdfClick((page, x, y) => this.heard.Add("PdfClick " + page + " " + x + " " + y));
        this.events.add_UnStampEvent(() => this.heard.Add("UnStampEvent"));
        // Events are raised in a different order from registration, so the expected list follows
        // the raise order and proves dispatch goes by event.
        this.source.RaiseUnStampEvent();
        this.source.RaisePdfClick(3, 120, 45);
        this.source.RaiseDealStamp();
        this.source.RaiseDealStampEnd();
        this.source.RaiseFileExport();
        Assert.Equal(new[] { "UnStampEvent", "PdfClick 3 120 45", "DealStamp", "DealStampEnd", "FileExport" }, this.heard);
    }

    [Fact]
    public void RemovalTakesTheFirstMatchingSinkOnly()
    {
        _DGalnoRaAxExEvents_DealStampEventHandler twice = () => this.heard.Add("twice");
        this.events.add_DealStamp(twice);
        // The same delegate added twice runs twice per raise.
        this.events.add_DealStamp(twice);
        this.events.add_DealStamp(() => this.heard.Add("other"));
        this.events.add_FileExport(() => this.heard.Add("export"));
        this.source.RaiseDealStamp();
        Assert.Equal(new[] { "twice", "twice", "other" }, this.heard);
        this.heard.Clear();
        // Removing "twice" drops only one of its two registrations. It is still heard once, and
        // "other" and "export" are untouched.
        this.events.remove_DealStamp(twice);
        this.source.RaiseDealStamp();
        this.source.RaiseFileExport();
        Assert.Equal(new[] { "twice", "other", "export" }, this.heard);
    }

    [Fact]
    public void DisposeUnadvisesEverySinkLeft()
    {
        _DGalnoRaAxExEvents_PdfClickEventHandler click = (page, x, y) => this.heard.Add("PdfClick");
        this.events.add_PdfClick(click);
        this.events.add_UnStampEvent(() => this.heard.Add("UnStampEvent"));
        ((IDisposable)this.events).Dispose();
        // After Dispose, neither remaining handler runs, so the log stays empty.
        this.source.RaisePdfClick(1, 2, 3);
        this.source.RaiseUnStampEvent();
        Assert.Empty(this.heard);
        // A handler taken off after Dispose is no longer advised: removing it does nothing.
        this.events.remove_PdfClick(click);
    }
}
