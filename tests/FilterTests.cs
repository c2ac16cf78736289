/*
 * Checks three message filters, each built over a local owner and a minimized form: each takes one
 * owner reference, ignores message 2034, restores the form on message 2035, drops the reference
 * exactly once across two Dispose calls, and accepts a null owner.
 */
using System;
using System.Windows.Forms;
using APMPGUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FilterTests
{
    /// <summary>
    /// Lets each test supply its own filter constructor over the same owner pointer.
    /// </summary>
    private unsafe delegate IMessageFilter MakeFilter(TLSOwner* pOwner);

    private static unsafe void CheckRestoresDialog(Form dialog, MakeFilter make)
    {
        TLSOwner owner = new TLSOwner();
        dialog.WindowState = FormWindowState.Minimized;
        IMessageFilter filter = make(&owner);
        Assert.Equal(1, owner.RefCount);

        // A false return from PreFilterMessage leaves the message to normal dispatch, and the form
        // must stay minimized.
        Message other = Message.Create(IntPtr.Zero, 2034, IntPtr.Zero, IntPtr.Zero);
        Assert.False(filter.PreFilterMessage(ref other));
        Assert.Equal(FormWindowState.Minimized, dialog.WindowState);

        Message restore = Message.Create(IntPtr.Zero, 2035, IntPtr.Zero, IntPtr.Zero);
        Assert.True(filter.PreFilterMessage(ref restore));
        Assert.Equal(FormWindowState.Normal, dialog.WindowState);

        ((IDisposable)filter).Dispose();
        ((IDisposable)filter).Dispose();
        // Two Dispose calls must still end at zero, so a repeat Dispose must not release the owner
        // again.
        Assert.Equal(0, owner.RefCount);

        ((IDisposable)make(null)).Dispose();
        dialog.Dispose();
    }

    [Fact]
    public unsafe void SafeDialogFilterRestoresDialogAndReleasesOwnerOnce()
    {
        GUIDlgSafe dialog = new GUIDlgSafe();
        CheckRestoresDialog(dialog, p => new APMPGUI.LSMessageFilter(p, dialog));
    }

    [Fact]
    public unsafe void WaitFormFilterRestoresFormAndReleasesOwnerOnce()
    {
        WaitFrm form = new WaitFrm();
        CheckRestoresDialog(form, p => new LSPreMessage(p, form));
    }

    [Fact]
    public unsafe void CryptDialogFilterRestoresDialogAndReleasesOwnerOnce()
    {
        GUIDlgCryptAby dialog = new GUIDlgCryptAby();
        // global:: selects the top-level LSMessageFilter, a different type from the APMPGUI filter
        // used for the safe dialog.
        CheckRestoresDialog(dialog, p => new global::LSMessageFilter(p, dialog));
    }
}
