/*
 * Routes one window message to a GUI dialog and holds native handles for the filter's lifetime.
 * Message 2035 runs the dialog's DoShowNormal and is consumed, while other messages pass through.
 * The native owner is retained on construction and released with the drop list on Dispose.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LSDataWrapper;

public class LSMessageFilter : IMessageFilter,System.IDisposable
{
    private APMPGUI.GUIDlgCryptAby FOwner;

    unsafe private TLSStringList *m_pDropStringList;
    unsafe private TLSOwner *m_pLSOwner;

    unsafe public LSMessageFilter(TLSOwner *pLSOwner, APMPGUI.GUIDlgCryptAby aOwner)
    {
      m_pLSOwner=pLSOwner;
      // A null owner is neither retained nor later disposed, so retain and dispose stay paired.
      if(m_pLSOwner!=null)
         Module1.RetainOwner(m_pLSOwner);
      FOwner=aOwner;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool PreFilterMessage(ref Message m)
    {
      if(m.Msg==2035)
      {
         FOwner.DoShowNormal();
         // Returning true stops the message from being dispatched further.
         return true;
      }
      return false;
    }

    /// <summary>
    /// Destructor.
    /// </summary>
    unsafe private void FreeNativeResources()
    {
      // dropping dropfiles
      if(m_pDropStringList!=null)
         LSDataWrapper.Module.LSStringList_Dispose(m_pDropStringList);
      // Clearing the pointers makes a repeated call skip both disposals.
      m_pDropStringList=null;

      if(m_pLSOwner!=null)
         LSDataWrapper.Module.LSOwner_Dispose(m_pLSOwner);
      m_pLSOwner=null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Native pointers are released only when disposing is true.
        if(disposing)
        {
         FreeNativeResources();
        }
    }

    /// <summary>
    /// Release resources
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
