/*
 * Orders list view items by the text of one subitem column, and negates the result for descending
 * sorts.
 */
using System;
using System.Collections;
using System.Windows.Forms;

internal partial class ListViewItemComparer : IComparer
{
    public int Compare(object x, object y)
    {
        // m_dwType is cast straight to StringComparison, so 4 means Ordinal and "B" (66) sorts
        // before "a" (97).
        int result = String.Compare(((ListViewItem)x).SubItems[this.m_col].Text, ((ListViewItem)y).SubItems[this.m_col].Text, (StringComparison)this.m_dwType);
        if (this.m_sorting == SortOrder.Descending)
        {
            result = -result;
        }
        return result;
    }
}
