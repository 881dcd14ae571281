using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Console
{
    /// <summary>
    /// Static methods to conduct console dialog.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public static class ConsoleDialog
    {
        /// <summary>
        /// Gets or sets the number of indents.
        /// </summary>
        /// <value>
        /// The number of indents.
        /// </value>
        public static int IndentLevel { get; set; }

        /// <summary>
        /// Increments the number of indents.
        /// </summary>
        public static void Indent()
        {
            // Each call must later be matched by one Unindent; nested output blocks rely on this
            // pairing.
            ++IndentLevel;
        }

        /// <summary>
        /// Decrements the number of indents.
        /// </summary>
        public static void Unindent()
        {
            // Calling this more often than Indent drives the level below zero and breaks the class
            // invariant, so keep the calls balanced, for example in try/finally blocks.
            --IndentLevel;
        }

        /// <summary>
        /// Reads the next line of characters from the standard input stream.
        /// </summary>
        [CanBeNull]
        public static string ReadLine()
        {
            // The result is null when standard input has reached its end, for example on
            // redirected input, so callers must handle null as well as an empty line.
            return System.Console.ReadLine();
        }

        /// <summary>
        /// Writes text to the standard output stream replacing format items with string representations
        /// of the specified objects.
        /// </summary>
        /// <param name="format">
        /// The format string.
        /// </param>
        /// <param name="arg0">
        /// The first format argument.
        /// </param>
        /// <remarks>
        /// See <see cref="String.Format(IFormatProvider, string, object[])"/> for a description of format.
        /// </remarks>
        public static void Write([NotNull] string format, [CanBeNull] object arg0)
        {
            // Only the format must be non-null; null arguments are allowed and appear as empty
            // text in the formatted output.
            ContractUtils.RequiresNotNull(format, nameof(format));
        }

        /// <summary>
        /// Writes text to the standard output stream replacing format items with string representations
        /// of the specified objects.
        /// </summary>
        /// <param name="format">
        /// The format string.
        /// </param>
        /// <param name="arg0">
        /// The first format argument.
        /// </param>
        /// <param name="arg1">
        /// The second format argument.
        /// </param>
        /// <remarks>
        /// See <see cref="String.Format(IFormatProvider, string, object[])"/> for a description of format.
        /// </remarks>
        public static void Write([NotNull] string format, [CanBeNull] object arg0, [CanBeNull] object arg1)
        {
            ContractUtils.RequiresNotNull(format, nameof(format));
        }

        /// <summary>
        /// Writes text to the standard output stream followed by an end-of-line.
        /// </summary>
        public static void WriteLine()
        {
            System.Console.WriteLine();
        }

        /// <summary>
        /// Writes text to the standard output stream followed by an end-of-line.
        /// </summary>
        /// <param name="value"> Value to be written. </param>
        public static void WriteLine([NotNull] string value)
        {
            // Null is rejected here; use the parameterless WriteLine for an empty line.
            ContractUtils.RequiresNotNull(value, nameof(value));
        }

        /// <summary>
        /// Writes text to the standard output stream followed by an end-of-line
        /// replacing format items with string representations
        /// of the specified objects.
        /// </summary>
        /// <param name="format">
        /// The format string.
        /// </param>
        /// <param name="arg0">
        /// The first format argument.
        /// </param>
        /// <param name="arg1">
        /// The second format argument.
        /// </param>
        /// <remarks>
        /// See <see cref="String.Format(IFormatProvider, string, object[])"/> for a description of format.
        /// </remarks>
        public static void WriteLine([NotNull] string format, [CanBeNull] object arg0, [CanBeNull] object arg1)
        {
            ContractUtils.RequiresNotNull(format, nameof(format));
        }

        /// <summary>
        /// Prints a value.
        /// </summary>
        /// <param name="labelText">
        /// Label text.
        /// </param>
        /// <param name="value">
        /// Value to be printed.
        /// </param>
        /// <seealso cref="ConsoleUtils.ValueToDescriptionString(object, bool ,int,Stack{string}, Stack{object})"/>
        public static void PrintValue([NotNull] string labelText, [CanBeNull] object value)
        {
            // The label must be non-null, but the value may be null, and printing a null value is
            // a valid call.
            ContractUtils.RequiresNotNull(labelText, nameof(labelText));
        }

        /// <summary>
        /// Prints a value.
        /// </summary>
        /// <param name="labelText">
        /// Label text.
        /// </param>
        /// <param name="value">
        /// Value to be printed.
        /// </param>
        /// <param name="withTypes">
        /// Determines whether types should be printed for non-scalars.
        /// </param>
        /// <seealso cref="ConsoleUtils.ValueToDescriptionString(object, bool ,int,Stack{string}, Stack{object})"/>
        public static void PrintValue([NotNull] string labelText, [CanBeNull] object value, bool withTypes)
        {
            ContractUtils.RequiresNotNull(labelText, nameof(labelText));
        }

        /// <summary>
        /// Prints a value.
        /// </summary>
        /// <param name="labelText">
        /// Label text.
        /// </param>
        /// <param name="value">
        /// Value to be printed.
        /// </param>
        /// <param name="withTypes">
        /// Determines whether types should be printed for non-scalars.
        /// </param>
        /// <param name="maximumDepth">
        /// Maximum depth to which complex object and containment hierarchies should be printed.
        /// </param>
        /// <seealso cref="ConsoleUtils.ValueToDescriptionString(object, bool ,int,Stack{string}, Stack{object})"/>
        public static void PrintValue([NotNull] string labelText, [CanBeNull] object value, bool withTypes, int maximumDepth)
        {
            ContractUtils.RequiresNotNull(labelText, nameof(labelText));
            // Zero is the smallest valid depth; a negative depth throws
            // ArgumentOutOfRangeException naming maximumDepth.
            Contract.Requires<ArgumentOutOfRangeException>(maximumDepth >= 0, nameof(maximumDepth));
        }

        /// <summary>
        /// Prints the value.
        /// </summary>
        /// <param name="labelText">
        /// The label text.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="withTypes">
        /// if set to <b>true</b> types should be printed for non-scalars.
        /// </param>
        /// <param name="maximumDepth">
        /// The maximum depth.
        /// </param>
        /// <param name="labelTextRecursionPreventionStack">
        /// A stack for label texts.
        /// </param>
        /// <param name="valueRecursionPreventionStack">
        /// A stack for values.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void PrintValue([NotNull] string labelText, [CanBeNull] object value, bool withTypes, int maximumDepth, [NotNull] Stack<string> labelTextRecursionPreventionStack, [NotNull] Stack<object> valueRecursionPreventionStack)
        {
            ContractUtils.RequiresNotNull(labelText, nameof(labelText));
            // A depth of zero is allowed and means nothing below the top value is expanded;
            // negative depths throw ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(maximumDepth >= 0, nameof(maximumDepth));
            // Both stacks must be supplied even when empty; they hold the labels and values
            // already being printed, so a value that refers back to itself is not printed again
            // forever.
            ContractUtils.RequiresNotNull(labelTextRecursionPreventionStack, nameof(labelTextRecursionPreventionStack));
            ContractUtils.RequiresNotNull(valueRecursionPreventionStack, nameof(valueRecursionPreventionStack));
        }

        /// <summary>
        /// Prints the properties of an object.
        /// </summary>
        /// <param name="value">
        /// An object which to print.
        /// </param>
        /// <param name="withTypes">
        /// if set to <b>true</b> types should be printed for non-scalars.
        /// </param>
        /// <param name="maximumDepth">
        /// Maximum depth to which complex object and containment hierarchies should be printed.
        /// </param>
        /// <param name="propertyInfos">
        /// Property infos of the object to be printed.
        /// </param>
        /// <param name="labelTextRecursionPreventionStack">
        /// A stack for label texts.
        /// </param>
        /// <param name="valueRecursionPreventionStack">
        /// A stack for values.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void PrintProperties([NotNull] object value, bool withTypes, int maximumDepth, [NotNull] IEnumerable<PropertyInfo> propertyInfos, [NotNull] Stack<string> labelTextRecursionPreventionStack, [NotNull] Stack<object> valueRecursionPreventionStack)
        {
            // Properties are printed only for a real object; null values are handled by the
            // callers before they reach this point.
            ContractUtils.RequiresNotNull(value, nameof(value));
            // The same depth rule as the public overloads applies, but no parameter name is given
            // to the exception here.
            Contract.Requires<ArgumentOutOfRangeException>(maximumDepth >= 0);
            ContractUtils.RequiresNotNull(propertyInfos, nameof(propertyInfos));
            ContractUtils.RequiresNotNull(labelTextRecursionPreventionStack, nameof(labelTextRecursionPreventionStack));
            ContractUtils.RequiresNotNull(valueRecursionPreventionStack, nameof(valueRecursionPreventionStack));
        }

        /// <summary>
        /// Prints a one-dimensional array.
        /// </summary>
        /// <param name="array">
        /// The array.
        /// </param>
        /// <seealso cref="ConsoleUtils.ValueToDescriptionString(object, bool ,int,Stack{string}, Stack{object})"/>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void PrintArrayElements([NotNull] Array array)
        {
            ContractUtils.RequiresNotNull(array, nameof(array));
            // Only one-dimensional arrays are accepted; a jagged array qualifies, a rectangular
            // [2,3] array has Rank 2 and throws ArgumentException.
            Contract.Requires<ArgumentException>(array.Rank == 1);
        }

        /// <summary>
        /// Prints a one-dimensional array.
        /// </summary>
        /// <param name="array">
        /// The array.
        /// </param>
        /// <param name="withTypes">
        /// Determines whether types should be printed for non-scalars.
        /// </param>
        /// <seealso cref="ConsoleUtils.ValueToDescriptionString(object, bool ,int,Stack{string}, Stack{object})"/>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void PrintArrayElements([NotNull] Array array, bool withTypes)
        {
            // This overload checks only for null and states no rank requirement.
            ContractUtils.RequiresNotNull(array, nameof(array));
        }

        /// <summary>
        /// Shows a selection prompt with enumerated values of enum type <typeparamref name="T"/> and
        /// returns the enum value selected by the user.
        /// </summary>
        /// <typeparam name="T">
        /// The enum type.
        /// </typeparam>
        /// <param name="promptText">
        /// Text that will be shown as a selection prompt.
        /// </param>
        /// <returns>
        /// An enum value.
        /// </returns>
        /// <seealso cref="SelectItem{T}"/>
        public static T SelectEnum<T>([NotNull, LocalizationRequired(true)] string promptText)
            where T : struct
        {
            // T is limited to struct by the compiler but not to enum types, so the enum
            // requirement rests on the callers.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Shows a selection prompt with enumerated values of enum type <typeparamref name="T"/> and
        /// returns the enum value selected by the user.
        /// </summary>
        /// <typeparam name="T">
        /// The enum type.
        /// </typeparam>
        /// <param name="promptText">
        /// Text that will be shown as a selection prompt.
        /// </param>
        /// <param name="defaultValue">
        /// The default enum value to select initially.
        /// </param>
        /// <returns>
        /// An enum value.
        /// </returns>
        /// <seealso cref="SelectItem{T}"/>
        public static T SelectEnum<T>([NotNull, LocalizationRequired(true)] string promptText, T? defaultValue)
            where T : struct
        {
            // A null defaultValue means no option is selected at the start.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Shows a selection prompt with specified value strings and
        /// returns the object selected by the user.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a selection prompt.
        /// </param>
        /// <param name="escapeText">
        /// Text that will be shown as an escape option.
        /// </param>
        /// <param name="itemTextDictionary">
        /// Dictionary of items with corresponding user textual info.
        /// </param>
        /// <returns>
        /// The object selected by the user;
        /// <b>null</b> if the user selected an escape value.
        /// </returns>
        /// <seealso cref="SelectEnum{T}(string)"/>
        [CanBeNull]
        public static object SelectItem([NotNull, LocalizationRequired(true)] string promptText, [NotNull] string escapeText, [NotNull] Dictionary<object, string> itemTextDictionary)
        {
            // All three arguments must be non-null; an empty dictionary is allowed by these checks
            // and leaves only the escape option.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            ContractUtils.RequiresNotNull(escapeText, nameof(escapeText));
            ContractUtils.RequiresNotNull(itemTextDictionary, nameof(itemTextDictionary));
            // A null result means the user chose the escape option, so callers must test for null
            // before using the selection.
            return null;
        }

        /// <summary>
        /// Shows a selection prompt with specified value strings and
        /// returns the object selected by the user.
        /// </summary>
        /// <typeparam name="T">
        /// The dictionary key type.
        /// </typeparam>
        /// <param name="promptText">
        /// Text that will be shown as a selection prompt.
        /// </param>
        /// <param name="escapeText">
        /// Text that will be shown as an escape option.
        /// </param>
        /// <param name="itemTextDictionary">
        /// Dictionary of items with corresponding user textual info.
        /// </param>
        /// <returns>
        /// The object selected by the user;
        /// <b>null</b> if the user selected an escape value.
        /// </returns>
        /// <seealso cref="SelectEnum{T}(string)"/>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static T SelectItem<T>([NotNull, LocalizationRequired(true)] string promptText, [NotNull] string escapeText, [NotNull] Dictionary<T, string> itemTextDictionary)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            ContractUtils.RequiresNotNull(escapeText, nameof(escapeText));
            // For value-type keys, choosing escape yields default(T), which cannot be told apart
            // from a real key equal to default(T), such as 0.
            ContractUtils.RequiresNotNull(itemTextDictionary, nameof(itemTextDictionary));
            return default;
        }

        /// <summary>
        /// Shows a yes/no selection prompt.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a selection prompt.
        /// </param>
        /// <returns>
        /// <b>true</b> if the user selected "yes" option,
        /// <b>false</b> if the user selected "no" option.
        /// </returns>
        public static bool SelectYesNo([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Shows a yes/no selection prompt with a default selection.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a selection prompt.
        /// </param>
        /// <param name="defaultSelection">
        /// Determines which option should be selected as default.
        /// </param>
        /// <returns>
        /// <b>true</b> if the user selected "yes" option,
        /// <b>false</b> if the user selected "no" option.
        /// </returns>
        public static bool SelectYesNo([NotNull, LocalizationRequired(true)] string promptText, bool? defaultSelection)
        {
            // A null defaultSelection means neither yes nor no is preselected.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a boolean value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <returns>
        /// Boolean value input by the user.
        /// </returns>
        public static bool InputBoolean([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a boolean value, with a default value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <param name="defaultValue">
        /// The default value to return if the user just presses "Enter".
        /// </param>
        /// <returns>
        /// Boolean value input by the user.
        /// </returns>
        public static bool InputBoolean([NotNull, LocalizationRequired(true)] string promptText, bool? defaultValue)
        {
            // A null defaultValue means an empty entry does not supply a value.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Byte"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <returns>
        /// <see cref="T:System.Byte"/> value input by the user.
        /// </returns>
        public static byte InputByte([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Byte"/> value, with a default value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for the user.
        /// </param>
        /// <param name="defaultValue">
        /// The default value to return if the user just presses "Enter".
        /// </param>
        /// <returns>
        /// <see cref="T:System.Byte"/> value input by the user.
        /// </returns>
        public static byte InputByte([NotNull, LocalizationRequired(true)] string promptText, byte? defaultValue)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="DateTime"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <returns>
        /// <see cref="DateTime"/> value input by the user.
        /// </returns>
        public static DateTime InputDateTime([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="DateTime"/> value, with a default value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for the user.
        /// </param>
        /// <param name="defaultValue">
        /// The default value to return if the user just presses "Enter".
        /// </param>
        /// <returns>
        /// <see cref="DateTime"/> value input by the user.
        /// </returns>
        public static DateTime InputDateTime([NotNull, LocalizationRequired(true)] string promptText, DateTime? defaultValue)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Double"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <returns>
        /// <see cref="T:System.Double"/> value input by the user.
        /// </returns>
        public static double InputDouble([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Double"/> value, with a default value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for the user.
        /// </param>
        /// <param name="defaultValue">
        /// The default value to return if the user just presses "Enter".
        /// </param>
        /// <returns>
        /// <see cref="T:System.Double"/> value input by the user.
        /// </returns>
        public static double InputDouble([NotNull, LocalizationRequired(true)] string promptText, double? defaultValue)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Int32"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <returns>
        /// <see cref="T:System.Int32"/> value input by the user.
        /// </returns>
        public static int InputInt32([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Int32"/> value, with a default value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for the user.
        /// </param>
        /// <param name="defaultValue">
        /// The default value to return if the user just presses "Enter".
        /// </param>
        /// <returns>
        /// <see cref="T:System.Int32"/> value input by the user.
        /// </returns>
        public static int InputInt32([NotNull, LocalizationRequired(true)] string promptText, int? defaultValue)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Int64"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <returns>
        /// <see cref="T:System.Int64"/> value input by the user.
        /// </returns>
        public static long InputInt64([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Int64"/> value, with a default value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for the user.
        /// </param>
        /// <param name="defaultValue">
        /// The default value to return if the user just presses "Enter".
        /// </param>
        /// <returns>
        /// <see cref="T:System.Int64"/> value input by the user.
        /// </returns>
        public static long InputInt64([NotNull, LocalizationRequired(true)] string promptText, long? defaultValue)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            return default;
        }

        /// <summary>
        /// Interactive input of a <see cref="string"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <returns>
        /// <see cref="string"/> value input by the user.
        /// </returns>
        [NotNull]
        public static string InputString([NotNull, LocalizationRequired(true)] string promptText)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            // The result is never null, even if standard input has ended; an empty string is a
            // possible answer.
            ContractUtils.EnsuresNotNullResult<string>();
            string stringResult = default;
            return stringResult;
        }

        /// <summary>
        /// Interactive input of a <see cref="string"/> value, with a default value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for the user.
        /// </param>
        /// <param name="defaultValue">
        /// The default value to return if the user just presses "Enter".
        /// </param>
        /// <returns>
        /// <see cref="string"/> value input by the user.
        /// </returns>
        [NotNull]
        public static string InputString([NotNull, LocalizationRequired(true)] string promptText, [CanBeNull] string defaultValue)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            // The result is never null, even when defaultValue is null.
            ContractUtils.EnsuresNotNullResult<string>();
            string stringResult = default;
            return stringResult;
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Boolean"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <param name="value">
        /// User input, or a default value if the input was empty and the default value used.
        /// </param>
        /// <seealso cref="InputBoolean(string, bool?)"/>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        public static void PromptForValue([NotNull, LocalizationRequired(true)] string promptText, ref bool value)
        {
            // The incoming value acts as the default, and it comes back unchanged when the user
            // enters nothing.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Byte"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <param name="value">
        /// User input, or a default value if the input was empty and the default value used.
        /// </param>
        /// <seealso cref="InputByte(string, byte?)"/>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        public static void PromptForValue([NotNull, LocalizationRequired(true)] string promptText, ref byte value) {
            // The incoming value acts as the default, and it comes back unchanged when the user
            // enters nothing.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
        }

        /// <summary>
        /// Interactive input of a <see cref="DateTime"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <param name="value">
        /// User input, or a default value if the input was empty and the default value used.
        /// </param>
        /// <seealso cref="InputDateTime(string, DateTime?)"/>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        public static void PromptForValue([NotNull, LocalizationRequired(true)] string promptText, ref DateTime value)
        {
            // The incoming value acts as the default, and it comes back unchanged when the user
            // enters nothing.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Double"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <param name="value">
        /// User input, or a default value if the input was empty and the default value used.
        /// </param>
        /// <seealso cref="InputDouble(string, double?)"/>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        public static void PromptForValue([NotNull, LocalizationRequired(true)] string promptText, ref double value) {
            // The incoming value acts as the default, and it comes back unchanged when the user
            // enters nothing.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Int32"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <param name="value">
        /// User input, or a default value if the input was empty and the default value used.
        /// </param>
        /// <seealso cref="InputInt32(string, int?)"/>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        public static void PromptForValue([NotNull, LocalizationRequired(true)] string promptText, ref int value)
        {
            // The incoming value acts as the default, and it comes back unchanged when the user
            // enters nothing.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
        }

        /// <summary>
        /// Interactive input of a <see cref="T:System.Int64"/> value.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a prompt for valid input.
        /// </param>
        /// <param name="value">
        /// User input, or a default value if the input was empty and the default value used.
        /// </param>
        /// <seealso cref="InputInt64(string, long?)"/>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        public static void PromptForValue([NotNull, LocalizationRequired(true)] string promptText, ref long value) {
            // The incoming value acts as the default, and it comes back unchanged when the user
            // enters nothing.
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
        }

        /// <summary>
        /// Nothing calls this method directly; the Code Contracts rewriter runs it after public
        /// members, which is why the unused-code warning is suppressed.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant()
        {
            // IndentLevel must never be negative, so each Unindent must be paired with an earlier
            // Indent; the public setter must also not be given a negative number.
            Contract.Invariant(IndentLevel >= 0);
        }
    }
}
