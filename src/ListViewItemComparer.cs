/*
 * Holds the settings for an IComparer of list view items: a column index, a sort direction and an
 * unsigned type code, each set by one of four constructors.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class ListViewItemComparer : IComparer
{
    private int m_col;

    /// <summary>
    /// The two constructors that take no type code set this to 1.
    /// </summary>
    private uint m_dwType;

    private SortOrder m_sorting;

    public ListViewItemComparer(int column, SortOrder sorting, uint dwType)
    {
        this.m_col = column;
        this.m_dwType = dwType;
        this.m_sorting = sorting;
    }

    /// <summary>
    /// True gives Ascending and false gives Descending; MarshalAs marshals the bool as a single
    /// byte.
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
    /// Uses column 0 and type code 1.
    /// </summary>
    public ListViewItemComparer(SortOrder sorting)
    {
        this.m_col = 0;
        this.m_dwType = 1u;
        this.m_sorting = sorting;
    }
}
