/*
 * Groups four integer settings and a RunWorkerCompletedEventHandler into one value type, laid out
 * sequentially with one-byte packing.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace CyleDor.DorbeRio
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MJAlphaBlendingFadeArgs
    {
        public int startOpacity;
        public int endOpacity;
        public int fadingDelay;
        public int transValue;
        public RunWorkerCompletedEventHandler handler;
    }}
