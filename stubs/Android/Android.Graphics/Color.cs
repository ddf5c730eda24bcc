// Stand-in for Android.Graphics.Color (ARGB value, ParseColor) and Bitmap (only named by WebViewClient).
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { Argb = argb; }

        internal int Argb { get; }

        // Like android.graphics.Color.parseColor for the hex forms: #RRGGBB or #AARRGGBB; anything
        // else is rejected.
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint v))
            {
                if (colorString.Length == 7) v |= 0xFF000000;
                return new Color(unchecked((int)v));
            }
            throw new Java.Lang.IllegalArgumentException("Unknown color");
        }

        public override string ToString()
        {
            uint v = unchecked((uint)Argb);
            return (v >> 24) == 0xFF ? "#" + (v & 0xFFFFFF).ToString("X6") : "#" + v.ToString("X8");
        }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
    }
}
