/*
 * DoShowNormal un-minimizes this dialog, then shows and activates it.
 */
using System.Windows.Forms;

namespace APMPGUI
{
    public class GUIDlgSafe : Form
    {
        public void DoShowNormal()
        {
            WindowState = FormWindowState.Normal;
            Show();
            Activate();
        }
    }
}
