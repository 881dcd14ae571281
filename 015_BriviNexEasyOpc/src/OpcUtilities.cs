using System;
using System.Globalization;
using JetBrains.Annotations;
namespace BriviNex.EasyOpc
{
#pragma warning disable 612, 618 // ObsoleteAttribute compatibility pragma -- THIS FILE MUST BE EXEMPTED FROM OBSOLESCENCE

    /// <summary>
    /// Contains functions helpful for the OPC client in the context of the EasyOPC classes.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Most applications will rarely need to use the members of this class. Those members are provided
    /// for the situations where the OPC client requires lower-level control
    /// to make a function call, and is willing to provide all the right arguments to each function.
    /// </para>
    /// </remarks>
    internal static class OpcUtilities
    {
        /// <summary>
        /// Converts a given value to a given type, and raises an exception if the result is <b>null</b>.
        /// </summary>
        /// <typeparam name="T">The target type.</typeparam>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value, converted to type <typeparamref name="T"/>.</returns>
        [NotNull]
        public static T ConvertToNonNull<T>([CanBeNull] Object value)
        {
            // Checked first because Convert.ChangeType returns null for a reference target and
            // throws InvalidCastException for a value-type target. Either way the caller gets an
            // OpcException.
            if (value == null)
            {
                throw new OperationModel.OpcException(Resource1.Utilities_ConvertToNonNull_NullResult, -1);
            }
            try
            {
                // The invariant culture makes "1.5" convert the same on every locale.
                // FormatException ("abc" to Int32) and OverflowException (300 to Byte) are not
                // caught here.
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException exc)
            {
                // The source type is taken from value, which is non-null past the check above.
                String errorMessage = String.Format(CultureInfo.CurrentCulture, Resource1.Utilities_ConvertToNonNull_CannotConvert, value.GetType(), typeof(T));
                throw new OperationModel.OpcException(errorMessage, -1, exc);
            }
        }
    }

#pragma warning restore 612, 618 // ObsoleteAttribute compatibility pragma -- THIS FILE MUST BE EXEMPTED FROM OBSOLESCENCE (UNDO)
}
