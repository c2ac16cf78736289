/*
 * A form that DoShowNormal returns to normal state, shows and activates.
 */
using System.Windows.Forms;

namespace APMPGUI
{
    public class WaitFrm : Form
    {
        public void DoShowNormal()
        {
            WindowState = FormWindowState.Normal;
            Show();
            Activate();
        }
    }
}
