/*
 * Behaves like DorbeRioControl except that its size-change override is empty, so resizing skips
 * the base handler's work.
 */
#pragma warning disable 1591

namespace CyleDor.DorbeRio.Controls
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class DorbeRioTick : DorbeRioControl
    {
        public DorbeRioTick()
            : base()
        {
        }

        protected override void DorbeRioControl_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
