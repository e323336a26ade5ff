// Stand-in for the virtual-desktop library (namespace WindowsDesktop) that Main.cs uses; it is not
// served here. There is one desktop and every window is on it: no desktop is ever created or
// switched to, so its events never fire, and Remove and Switch leave that one desktop as it is.
using System;

namespace WindowsDesktop
{
    public class VirtualDesktop
    {
#pragma warning disable 67
        public static event EventHandler<VirtualDesktopChangedEventArgs> CurrentChanged;
        public static event EventHandler<VirtualDesktop> Created;
#pragma warning restore 67

        public void Remove() { }

        public void Switch() { }
    }

    public class VirtualDesktopChangedEventArgs : EventArgs
    {
        public VirtualDesktop OldDesktop { get; set; }
    }

    public static class VirtualDesktopHelper
    {
        public static bool IsCurrentVirtualDesktop(IntPtr handle)
        {
            return true;
        }
    }
}
