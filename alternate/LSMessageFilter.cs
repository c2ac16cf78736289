/*
 * Holds two native pointers for a message filter and releases them through Module1 on Dispose,
 * nulling each so a second Dispose makes no native call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

public class LSMessageFilter : System.Windows.Forms.IMessageFilter, System.IDisposable
{
	private APMPGUI.GUIDlgCryptAby FOwner;

	private unsafe TLSStringList* m_pDropStringList;

	private unsafe TLSOwner* m_pLSOwner;

	private unsafe void FreeNativeResources()
	{
		if (m_pDropStringList != null)
		{
			Module1.sri(m_pDropStringList);
		}
		m_pDropStringList = null;
		if (m_pLSOwner != null)
		{
			Module1.sop(m_pLSOwner);
		}
		m_pLSOwner = null;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only a true argument frees the pointers; a false argument releases nothing.
		if (disposing)
		{
			FreeNativeResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
