/*
 * Filters Windows Forms messages: message 2035 makes the GUIDlgSafe owner run DoShowNormal and is
 * then swallowed. The unmanaged TLSOwner pointer is passed to LSInterface.sny on construction and
 * to LSInterface.sop on release. Only Dispose(true) makes the sop call.
 */
using System;
using System.Windows.Forms;    // note: to re-use, add System.Windows.Forms reference

namespace APMPGUI
{
    public class LSMessageFilter : IMessageFilter, IDisposable
    {
        private GUIDlgSafe FOwner;
        /// <summary>
        /// Null when no owner was given or after ReleaseOwner; both LSInterface calls check it
        /// first.
        /// </summary>
        private unsafe TLSOwner* m_pLSOwner;

        public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
        {
            m_pLSOwner = pLSOwner;
            if (m_pLSOwner != null) {
                LSInterface.sny(m_pLSOwner);
            }
            FOwner = aOwner;
        }

        unsafe void ReleaseOwner()
        {
            if (m_pLSOwner != null) {
                LSInterface.sop(m_pLSOwner);
            }
            // Clearing the pointer means a second Dispose makes no second sop call.
            m_pLSOwner = null;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool PreFilterMessage(ref Message m)
        {
            bool b = false;
            // Returning true stops dispatch of this message; any other message passes through
            // unchanged.
            if (m.Msg == 2035) {
                b = true;        // says we've handled the message
                FOwner.DoShowNormal();
            }
            return b;
        }

        #region IDisposable

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                ReleaseOwner();
            }
            else {
                // do not release managed resources, as this is the Finalizer.
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable
    }
}
