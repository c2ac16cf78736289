// Stand-in for the native core that hosts the dialogs: the C++ runtime's sized delete, and the
// native owner and string-list objects.
using System;
using System.Runtime.InteropServices;

public struct TLSOwner
{
    public int RefCount;
}

public struct TLSStringList
{
}

public static class Module1
{
    public static unsafe void delete(void* p, ulong size)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    public static unsafe void AcquireOwner(TLSOwner* pOwner)
    {
        pOwner->RefCount++;
    }

    public static unsafe void RetainOwner(TLSOwner* pOwner)
    {
        pOwner->RefCount++;
    }

    public static unsafe void ReleaseOwner(TLSOwner* pOwner)
    {
        pOwner->RefCount--;
    }
}

namespace LSDataWrapper
{
    public static class Module
    {
        public static unsafe void LSStringList_Dispose(TLSStringList* pList)
        {
            Marshal.FreeHGlobal((IntPtr)pList);
        }

        public static unsafe void LSOwner_Dispose(TLSOwner* pOwner)
        {
            Module1.ReleaseOwner(pOwner);
        }
    }
}
