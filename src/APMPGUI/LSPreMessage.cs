/*
 * A Windows Forms message filter that catches message 2035 and has the wait form call
 * DoShowNormal, while holding a native owner pointer that is passed to Module1.AcquireOwner on
 * construction and to Module1.ReleaseOwner on disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace APMPGUI
{
   public class LSPreMessage : IMessageFilter, IDisposable
   {
      private unsafe TLSOwner* m_pLSOwner;
      private WaitFrm m_pOwner;

      public unsafe LSPreMessage(TLSOwner* pLSOwner, WaitFrm pOwner)
      {
         this.m_pLSOwner = pLSOwner;
         // A null pointer is accepted. Acquisition is skipped here, and FreeOwner skips release
         // the same way, so acquire and release stay paired.
         if (this.m_pLSOwner != null)
         {
            Module1.AcquireOwner(this.m_pLSOwner);
         }
         this.m_pOwner = pOwner;
      }

      private unsafe void FreeOwner()
      {
         if (this.m_pLSOwner != null)
         {
            Module1.ReleaseOwner(this.m_pLSOwner);
         }
         // Clearing the pointer makes any later FreeOwner call skip the release.
         this.m_pLSOwner = null;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public virtual bool PreFilterMessage(ref Message m)
      {
         bool result = false;
         if (m.Msg == 2035)
         {
            // Returning true consumes the message, so the application does not dispatch it
            // further.
            result = true;
            this.m_pOwner.DoShowNormal();
         }
         return result;
      }

      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            // The owner is released only when disposing is true.
            this.FreeOwner();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }
}
