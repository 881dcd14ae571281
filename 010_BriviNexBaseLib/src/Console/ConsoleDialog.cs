using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IO;
using System.Linq;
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
            System.Console.Write(IndentText + format, arg0);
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
            System.Console.Write(IndentText + format, arg0, arg1);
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
            System.Console.WriteLine(IndentText + value);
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
            System.Console.WriteLine(IndentText + format, arg0, arg1);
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
            PrintValue(labelText, value, false);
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
            PrintValue(labelText, value, withTypes, DefaultMaximumDepth);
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
            PrintValue(labelText, value, withTypes, maximumDepth, new Stack<string>(), new Stack<object>());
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

            if (value == null)
            {
                WriteLine(LabelFormat, labelText, Resource1.NullValueText);
                return;
            }

            Type type = value.GetType();
            var stringValue = value as string;
            if (stringValue != null)
            {
                WriteLine(LabelFormat, labelText, String.Format(CultureInfo.CurrentCulture, Resource1.StringValueFormat, stringValue));
                return;
            }
            if (IsScalar(type))
            {
                WriteLine(LabelFormat, labelText, String.Format(CultureInfo.CurrentCulture, Resource1.OtherValueFormat, value));
                return;
            }

            // Non-scalars: the value text (with its type, if requested), then the elements or properties one level deeper.
            string valueText = withTypes
                ? String.Format(CultureInfo.CurrentCulture, Resource1.ValueFormatWithType, value, type)
                : String.Format(CultureInfo.CurrentCulture, Resource1.ValueFormatNoType, value);
            WriteLine(LabelFormat, labelText, valueText);
            if (maximumDepth <= 0 || valueRecursionPreventionStack.Contains(value))
                return;

            labelTextRecursionPreventionStack.Push(labelText);
            valueRecursionPreventionStack.Push(value);
            Indent();
            try
            {
                var array = value as Array;
                if (array != null && array.Rank == 1)
                    PrintArrayElements(array, withTypes, maximumDepth - 1, labelTextRecursionPreventionStack, valueRecursionPreventionStack);
                else
                    PrintProperties(value, withTypes, maximumDepth - 1,
                        type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(propertyInfo => propertyInfo.CanRead && propertyInfo.GetIndexParameters().Length == 0),
                        labelTextRecursionPreventionStack, valueRecursionPreventionStack);
            }
            finally
            {
                Unindent();
                valueRecursionPreventionStack.Pop();
                labelTextRecursionPreventionStack.Pop();
            }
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

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                object propertyValue;
                try
                {
                    propertyValue = propertyInfo.GetValue(value, null);
                }
                catch (Exception exception)
                {
                    propertyValue = (exception is TargetInvocationException && exception.InnerException != null) ? exception.InnerException : exception;
                    // The exception thrown by the getter is printed in place of the value, without expanding it.
                    PrintValue(propertyInfo.Name, propertyValue, withTypes, 0, labelTextRecursionPreventionStack, valueRecursionPreventionStack);
                    continue;
                }
                PrintValue(propertyInfo.Name, propertyValue, withTypes, maximumDepth, labelTextRecursionPreventionStack, valueRecursionPreventionStack);
            }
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
            PrintArrayElements(array, false);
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
            PrintArrayElements(array, withTypes, DefaultMaximumDepth - 1, new Stack<string>(), new Stack<object>());
        }

        private static void PrintArrayElements([NotNull] Array array, bool withTypes, int maximumDepth, [NotNull] Stack<string> labelTextRecursionPreventionStack, [NotNull] Stack<object> valueRecursionPreventionStack)
        {
            int index = 0;
            foreach (object element in array)
                PrintValue(String.Format(CultureInfo.CurrentCulture, Resource1.ArrayIndexFormat, index++), element, withTypes, Math.Max(maximumDepth, 0),
                    labelTextRecursionPreventionStack, valueRecursionPreventionStack);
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
            return SelectEnum<T>(promptText, null);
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
            Type enumType = typeof(T);
            Array values = Enum.GetValues(enumType);
            if (values.Length == 0)
                throw new InvalidOperationException(Resource1.ConsoleDialog_SelectEnum_NoFields);
            foreach (object enumValue in values)
                WriteLine(Resource1.EnumFieldFormat, Convert.ChangeType(enumValue, Enum.GetUnderlyingType(enumType), CultureInfo.InvariantCulture), enumValue);

            // The user may enter either the name or the numeric value of a field.
            bool isFlags = enumType.IsDefined(typeof(FlagsAttribute), false);
            return Input(promptText, defaultValue, (string text, out T result) =>
                Enum.TryParse(text, true, out result) && (isFlags || Enum.IsDefined(enumType, result)));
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
            return SelectItem<object>(promptText, escapeText, itemTextDictionary);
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
            List<T> items = itemTextDictionary.Keys.ToList();
            for (int i = 0; i < items.Count; i++)
                WriteLine(Resource1.ChoiceItemFormat, i + 1, itemTextDictionary[items[i]]);
            WriteLine(Resource1.ChoiceItemFormat, 0, escapeText);

            // Number 0 (or the end of input) selects the escape option.
            int selection = Input(promptText, 0, (string text, out int result) =>
                Int32.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result) && result >= 0 && result <= items.Count);
            return (selection == 0) ? default(T) : items[selection - 1];
        }

        /// <summary>
        /// Shows a numbered menu and returns the number selected by the user.
        /// </summary>
        /// <param name="promptText">
        /// Text that will be shown as a selection prompt.
        /// </param>
        /// <param name="menuDictionary">
        /// Menu item texts, keyed by their numbers.
        /// </param>
        /// <param name="defaultSelection">
        /// The number returned if the user just presses "Enter", or when the input has ended.
        /// </param>
        /// <returns>
        /// The number entered by the user.
        /// </returns>
        public static int SelectFromMenu([NotNull, LocalizationRequired(true)] string promptText, [NotNull] SortedDictionary<int, string> menuDictionary, int defaultSelection)
        {
            ContractUtils.RequiresNotNull(promptText, nameof(promptText));
            ContractUtils.RequiresNotNull(menuDictionary, nameof(menuDictionary));
            foreach (KeyValuePair<int, string> pair in menuDictionary)
                WriteLine(Resource1.MenuItemLine, pair.Key, pair.Value);
            string fullPromptText = String.Format(CultureInfo.CurrentCulture, Resource1.SelectMenuItemFormat, promptText, defaultSelection);
            return InputCore(fullPromptText, defaultSelection, (string text, out int result) =>
                Int32.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result));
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
            return SelectYesNo(promptText, null);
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
            // The preselected choice, if any, is shown with its key in upper case.
            string yesKey = (defaultSelection == true) ? Resource1.YesChoiceKey.ToUpper(CultureInfo.CurrentCulture) : Resource1.YesChoiceKey;
            string noKey = (defaultSelection == false) ? Resource1.NoChoiceKey.ToUpper(CultureInfo.CurrentCulture) : Resource1.NoChoiceKey;
            string fullPromptText = String.Format(CultureInfo.CurrentCulture, Resource1.ChoicesFullPromptFormat, promptText,
                yesKey + Resource1.ChoicesSeparator + noKey);
            return InputCore(fullPromptText, defaultSelection, (string text, out bool result) =>
            {
                result = IsChoice(text, Resource1.YesChoiceKey, Resource1.YesChoiceValue);
                return result || IsChoice(text, Resource1.NoChoiceKey, Resource1.NoChoiceValue);
            });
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
            return InputBoolean(promptText, null);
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
            return Input(promptText, defaultValue, (string text, out bool result) => Boolean.TryParse(text, out result));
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
            return InputByte(promptText, null);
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
            return Input(promptText, defaultValue, (string text, out byte result) => Byte.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result));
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
            return InputDateTime(promptText, null);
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
            return Input(promptText, defaultValue, (string text, out DateTime result) => DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result));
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
            return InputDouble(promptText, null);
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
            return Input(promptText, defaultValue, (string text, out double result) => Double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result));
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
            return InputInt32(promptText, null);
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
            return Input(promptText, defaultValue, (string text, out int result) => Int32.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result));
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
            return InputInt64(promptText, null);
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
            return Input(promptText, defaultValue, (string text, out long result) => Int64.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out result));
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
            return InputString(promptText, null);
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
            string stringResult = ReadInput(promptText, defaultValue) ?? defaultValue ?? "";
            if (stringResult.Length == 0 && defaultValue != null)
                stringResult = defaultValue;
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
            value = InputBoolean(promptText, value);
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
            value = InputByte(promptText, value);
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
            value = InputDateTime(promptText, value);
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
            value = InputDouble(promptText, value);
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
            value = InputInt32(promptText, value);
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
            value = InputInt64(promptText, value);
        }

        private const int DefaultMaximumDepth = 1;

        private const string LabelFormat = "{0}: {1}";

        [NotNull]
        private static string IndentText => new string(' ', 4 * Math.Max(IndentLevel, 0));

        private delegate bool TryParser<T>([NotNull] string text, out T result);

        private static bool IsScalar([NotNull] Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset)
                || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        private static bool IsChoice([NotNull] string text, [NotNull] string key, [NotNull] string value)
        {
            return String.Equals(text, key, StringComparison.CurrentCultureIgnoreCase)
                || String.Equals(text, value, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Shows the prompt (with the default value, if any) and reads one line; <b>null</b> when the input has ended.
        /// </summary>
        [CanBeNull]
        private static string ReadInput([NotNull] string promptText, [CanBeNull] object defaultValue)
        {
            string fullPromptText = (defaultValue == null)
                ? String.Format(CultureInfo.CurrentCulture, Resource1.InputPromptNoDefault, promptText)
                : String.Format(CultureInfo.CurrentCulture, Resource1.InputPromptWithDefault, promptText, defaultValue);
            Write("{0}", fullPromptText);
            return ReadInputLine();
        }

        [CanBeNull]
        private static string ReadInputLine()
        {
            string line = ReadLine();
            if (line == null)
                System.Console.WriteLine();
            return line;
        }

        private static T Input<T>([NotNull] string promptText, T? defaultValue, [NotNull] TryParser<T> tryParse)
            where T : struct
        {
            string fullPromptText = defaultValue.HasValue
                ? String.Format(CultureInfo.CurrentCulture, Resource1.InputPromptWithDefault, promptText, defaultValue.Value)
                : String.Format(CultureInfo.CurrentCulture, Resource1.InputPromptNoDefault, promptText);
            return InputCore(fullPromptText, defaultValue, tryParse);
        }

        /// <summary>
        /// Prompts until the user enters a text that parses, or an empty line when there is a default value.
        /// When the input ends, the default value is returned, or <see cref="EndOfStreamException"/> thrown without one.
        /// </summary>
        private static T InputCore<T>([NotNull] string fullPromptText, T? defaultValue, [NotNull] TryParser<T> tryParse)
            where T : struct
        {
            for (;;)
            {
                Write("{0}", fullPromptText);
                string line = ReadInputLine();
                if (line == null)
                {
                    if (defaultValue.HasValue)
                        return defaultValue.Value;
                    throw new EndOfStreamException();
                }
                line = line.Trim();
                if (line.Length == 0 && defaultValue.HasValue)
                    return defaultValue.Value;
                T result;
                if (tryParse(line, out result))
                    return result;
            }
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
