/*
 * Carries a BackgroundWorker and four integer settings in one value type, laid out sequentially
 * with one-byte packing.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace CyleDor.DorbeRio
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MJAutoProgressArgs
    {
        public BackgroundWorker worker;
        public int start;
        public int end;
        public int adder;
        public int delay;
    }
}
