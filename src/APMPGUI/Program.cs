/*
 * Entry point that runs the dialog with an LSMessageFilter on the whole message loop.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI {
    public static class Program {
    
            [STAThread]
            public static unsafe void Main()
                {
                    // The owner is a stack local, so &owner stays valid until after the filter is
                    // disposed.
                    TLSOwner owner=new TLSOwner();
                    GUIDlgSafe dlg=new GUIDlgSafe();
                    using (LSMessageFilter filter=new LSMessageFilter(&owner, dlg))
                        {
                            Application.AddMessageFilter(filter);
                            Application.Run(dlg);
                        }
                }
    }
}
