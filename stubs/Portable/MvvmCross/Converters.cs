// Stand-in for MvvmCross value converters and MvvmCross.Plugin.Color (not served by any registry
// here): the binding stand-in finds a converter by name and calls IMvxValueConverter.Convert.
using System;
using System.Globalization;

namespace MvvmCross.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter<TFrom> : IMvxValueConverter
    {
        /// <summary>A value that is not a TFrom (null for a value type included) throws, as the cast does.</summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert((TFrom)value, targetType, parameter, culture);
        }

        protected virtual object Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}

namespace MvvmCross.Plugin.Color
{
    /// <summary>Returns the boxed System.Drawing.Color; the Android binding turns it into the view's colour.</summary>
    public abstract class MvxColorValueConverter<T> : MvvmCross.Converters.IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert((T)value, parameter, culture);
        }

        protected abstract System.Drawing.Color Convert(T value, object parameter, CultureInfo culture);
    }
}
