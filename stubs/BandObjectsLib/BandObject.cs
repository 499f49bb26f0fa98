// Stand-in for the band-object library that lets Internet Explorer load a UserControl as an explorer bar.
// Internet Explorer can't run here: the host window in stubs/Host hands the band its browser through Explorer.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SHDocVw;

namespace BandObjectsLib
{
    public enum BandObjectStyle
    {
        Vertical = 1
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BandObjectAttribute : Attribute
    {
        public string Name;
        public BandObjectStyle Style;
        public string HelpText;

        public BandObjectAttribute(string name, BandObjectStyle style)
        {
            Name = name;
            Style = style;
        }
    }

    // A window message, in the layout of Win32's MSG
    [StructLayout(LayoutKind.Sequential)]
    public struct MSG
    {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public int pt_x;
        public int pt_y;
    }

    public class BandObject : UserControl
    {
        // The browser the band sits in, handed in by the host
        public WebBrowserClass Explorer;

        // The host passes keyboard messages here while the band has the focus
        public virtual int TranslateAcceleratorIO(ref MSG msg)
        {
            return 1;
        }
    }
}
