/*
 * Declares two void callback signatures: one takes a DorbeRioControl, the other any object.
 */
using CyleDor.DorbeRio.Controls;

namespace CyleDor.DorbeRio
{
    public delegate void onDorbeRioMouseEvent(DorbeRioControl c);
    public delegate void onProgressCompleted(object o);
}
