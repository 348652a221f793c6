/*
 * Value converters for XAML bindings that turn a bound value into a bool or display text. Only
 * BoolConverter converts back; the others throw NotSupportedException, so they suit one-way
 * bindings only.
 */
using System;
using System.Collections;
using System.Globalization;
using garleTix.Helpers;
using Xamarin.Forms;

namespace garleTix.Converter
{
    /// <summary>Inverts a bool.</summary>
    public class BoolConverter : IValueConverter
    {
        /// <summary>
        /// Anything that is not a bool true, null included, gives true: null → true, false → true,
        /// true → false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);

        /// <summary>
        /// Same negation in both directions, so a two-way binding round-trips a bool unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
    }

    /// <summary>True when a count (int) or a collection has at least one item.</summary>
    public class ListVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An int is tested before the collection check, so a bound Count works as well as the
            // list itself; 0 or a negative count gives false.
            if (value is int count) return count > 0;
            return value is ICollection collection && collection.Count > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A price (double) as text with the selected currency, e.g. "1564.65 TRY".</summary>
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-double values, null included, pass through unchanged. "F" uses the culture's
            // decimal count and separator, so 1564.65 with the invariant culture and TRY selected
            // gives "1564.65 TRY". The currency code is read from Settings on every call.
            return value is double price ? $"{price.ToString("F", culture)} {Settings.LastSelectedCurrency}" : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class ToUpperConverter : IValueConverter
    {
        /// <summary>
        /// Null stays null; ToUpper applies the current culture's casing rules.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString().ToUpper();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
