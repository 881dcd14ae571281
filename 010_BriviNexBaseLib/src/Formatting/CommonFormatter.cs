using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Formatting
{
	/// <summary>
	///   “Universal” formatter for objects of a particular type.
	/// </summary>
	/// <threadsafety type="instance" content="MT" requirements="RC11" enforcement="class" />
	[ComVisible(false)]
	[CLSCompliant(true)]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class CommonFormatter<TArg> : ICustomFormatter
	{
		/// <summary>
		///   A dictionary where format strings are keys and elements calculating the formatting
		///   functions as values.
		/// </summary>		
		[NotNull]
		private readonly Dictionary<string, Func<TArg, string, IFormatProvider, string>>
		    _customSpecifierDictionary = new Dictionary<string, Func<TArg, string, IFormatProvider, string>>();

		/// <summary>
		///   Backing field for the <see cref="DefaultFormat" /> property.
		/// </summary>
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _defaultFormat = "";

		/// <summary>
		///   Backing field for the <see cref="FormatParser" /> property.
		/// </summary>
		[CanBeNull]
		private FormatParser _formatParser;
		
		/// <summary>
		///   Parsed-format cache.
		/// </summary>
		[NotNull]
		private readonly Dictionary<string, IEnumerable<IEnumerable<FormatElement>>> _parseFormatCache =
		    new Dictionary<string, IEnumerable<IEnumerable<FormatElement>>>();

		/// <summary>
			///   A dictionary where format strings are keys and the formatting function as values.
		/// </summary>		
		[NotNull]
		private readonly Dictionary<string, Func<IFormatProvider, string>> _standardFormatDictionary =
		    new Dictionary<string, Func<IFormatProvider, string>>();

		/// <summary>
		///   Specifies the format type to be used by default.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		///   <i>value</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		public string DefaultFormat
		{
			get
			{
				// The default format is never null. It starts as an empty string and null is
				// rejected when it is set.
				ContractUtils.EnsuresNotNullResult<string>();
				return _defaultFormat;
			}

			set
			{
				// A null value throws ArgumentNullException, as the InvalidValue attribute states.
				ContractUtils.RequiresNotNull(value, "value");				
				_defaultFormat = value;
			}
		}

		/// <summary>
		///   Associates a custom formatting function with the format.
		///   If the formatting function is passed <see langword="null" /> as <i>arg</i> argument
		///   (which means the value being formatted was <see langword="null" />), it should provide
		///   a proper string/object representing <see langword="null" />.
		/// </summary>
		/// <param name="formatSpecifier">Format specifier to customize.</param>
		/// <param name="formattingFunction">Formatting function to be used.</param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatSpecifier</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>formattingFunction</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		public void DefineCustomSpecifier(
			[NotNull] string formatSpecifier, [NotNull] Func<TArg, IFormatProvider, string> formattingFunction)
		{			
		    // A specifier and its function are held as a pair keyed by the specifier, so null is
		    // rejected for either one.
		    ContractUtils.RequiresNotNull(formatSpecifier, "formatSpecifier");
			ContractUtils.RequiresNotNull(formattingFunction, "formattingFunction");
			DefineCustomSpecifier(formatSpecifier, (arg, parameter, formatProvider) => formattingFunction(arg, formatProvider));
	    }

		/// <summary>
		///   Associates a custom formatting function with the format.
		/// </summary>
		/// <typeparam name="TDerived">Derived type for <i>arg</i> to be accepted.</typeparam>
		/// <param name="formatSpecifier">Format specifier to customize.</param>
		/// <param name="formattingFunction">Formatting function to be used.</param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatSpecifier</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>formattingFunction</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		public void DefineCustomSpecifier<TDerived>(
			[NotNull] string formatSpecifier, [NotNull] Func<TDerived, IFormatProvider, string> formattingFunction)
			where TDerived : TArg
		{
		    // The generic overload accepts only arguments of type TDerived. A format specifier is
		    // held once, whatever its TDerived.
		    ContractUtils.RequiresNotNull(formatSpecifier, "formatSpecifier");
		    ContractUtils.RequiresNotNull(formattingFunction, "formattingFunction");
			DefineCustomSpecifier<TDerived>(formatSpecifier, (arg, parameter, formatProvider) => formattingFunction(arg, formatProvider));
	    }

		/// <summary>
		///   Associates a custom formatting function with the format.
		///   If the formatting function is passed <see langword="null" /> as <i>arg</i> argument
		///   (which means the value being formatted was <see langword="null" />), it should provide
		///   a proper string/object representing <see langword="null" />.
		/// </summary>
		/// <param name="formatSpecifier">Format specifier to customize.</param>
		/// <param name="formattingFunction">Formatting function to be used.</param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatSpecifier</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>formattingFunction</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		public void DefineCustomSpecifier(
			[NotNull] string formatSpecifier, [NotNull] Func<TArg, string, IFormatProvider, string> formattingFunction)
		{
			// This overload is also passed the format string, so one function can work with the
			// full format text.
			ContractUtils.RequiresNotNull(formatSpecifier, "formatSpecifier");
			ContractUtils.RequiresNotNull(formattingFunction, "formattingFunction");
			lock (_customSpecifierDictionary)
			{
				_customSpecifierDictionary[formatSpecifier] = formattingFunction;
				// The parsed formats depend on the set of specifiers.
				_parseFormatCache.Clear();
			}
		}

		/// <summary>
		///   Associates a custom formatting function with the format.
		/// </summary>
		/// <typeparam name="TDerived">Derived type for <i>arg</i> to be accepted.</typeparam>
		/// <param name="formatSpecifier">Format specifier to customize.</param>
		/// <param name="formattingFunction">Formatting function to be used.</param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatSpecifier</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>formattingFunction</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		public void DefineCustomSpecifier<TDerived>(
			[NotNull] string formatSpecifier, [NotNull] Func<TDerived, string, IFormatProvider, string> formattingFunction)
			where TDerived : TArg
		{
			ContractUtils.RequiresNotNull(formatSpecifier, "formatSpecifier");
			ContractUtils.RequiresNotNull(formattingFunction, "formattingFunction");
			// An argument that is not a TDerived gives an empty string.
			DefineCustomSpecifier(formatSpecifier, (arg, parameter, formatProvider) =>
				(arg is TDerived) ? formattingFunction((TDerived)(object)arg, parameter, formatProvider) : "");
		}

		/// <summary>
		///   Associates a custom formatting function with the format.
		/// </summary>
		/// <param name="formatString">Format string to customize.</param>
		/// <param name="customFormatFunction">Formatting function to be used.</param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatString</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>customFormatFunction</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		[SuppressMessage(
			"Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		public void DefineStandardFormat(
			[NotNull] string formatString, [NotNull] Func<IFormatProvider, string> customFormatFunction)
		{
		    // The standard format table maps a whole format string to a function that produces the
		    // format to use.
		    ContractUtils.RequiresNotNull(formatString, "formatString");
		    ContractUtils.RequiresNotNull(customFormatFunction, "customFormatFunction");
			DefineStandardFormat(formatString, customFormatFunction, false);
	    }

		/// <summary>
		///   Associates a custom formatting function with the format.
		/// </summary>
		/// <param name="formatString">Format string to customize.</param>
		/// <param name="customFormatFunction">Formatting function to be used.</param>
		/// <param name="override">
		///   If <see langword="true" />, any previous definition will be overridden silently.
		///   If <see langword="false" />, <see cref="InvalidOperationException" /> will be thrown
		///   if there is already a previous definition.
		/// </param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatString</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>customFormatFunction</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		[SuppressMessage(
			"Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		public void DefineStandardFormat(
			[NotNull] string formatString, [NotNull] Func<IFormatProvider, string> customFormatFunction, bool @override)
		{
		    // The override flag decides what happens to a duplicate: with true the earlier
		    // definition is replaced silently, with false InvalidOperationException is thrown.
		    ContractUtils.RequiresNotNull(formatString, "formatString");
		    ContractUtils.RequiresNotNull(customFormatFunction, "customFormatFunction");
			lock (_standardFormatDictionary)
			{
				if (!@override && _standardFormatDictionary.ContainsKey(formatString))
					throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
						"The standard format \"{0}\" is already defined.", formatString));
				_standardFormatDictionary[formatString] = customFormatFunction;
			}
	    }

		/// <summary>
		///   Associates a custom formatting function with the format.
		/// </summary>
		/// <param name="formatString">Format string to customize.</param>
		/// <param name="customFormat">Custom format to be used.</param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatString</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>customFormat</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		[SuppressMessage(
			"Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		public void DefineStandardFormat([NotNull] string formatString, [NotNull] string customFormat)
		{
			// The custom format is a fixed string that is used in place of formatString.
			ContractUtils.RequiresNotNull(formatString, "formatString");
		    ContractUtils.RequiresNotNull(customFormat, "customFormat");
			DefineStandardFormat(formatString, customFormat, false);
	    }

		/// <summary>
		///   Associates a custom formatting function with the format.
		/// </summary>
		/// <param name="formatString">Format string to customize.</param>
		/// <param name="customFormat">Custom format to be used.</param>
		/// <param name="override">
		///   If <see langword="true" />, any previous definition will be overridden silently.
		///   If <see langword="false" />, <see cref="InvalidOperationException" /> will be thrown
		///   if there is already a previous definition.
		/// </param>
		/// <exception cref="ArgumentNullException">
		///   <i>formatString</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>customFormat</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		[SuppressMessage(
			"Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		public void DefineStandardFormat([NotNull] string formatString, [NotNull] string customFormat, bool @override)
		{
			// With override set to false a second definition for the same formatString throws
			// InvalidOperationException. With true it replaces the first one.
			ContractUtils.RequiresNotNull(formatString, "formatString");
		    ContractUtils.RequiresNotNull(customFormat, "customFormat");
			DefineStandardFormat(formatString, formatProvider => customFormat, @override);
	    }

		/// <summary>
		///   Formats an object of specified type.
		/// </summary>
		/// <param name="format">An object containing format information.</param>
		/// <param name="arg">An object that needs formatting.</param>
		/// <param name="formatProvider">An object that supplies format information about the current instance.</param>
		/// <returns>
		///   The string representation of the value of <paramref name="arg" />, formatted as specified by <paramref
		///    name="format" /> and <paramref name="formatProvider" />
		/// </returns>
		/// 
		/// <exception cref="ArgumentNullException">
		///   <paramref name="arg" /> is a <see langword="null" /> reference
		///   (<c>Nothing</c> in Visual Basic)
		/// </exception>
		[SuppressMessage(
			"Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "0#")]
		[NotNull]
		public virtual string Format(
			[CanBeNull] string format, [NotNull] TArg arg, [CanBeNull] IFormatProvider formatProvider)
		{
			// Arg may not be null here, although the private overload and custom functions accept
			// null.
			ContractUtils.RequiresNotNull(arg, "arg");
			
			ContractUtils.EnsuresNotNullResult<string>();

			// An empty format means the default one; a standard format stands for its custom format.
			if (String.IsNullOrEmpty(format))
				format = DefaultFormat;
			Func<IFormatProvider, string> customFormatFunction;
			lock (_standardFormatDictionary)
				_standardFormatDictionary.TryGetValue(format, out customFormatFunction);
			string customFormat = (customFormatFunction != null) ? (customFormatFunction(formatProvider) ?? "") : format;

			IEnumerable<IEnumerable<FormatElement>> sections;
			lock (_customSpecifierDictionary)
			{
				if (!_parseFormatCache.TryGetValue(customFormat, out sections))
				{
					sections = FormatParser.Parse(customFormat, _customSpecifierDictionary.Keys).ToList();
					_parseFormatCache[customFormat] = sections;
				}
			}
			var sectionList = sections.ToList();
			int index = Math.Min(Math.Max(SelectSection(sectionList.Count, arg), 0), sectionList.Count - 1);
			return Format(sectionList[index], arg, formatProvider);
		}

		/// <summary>
		/// The ICustomFormatter entry point for composite formatting. Its result is never null,
		/// just as for the typed overload.
		/// </summary>
		[NotNull]
		string ICustomFormatter.Format(
			[CanBeNull] string format, [NotNull] object arg, [CanBeNull] IFormatProvider formatProvider)
		{			
			ContractUtils.EnsuresNotNullResult<string>();
			if (arg is TArg)
				return Format(format, (TArg)arg, formatProvider);
			// Other arguments are formatted by themselves.
			var formattable = arg as IFormattable;
			if (formattable != null)
				return formattable.ToString(format, formatProvider) ?? "";
			return (arg == null) ? "" : (arg.ToString() ?? "");
		}

		/// <summary>
		///   Format parser used by this formatter.
		/// </summary>
		[NotNull]
		protected FormatParser FormatParser
		{
			get
			{
				// The parser is created when first needed, so its backing field may still be null
				// although this getter never returns null.
				ContractUtils.EnsuresNotNullResult<FormatParser>();
				return _formatParser ?? (_formatParser = new FormatParser());
			}
		}

		/// <summary>
		///   Ultimately formats an object of specified type.
		/// </summary>
		/// <param name="elements">Formatting elements.</param>
		/// <param name="arg">An object that needs formatting.</param>
		/// <param name="formatProvider">An object that supplies formatting information.</param>
		/// <returns>
		///   The string representation of <i>arg</i>, formatted as specified by formatting elements.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///   <i>elements</i> is a <see langword="null" /> reference (<c>Nothing</c> in VB).
		/// </exception>
		[NotNull]
		private string Format(
			[NotNull] IEnumerable<FormatElement> elements, [CanBeNull] TArg arg, [CanBeNull] IFormatProvider formatProvider)
		{
			// Each group of elements yields one string. The elements come from the parsed-format
			// cache keyed by format string.
			ContractUtils.RequiresNotNull(elements, "elements");
			
			ContractUtils.EnsuresNotNullResult<string>();			

			var builder = new System.Text.StringBuilder();
			foreach (FormatElement element in elements)
			{
				if (element.ElementType == FormatElementType.Literal)
				{
					builder.Append(element.Text);
					continue;
				}
				// A custom format element is "name" or "name(parameter)".
				string text = element.Text;
				int parenthesisIndex = text.IndexOf('(');
				string name = (parenthesisIndex > 0) ? text.Substring(0, parenthesisIndex) : text;
				string parameter = (parenthesisIndex > 0) ? text.Substring(parenthesisIndex + 1, text.Length - parenthesisIndex - 2) : null;
				Func<TArg, string, IFormatProvider, string> formattingFunction;
				lock (_customSpecifierDictionary)
				{
					if ((parameter != null) || !_customSpecifierDictionary.TryGetValue(name, out formattingFunction))
						_customSpecifierDictionary.TryGetValue(name + "()", out formattingFunction);
				}
				builder.Append((formattingFunction != null) ? formattingFunction(arg, parameter, formatProvider) : text);
			}
		    return builder.ToString();
	    }

		/// <summary>
		///   Class invariant.
		/// </summary>
		/// <summary>
		///   Selects the section (0 to <paramref name="count"/> - 1) of a format string with
		///   <paramref name="count"/> sections that formats the given argument. The first section by default.
		/// </summary>
		protected virtual int SelectSection(int count, [CanBeNull] TArg arg)
		{
			return 0;
		}

		[UsedImplicitly]
		[ContractInvariantMethod]
		private void ObjectInvariant()
		{
			// All four fields are readonly or guarded and start non-null, which keeps these
			// invariants true for the whole life of the object.
			Contract.Invariant(_customSpecifierDictionary != null);
			Contract.Invariant(_defaultFormat != null);
			Contract.Invariant(_parseFormatCache != null);
			Contract.Invariant(_standardFormatDictionary != null);
		}
	}
}
