/*
 * Tests that the wipe item frees its settings block only once, and that the column comparer drives
 * a real ListView sort in both directions and under an explicit comparison type.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

public class ItemTests
{
    [Fact]
    public void WipeInternetItemFreesSettingsBlockOnce()
    {
        TABYWipeInternetItem item = new TABYWipeInternetItem();
        // Allocates the same 268 bytes that ReleaseSettings passes when it frees the block.
        item.pAPMWipeInternetSettings = (long)Marshal.AllocHGlobal(268);
        item.Dispose();
        Assert.Equal(0L, item.pAPMWipeInternetSettings);
        item.Dispose();
        Assert.Equal(0L, item.pAPMWipeInternetSettings);
    }

    private static string[] SortedIds(ListViewItemComparer comparer, params string[] texts)
    {
        using (ListView view = new ListView())
        {
            for (int i = 0; i < texts.Length; i++)
            {
                // Column 0 holds each item's original index, so reading Text after the sort gives
                // the new order.
                view.Items.Add(new ListViewItem(new[] { i.ToString(), texts[i] }));
            }
            view.CreateControl();
            view.ListViewItemSorter = comparer;
            view.Sort();
            string[] ids = new string[view.Items.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = view.Items[i].Text;
            }
            return ids;
        }
    }

    [Fact]
    public void ComparerSortsListViewByColumnText()
    {
        // With two arguments, true gives "a", "b", "C", so the ids read 2, 0, 1; false reverses
        // this to 1, 0, 2.
        Assert.Equal(new[] { "2", "0", "1" }, SortedIds(new ListViewItemComparer(1, true), "b", "C", "a"));
        Assert.Equal(new[] { "1", "0", "2" }, SortedIds(new ListViewItemComparer(1, false), "b", "C", "a"));
        Assert.Equal(new[] { "1", "0" }, SortedIds(new ListViewItemComparer(1, true, 4u), "a", "B"));
    }
}
