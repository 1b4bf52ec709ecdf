/*
 * Filters application messages so that one message number makes the owning dialog show itself
 * normally, and holds native reference-counted pointers to an owner and a string list until
 * Dispose releases them.
 */
using System;
using System.Windows.Forms;
using APMPGUI;

public class LSMessageFilter : IMessageFilter, IDisposable
{
    private GUIDlgCryptIxletra FOwner;

    private unsafe TLSStringList* m_pDropStringList;

    private unsafe TLSOwner* m_pLSOwner;

    /// <summary>
    /// A native reference is added to the owner pointer only when it is non-null; the string list
    /// pointer is stored as given.
    /// </summary>
    public unsafe LSMessageFilter(TLSOwner* pLSOwner, TLSStringList* pDropStringList, GUIDlgCryptIxletra aOwner)
    {
        m_pLSOwner = pLSOwner;
        if (m_pLSOwner != null)
        {
            NativeRefs.AddOwnerRef(m_pLSOwner);
        }
        m_pDropStringList = pDropStringList;
        FOwner = aOwner;
    }

    public virtual bool PreFilterMessage(ref Message m)
    {
        // Returning true consumes message 2035 so it is not dispatched further; all other messages
        // pass through.
        if (m.Msg == 2035)
        {
            FOwner.DoShowNormal();
            return true;
        }
        return false;
    }

    private unsafe void ReleaseNativeResources()
    {
        if (m_pDropStringList != null)
        {
            NativeRefs.ReleaseStringListRef(m_pDropStringList);
        }
        // Each pointer is nulled after release, so a repeated Dispose releases nothing twice.
        m_pDropStringList = null;
        if (m_pLSOwner != null)
        {
            NativeRefs.ReleaseOwnerRef(m_pLSOwner);
        }
        m_pLSOwner = null;
    }

    protected virtual void Dispose(bool disposing)
    {
        // When disposing is false, nothing is released.
        if (disposing)
        {
            ReleaseNativeResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
