using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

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
        // Zeroing the pointer makes any later Dispose call skip the delete, so the settings block
        // is freed at most once.
        this.pAPMWipeInternetSettings = 0L;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Native settings are released only on the explicit Dispose path; a call with false frees
        // nothing.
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

internal partial class ListViewItemComparer : IComparer
{
    private int m_col;

    private uint m_dwType;

    private SortOrder m_sorting;

    public ListViewItemComparer(int column, SortOrder sorting, uint dwType)
    {
        this.m_col = column;
        this.m_dwType = dwType;
        this.m_sorting = sorting;
    }

    /// <summary>
    /// True selects ascending order, false descending.
    /// </summary>
    public ListViewItemComparer(int column, [MarshalAs(UnmanagedType.U1)] bool bSorting, uint dwType)
    {
        this.m_col = column;
        this.m_dwType = dwType;
        if (bSorting)
        {
            this.m_sorting = SortOrder.Ascending;
            return;
        }
        this.m_sorting = SortOrder.Descending;
    }

    /// <summary>
    /// Comparison type defaults to 1 here.
    /// </summary>
    public ListViewItemComparer(int column, [MarshalAs(UnmanagedType.U1)] bool bSorting)
    {
        this.m_col = column;
        this.m_dwType = 1u;
        if (bSorting)
        {
            this.m_sorting = SortOrder.Ascending;
            return;
        }
        this.m_sorting = SortOrder.Descending;
    }

    /// <summary>
    /// Sorts by the first column with comparison type 1.
    /// </summary>
    public ListViewItemComparer(SortOrder sorting)
    {
        this.m_col = 0;
        this.m_dwType = 1u;
        this.m_sorting = sorting;
    }
}
