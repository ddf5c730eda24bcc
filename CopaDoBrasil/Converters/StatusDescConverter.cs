/*
 * Four MvvmCross value converters turn the same integer match-status code into display values: a
 * Portuguese label, a text color, a background resource string and a visibility keyword. Each
 * converter switches on the code independently, so a new status code must be added to each one,
 * and codes they don't list fall to their own defaults.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace CopaDoBrasil.Converters
{
    [Preserve(AllMembers = true)]
    public class StatusDescConverter : MvxValueConverter<int>
    {
        protected override object Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // Zero, 5, 6 and any other unlisted code return an empty string.
            switch (value)
            {
                case 1:
                    return "1º tempo";
                case 2:
                    return "2º tempo";
                case 3:
                    return "intervalo";
                case 4:
                case 8:
                    return "finalizado";
                case 7:
                    return "pênaltis";
                default:
                    return string.Empty;
            }
        }
    }

    [Preserve(AllMembers = true)]
    public class StatusDescColorConverter : MvvmCross.Plugin.Color.MvxColorValueConverter<int>
    {
        /// <summary>
        /// Unlike the label converter, codes 4 and 8 have no case here, so they fall to black along
        /// with every unknown code.
        /// </summary>
        protected override System.Drawing.Color Convert(int value, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case 1:
                case 2:
                    return System.Drawing.Color.ForestGreen;
                case 3:
                    return System.Drawing.Color.Green;
                case 7:
                    return System.Drawing.Color.Blue;
                default:
                    return System.Drawing.Color.Black;
            }
        }
    }

    [Preserve(AllMembers = true)]
    public class StatusBgConverter : MvxValueConverter<int>
    {
        protected override object Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // Code 7 has no case here, so it gets the gray background, as finished and unknown
            // codes do.
            switch (value)
            {
                case 1:
                case 2:
                    return "res:bg_green_radius_10dp";
                case 3:
                    return "res:bg_blue_radius_10dp";
                default:
                    return "res:bg_gray_radius_10dp";
            }
        }
    }

    [Preserve(AllMembers = true)]
    public class StatusJogoVisibilityConverter : MvxValueConverter<int>
    {
        protected override object Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only zero gives "gone". Any other value, including negative or unknown codes, gives
            // "visible", returned as a keyword string rather than a visibility enum.
            if (value == 0)
                return "gone";
            return "visible";
        }
    }
}
