/*
 * Maps a string to a visibility for bindings. A non-empty string shows the element, while an empty
 * string, null or any value that is not a string collapses it.
 */
using libmpv.Extensions;
using System;
using System.Windows;
using System.Windows.Data;

namespace Player.Views
{
	[ValueConversion(typeof(string), typeof(Visibility))]
	public sealed class StringToVisibilityConverter : IValueConverter
	{
		public StringToVisibilityConverter()
		{
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string text = value as string;
			if (text != null)
			{
				return !text.IsNullOrEmpty() ? Visibility.Visible : Visibility.Collapsed;
			}
			return Visibility.Collapsed;
		}

		/// <summary>
		/// There is no reverse mapping: any input converts back to null.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return null;
		}
	}
}
