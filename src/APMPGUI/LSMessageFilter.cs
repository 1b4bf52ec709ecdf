/*
 * Intercepts window messages before they are dispatched: message 2035 makes the GUI owner show
 * itself normally and is swallowed. The filter also holds a reference on a native owner from
 * construction until Dispose.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI {
    public  class LSMessageFilter : IMessageFilter, IDisposable {
    
        private unsafe TLSOwner* m_pLSOwner;
        private GUIDlgSafe FOwner;
        
            public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
                {
                    this.m_pLSOwner=pLSOwner;
                    // A null pointer takes no reference, so ReleaseOwner skips it as well.
                    if (this.m_pLSOwner!=null)
                        {
                            NativeRefs.AddOwnerRef(this.m_pLSOwner);
                        }
                    this.FOwner=aOwner;
                }
            private unsafe void ReleaseOwner()
                {
                    if (this.m_pLSOwner!=null)
                        {
                            NativeRefs.ReleaseOwnerRef(this.m_pLSOwner);
                        }
                    // Nulling the pointer turns any later release call into a no-op.
                    this.m_pLSOwner=null;
                }
            public virtual bool PreFilterMessage(ref Message m)
                {
                    if (m.Msg==2035)
                        {
                            this.FOwner.DoShowNormal();
                            // Returning true stops this message from being dispatched further;
                            // every other message passes on.
                            return true;
                        }
                    return false;
                }
            protected virtual void Dispose(
            bool disposing)
        {
            // The native reference is released only on the disposing path.
            if (disposing)
            {
                this.ReleaseOwner();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
    }
}
