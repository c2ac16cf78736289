/*
 * Runs a GUIDlgSafe form as the main window under a message filter tied to a local owner, and
 * disposes the filter once the message loop exits.
 */
using System.Windows.Forms;
using APMPGUI;

internal static class Program
{
    private static unsafe void Main()
    {
        TLSOwner owner = new TLSOwner();
        GUIDlgSafe dialog = new GUIDlgSafe();
        APMPGUI.LSMessageFilter filter = new APMPGUI.LSMessageFilter(&owner, dialog);
        Application.AddMessageFilter(filter);
        Application.Run(dialog);
        filter.Dispose();
    }
}
