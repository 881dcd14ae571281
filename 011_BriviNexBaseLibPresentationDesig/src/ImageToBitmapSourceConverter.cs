using System;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Image to bitmap source converter.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[ValueConversion(typeof(Image), typeof(BitmapSource))]
	internal class ImageToBitmapSourceConverter : IValueConverter
	{
		/// <summary>Converts a value.</summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object Convert(object value, [CanBeNull] Type targetType, object? parameter, [CanBeNull] CultureInfo culture)
		{
			try
			{
				var image = value as Image;
				// A null value or one that is not an Image gives null, so the target shows no
				// image.
				if (image == null) return null;
				BitmapSource bitmapSource;
				// The copy is disposed when the using block ends, so the BitmapSource must not
				// depend on it afterward.
				using (var bitmap = new Bitmap(image))
				{
					// GetHbitmap creates a GDI handle that must be freed by hand, or it leaks one
					// handle per conversion.
					var hBitmap = bitmap.GetHbitmap();
					bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
						hBitmap,
						IntPtr.Zero,
						Int32Rect.Empty,
						BitmapSizeOptions.FromEmptyOptions());
					// Freezing makes the bitmap read-only, so other threads can use it.
					bitmapSource.Freeze();
					// DeleteObject runs only if CreateBitmapSourceFromHBitmap succeeds. If that
					// call throws, the handle is not deleted.
					NativeMethods.DeleteObject(hBitmap);
				}
				return bitmapSource;
			}
			catch (Exception exception)
			{
				// Failures are reported in debug builds only, and the converter then returns null.
				Debug.Fail(exception.Message);
			}

			return null;
		}

		/// <summary>Converts a value.</summary>
		/// <param name="value">The value that is produced by the binding target.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object ConvertBack(object value, [CanBeNull] Type targetType, object? parameter,
			[CanBeNull] CultureInfo culture)
		{
			return Binding.DoNothing;
		}
	}
}
