/*
 * Sequential native layout of a tag, a byte count and a data pointer, passed to SendMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace OwOMusicPlayer
{
    [StructLayout(LayoutKind.Sequential)]
    public struct CopyDataStruct
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }
}
