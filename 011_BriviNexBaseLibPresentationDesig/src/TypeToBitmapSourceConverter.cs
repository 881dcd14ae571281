/*
 * Produces an image for a Type. It fetches the type's image with GetImageOf and hands it to a new
 * ImageToBitmapSourceConverter along with the same target type, parameter and culture.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions.Internal;
using BriviNex.BaseLib.Testing;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Converter that retrieves image GDI+ bitmap from a <see cref="Type"/>
    /// converting it to <see cref="BitmapSource"/>.
    /// </summary>
    /// <seealso cref="ImageToBitmapSourceConverter"/>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    internal class TypeToBitmapSourceConverter : IValueConverter
    {
        public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            // A value that is not a Type becomes null, so the inner converter receives null rather
            // than an exception being thrown here.
            var type = value as Type;
            return new ImageToBitmapSourceConverter().Convert(type?.GetImageOf(), targetType, parameter, culture);
        }

        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            // One-way only: the source is never updated.
            return Binding.DoNothing;
        }
    }
}
