// Stand-in for Android.Content.PM.ConfigChanges (the Activity attribute's ConfigurationChanges).
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }
}
