/*
 * Intercepts window messages so that message number 2035 restores the owning dialog, and holds a
 * counted reference on a native owner for as long as the filter lives. The constructor retains the
 * pointer and disposal releases it.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI
{
    public class LSMessageFilter : System.Windows.Forms.IMessageFilter, System.IDisposable
    {

        private GUIDlgSafe FOwner;
        private unsafe TLSOwner* m_pLSOwner;

        /// <summary>
        /// A null pointer is stored without being retained.
        /// </summary>
        public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
        {
            m_pLSOwner = pLSOwner;
            if (m_pLSOwner != null)
            {
                Module1.RetainOwner(m_pLSOwner);
            }
            FOwner = aOwner;
        }

        private unsafe void FreeOwner()
        {
            if (m_pLSOwner != null)
            {
                Module1.ReleaseOwner(m_pLSOwner);
            }
            // Clearing the pointer makes a repeated Dispose skip the release.
            m_pLSOwner = null;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            bool handled = false;
            if (m.Msg == 2035)
            {
                // Returning true stops further dispatch of this message, while every other message
                // passes on untouched.
                handled = true;
                FOwner.DoShowNormal();
            }
            return handled;
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, nothing is released.
            if (disposing)
            {
                FreeOwner();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
