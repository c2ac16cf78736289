/*
 * Owns a native settings block whose address is kept in a long; Dispose frees it through
 * Module1.delete with a 268-byte size, then zeroes the field so later calls skip the free.
 */
using System;
using System.Runtime.InteropServices;

public class tag_TABYWipeInternetItem
{
    public long pAPMWipeInternetSettings;
}

public class TABYWipeInternetItem : tag_TABYWipeInternetItem, IDisposable
{
    private unsafe void ReleaseSettings()
    {
        if (this.pAPMWipeInternetSettings != 0L)
        {
            Module1.delete((void*)this.pAPMWipeInternetSettings, 268UL);
        }
        this.pAPMWipeInternetSettings = 0L;
    }

    /// <summary>
    /// Only the disposing path releases the block; passing false frees nothing.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseSettings();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
