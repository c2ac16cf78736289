/*
 * A form that DoShowNormal restores from minimized, shows and activates.
 */
using System.Windows.Forms;

namespace APMPGUI
{
    public class GUIDlgCryptAby : Form
    {
        public void DoShowNormal()
        {
            WindowState = FormWindowState.Normal;
            Show();
            Activate();
        }
    }
}
