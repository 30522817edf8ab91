/*
 * Subclasses DorbeRioControl, setting a 31-pixel default height and a hand cursor on construction.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CyleDor.DorbeRio.Controls
{
    public class DorbeRioButton : DorbeRioControl
    {
        public DorbeRioButton()
        {
            Height = 31;
            Cursor = Cursors.Hand;
        }
    }
}
