/*
 * Base dialog form that can bring itself back into view.
 */
using System.Windows.Forms;

namespace APMPGUI {
    public  class GUIDlgSafe : Form {
    
            /// <summary>
            /// Shows the form first, then clears any minimized state, then activates it to take
            /// focus.
            /// </summary>
            public void DoShowNormal()
                {
                    this.Show();
                    this.WindowState=FormWindowState.Normal;
                    this.Activate();
                }
    }
}
