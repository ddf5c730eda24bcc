// Stand-in for Android.Views.Window (AddFlags) and WindowManagerFlags.
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Fullscreen = 1024,
        DrawsSystemBarBackgrounds = int.MinValue,
    }

    public class Window : Java.Lang.Object
    {
        internal Window() { }

        internal WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }
    }
}
