/*
 * Tests LSMessageFilter by pushing raw message ids through Application.FilterMessage and checking
 * dialog visibility, window state and RefCount.
 */
using System;
using System.Windows.Forms;
using APMPGUI;
using Xunit;

public unsafe class FilterTests
{
    /// <summary>
    /// Registers the filter only around one message, so filters don't pile up across calls; true
    /// means a filter consumed the message.
    /// </summary>
    static bool Send(IMessageFilter filter, int msg)
    {
        Message m = Message.Create(IntPtr.Zero, msg, IntPtr.Zero, IntPtr.Zero);
        Application.AddMessageFilter(filter);
        try { return Application.FilterMessage(ref m); }
        finally { Application.RemoveMessageFilter(filter); }
    }

    [Fact]
    public void SafeFilterRestoresDialogAndReleasesOwnerOnce()
    {
        TLSOwner owner = new TLSOwner();
        GUIDlgSafe dlg = new GUIDlgSafe { WindowState = FormWindowState.Minimized };
        APMPGUI.LSMessageFilter filter = new APMPGUI.LSMessageFilter(&owner, dlg);
        // The constructor takes one owner reference, moving RefCount from 0 to 1.
        Assert.Equal(1, owner.RefCount);
        // Message 15 is passed on, and the dialog stays hidden.
        Assert.False(Send(filter, 15));
        Assert.False(dlg.Visible);
        // Message 2035 is consumed and shows the minimized dialog in the Normal state.
        Assert.True(Send(filter, 2035));
        Assert.True(dlg.Visible);
        Assert.Equal(FormWindowState.Normal, dlg.WindowState);
        filter.Dispose();
        // A second Dispose must not release again, so the count stays at 0.
        filter.Dispose();
        Assert.Equal(0, owner.RefCount);
        // A null owner must survive both construction and Dispose.
        new APMPGUI.LSMessageFilter(null, dlg).Dispose();
    }

    [Fact]
    public void CryptFilterRestoresDialogAndReleasesListAndOwnerOnce()
    {
        TLSOwner owner = new TLSOwner { RefCount = 1 };
        TLSStringList list = new TLSStringList { RefCount = 1 };
        GUIDlgCryptIxletra dlg = new GUIDlgCryptIxletra();
        LSMessageFilter filter = new LSMessageFilter(&owner, &list, dlg);
        Assert.Equal(2, owner.RefCount);
        Assert.False(Send(filter, 15));
        Assert.True(Send(filter, 2035));
        Assert.True(dlg.Visible);
        // Both passes expect owner 1 and list 0, so only the first Dispose releases.
        for (int i = 0; i < 2; i++)
        {
            filter.Dispose();
            Assert.Equal(1, owner.RefCount);
            Assert.Equal(0, list.RefCount);
        }
    }
}
