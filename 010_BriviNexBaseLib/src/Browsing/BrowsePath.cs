using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Parsing;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
	/// <summary>
	/// A sequence of strings (browse names) that denotes a path in a tree.
	/// </summary>
	[Serializable]
	[Instances("BriviNex.BaseLibFactory.Browsing.BrowsePathInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(BrowsePath))]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Description("A sequence of strings (browse names) that denotes a path in a tree.")]
	[ComVisible(true)]
	[ComDefaultInterface(typeof(_BrowsePath))]
	[Guid("2CFFB6AC-BA6B-4698-AF2F-42DEE677A233")]
	[ClassInterface(ClassInterfaceType.None)]
	[Designable]
	[CLSCompliant(true)]
	[TypeConverter(typeof(BrowsePathConverter))]
	public partial class BrowsePath : _BrowsePath
	{
		/// <summary>
		/// Initializes this object to a default state, representing the empty path.
		/// </summary>
		public BrowsePath() : this(Enumerable.Empty<string>())
		{
		}

		/// <summary>
		/// Initializes this object to be a copy of another instance.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public BrowsePath([NotNull] BrowsePath browsePath) : this()
		{
			// The target was first set to the empty path by the chained constructor; the copied
			// path must be non-null and expose a non-null name sequence.
			ContractUtils.RequiresNotNull(browsePath, nameof(browsePath));
			// Sequence must not be null.
			Contract.Requires<ArgumentException>(browsePath.BrowseNames != null, "browsePath.BrowseName");
			_browseNames = new StringCollection(browsePath.BrowseNames);
		}

		/// <summary>
		/// Initializes this object to a path represented by a string, relative to a base path.
		/// </summary>
		public BrowsePath([CanBeNull] BrowsePath basePath, [NotNull] String value)
			: this(Parse(basePath, value))
		{
			// This check runs after Parse, because constructor chaining evaluates the chained call
			// first; Parse states the same requirement itself.
			ContractUtils.RequiresNotNull(value, nameof(value));
		}

		/// <summary>
		/// Initializes this object to a path represented by a string.
		/// </summary>
		public BrowsePath([NotNull] String value)
			: this(Parse(value))
		{
			ContractUtils.RequiresNotNull(value, nameof(value));
		}

		/// <summary>
		/// An empty browse path. Represents the root.
		/// </summary>
		[NotNull]
		public static BrowsePath Root
		{
			[JetBrains.Annotations.Pure]
			[System.Diagnostics.Contracts.Pure]
			get
			{
				ContractUtils.EnsuresNotNullResult<BrowsePath>();
				return new BrowsePath();
			}
		}

		/// <summary>
		/// Creates a new browse path by adding a browse name to the end of a browse path.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static BrowsePath operator +([NotNull] BrowsePath browsePath, [NotNull] string name)
		{
			ContractUtils.RequiresNotNull(browsePath, nameof(browsePath));
			// A null or empty name is rejected here, so a path never contains an empty segment
			// added through this operator.
			Contract.Requires<ArgumentException>(IsValidBrowseName(name), "Attempt to add an invalid browse name.");
			ContractUtils.EnsuresNotNullResult<BrowsePath>();
			return Add(browsePath, name);
		}

		/// <summary>
		/// Determines whether two instances represent the same value.
		/// </summary>
		/// <returns><c>true</c> if both instances represent the same value, <c>false</c> otherwise.</returns>
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static bool operator ==(
			[CanBeNull] BrowsePath left,
			[CanBeNull] BrowsePath right)
		{
			// Since this is a value class, one has to override == rather then using ReferenceEquals.
			return Equals(left, right);
		}

		/// <summary>
		/// Determines whether two instances represent the same value.
		/// </summary>
		/// <returns><c>false</c> if both instances represent the same value, <c>true</c> otherwise.</returns>
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static bool operator !=(
			[CanBeNull] BrowsePath left,
			[CanBeNull] BrowsePath right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Creates a new browse path from a browse path, by adding a browse name at the end.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[NotNull]
		public static BrowsePath Add([NotNull] BrowsePath browsePath, [NotNull] String name)
		{
			ContractUtils.RequiresNotNull(browsePath, nameof(browsePath));
			Contract.Requires<ArgumentException>(IsValidBrowseName(name), "Attempt to add an invalid browse name.");
			ContractUtils.EnsuresNotNullResult<BrowsePath>();
			var result = new BrowsePath(browsePath);
			result.AppendBrowseName(name);
			return result;
		}

		/// <summary>
		/// Converts from <see cref="String"/>.
		/// </summary>
		[CanBeNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static implicit operator BrowsePath([CanBeNull] String value)
		{
			// Because this goes through FromString, the conversion can yield null, so code using
			// the implicit operator must allow for a null path.
			return FromString(value);
		}

		/// <summary>
		/// Escapes a browse name so that it contains no illegal characters.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static String EscapeBrowseName([NotNull] String browseName)
		{
			ContractUtils.RequiresNotNull(browseName, nameof(browseName));

			Contract.Requires<ArgumentException>(IsValidBrowseName(browseName), Resource1.BrowsePath_EscapeBrowseName_InvalidBrowseName);
			ContractUtils.EnsuresNotNullResult<String>();
			// The characters that have a meaning to the browse path parser are escaped.
			return AmpersandEscaped.ReplaceByEscapeSequence(
				new string(new[] { BrowsePathParser.EscapeCharacter, BrowsePathParser.SeparatorCharacter, BrowsePathParser.ReferenceCharacter }),
				browseName);
		}

		/// <summary>
		/// Creates a browse path from a sequence of browse names, if not null. Creates a null reference otherwise.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[CanBeNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static BrowsePath FromEnumerable([CanBeNull] IEnumerable<string> enumerable)
		{
			// A null sequence gives a null path rather than the root, which keeps "no value"
			// distinct from "empty path".
			if (enumerable == null)
				return null;

			return new BrowsePath(enumerable);
		}

		/// <summary>
		/// Creates a browse path from a <see cref="System.String"/> instance, if not null or empty. Creates a null reference otherwise.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[CanBeNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static BrowsePath FromString([CanBeNull] String value)
		{
			// Both null and "" give null here, so an empty string never converts to the root; this
			// also makes the implicit string conversion return null for "".
			if (String.IsNullOrEmpty(value))
				return null;

			return new BrowsePath(value);
		}

		/// <summary>
		/// Determines whether a string is a valid browse name.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		[ContractAnnotation("null => false")]
		public static bool IsValidBrowseName([CanBeNull] string browseName)
		{
			// Only null and empty names are rejected; any other content, including separator
			// characters, counts as valid.
			return !String.IsNullOrEmpty(browseName);
		}

		/// <summary>
		/// Parses a string in string representation into a browse path.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static BrowsePath Parse([NotNull] String value)
		{
			ContractUtils.RequiresNotNull(value, nameof(value));

			ContractUtils.EnsuresNotNullResult<BrowsePath>();
			return Parse(null, value);
		}

		/// <summary>
		/// Parses a path string relative to another, optionally null path.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static BrowsePath Parse([CanBeNull] BrowsePath basePath, [NotNull] String value)
		{
			ContractUtils.RequiresNotNull(value, nameof(value));

			ContractUtils.EnsuresNotNullResult<BrowsePath>();
			return Parse(basePath, value, BrowsePathParser.DefaultMaximumParentDepth);
		}

		/// <summary>
		/// Parses a path string relative to another, optionally null path, with specified maximum parent depth.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static BrowsePath Parse([CanBeNull] BrowsePath basePath, [NotNull] String value, int maximumParentDepth)
		{
			ContractUtils.RequiresNotNull(value, nameof(value));
			// Zero is allowed and is the smallest accepted depth; negative values throw
			// ArgumentOutOfRangeException.
			Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, nameof(maximumParentDepth));

			ContractUtils.EnsuresNotNullResult<BrowsePath>();
			return new BrowsePathParser(basePath, maximumParentDepth).Parse(value);
		}

		/// <summary>
		/// Attempts to parse a string to a browse path instance.
		/// </summary>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
		[CanBeNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public static IStringParsingError TryParse([NotNull] String value, [CanBeNull] out BrowsePath browsePath)
		{
			ContractUtils.RequiresNotNull(value, nameof(value));

			// A parse either fails or yields a path, never both and never neither: an error result
			// comes with a null path, and a null error comes with a non-null path.
			Contract.Ensures((Contract.Result<IStringParsingError>() != null) == (Contract.ValueAtReturn(out browsePath) == null));
			Contract.Ensures(Contract.Result<IStringParsingError>() == null || Contract.ValueAtReturn(out browsePath) == null);
			// Only ArgumentNullException is declared as a possible throw; a malformed string is
			// reported through the returned error rather than by throwing.
			Contract.EnsuresOnThrow<ArgumentNullException>(true);
			return BrowsePathParser.Standard.TryParse(value, out browsePath);
		}

		/// <summary>
		/// Determines whether the current browse path represents the root, i.e. is empty.
		/// </summary>
		[DefaultValue(true)]
		[Description("Determines whether the current browse path represents the root, i.e. is empty.")]
		[Category("Classification")]
		public bool IsEmpty
		{
			// The root is the path with no names, so a default-constructed instance reports true,
			// matching DefaultValue(true).
			[JetBrains.Annotations.Pure]
			[System.Diagnostics.Contracts.Pure]
			[ContractRuntimeIgnored]
			get { return this.Length == 0; }
		}

		/// <summary>
		/// The browse path in an escaped string form; always absolute.
		/// <para>You can assign both relative or absolute path to this property.</para>
		/// <para>Getting the property value from an object constructed by a default constructor returns an empty string.</para>
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The browse path in an escaped string form; always absolute.")]
		[NotNull]
		[PropertyBehavior(false)]
		[DefaultValue(BrowsePath.DefaultPathString)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public string PathString
		{
			[JetBrains.Annotations.Pure]
			[System.Diagnostics.Contracts.Pure]
			[ContractRuntimeIgnored]
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return BrowsePathParser.SeparatorCharacter + String.Join(BrowsePathParser.SeparatorCharacter.ToString(), _browseNames.Select(EscapeBrowseName));
			}
			set
			{
				ContractUtils.RequiresNotNull(value, nameof(value));
				Combine(value);
			}
		}

		/// <summary>
		/// Collection of strings (browse names) that form the browse path, starting from the root.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[Description("A sequence of browse names that form the browse path, starting from the root. May be an empty sequence.")]
		[Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
		public StringCollection BrowseNames
		{
			[JetBrains.Annotations.Pure]
			[System.Diagnostics.Contracts.Pure]
			[ContractRuntimeIgnored]
			get
			{
				return _browseNames;
			}
		}

		/// <summary>
		/// Appends a browse name.
		/// </summary>
		[Description("Appends a browse name to the end of the current browse path.")]
		public void AppendBrowseName([NotNull] String browseName)
		{
			Contract.Requires<ArgumentException>(IsValidBrowseName(browseName), Resource1.BrowsePath_AppendBrowseName_InvalidBrowseName);
			_browseNames.Add(browseName);
		}

		/// <summary>
		/// Appends a relative browse path.
		/// </summary>
		public void AppendRelative([NotNull] string more)
		{
			ContractUtils.RequiresNotNull(more, nameof(more));
			AppendRelative(more, BrowsePathParser.DefaultMaximumParentDepth);
		}

		/// <summary>
		/// Appends a relative browse path. Maximum parent depth is also specified.
		/// </summary>
		[Description("Appends a relative browse path to the end of the current browse path. Maximum parent depth is also specified.")]
		public void AppendRelative([NotNull] String more, int maximumParentDepth)
		{
			ContractUtils.RequiresNotNull(more, nameof(more));
			Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");
			BrowsePathParser.CheckFormatError(TryAppendRelative(more, maximumParentDepth), more);
		}

		/// <summary>
		/// Creates a copy of this <see cref="BrowsePath"/> instance.
		/// </summary>
		public BrowsePath Clone()
		{
			BrowsePath result;
			result = new BrowsePath(this);
			return result;
		}

		/// <summary>
		/// Combines the current browse path with a given relative browse path string.
		/// </summary>
		[Description("Combines the current browse path with a given relative browse path string.")]
		public void Combine([NotNull] string more)
		{
			ContractUtils.RequiresNotNull(more, nameof(more));
			BrowsePathParser.CheckFormatError(TryCombine(more), more);
		}

		/// <summary>
		/// Determines the longest common prefix of the current browse path and a given browse path.
		/// </summary>
		[Description("Determines the longest common prefix of the current browse path and a given browse path.")]
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public IEnumerable<string> CommonPrefix([NotNull] BrowsePath path2)
		{
			// This check runs when enumeration starts, not when the method is called, because the
			// method is an iterator.
			ContractUtils.RequiresNotNull(path2, nameof(path2));
			ContractUtils.EnsuresNotNullResult<IEnumerable<string>>();
			// Zip stops at the shorter path and TakeWhile stops at the first differing name, so
			// the result is the shared leading names. For example, a/b/c against a/b/d yields a,
			// b, and against an empty path yields nothing. Names are compared with ordinal,
			// case-sensitive string equality.
			foreach (string item in _browseNames.Zip(path2.BrowseNames, (a, b) => new { First = a, Second = b }).TakeWhile(item => item.First == item.Second).Select(item => item.First))
			{
				yield return item;
			}
		}

		/// <summary>
		/// Determines length of the longest common prefix of the current browse path and a given browse path.
		/// </summary>
		[Description("Determines length of the longest common prefix of the current browse path and a given browse path.")]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public int CommonPrefixLength([NotNull] BrowsePath path2)
		{
			ContractUtils.RequiresNotNull(path2, nameof(path2));
			return CommonPrefix(path2).Count();
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
		/// </summary>
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public override bool Equals(object obj)
		{
			// Null is rejected before the cast, so the protected Equals overload never receives
			// null.
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// The exact type is compared, not "is BrowsePath", so a derived instance is never
			// equal to a base instance, which keeps Equals symmetric.
			if (obj.GetType() != GetType()) return false;
			return Equals((BrowsePath) obj);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public override int GetHashCode()
		{
			// The hash is taken over the elements, not the collection reference, so two paths with
			// the same names in the same order hash alike, as Equals requires.
			return _browseNames.HashCodeOfElements();
		}

		/// <summary>
		/// Determines whether a given browse path is a prefix of the current browse path.
		/// </summary>
		[Description("Determines whether a given browse path is a prefix of the current browse path.")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public bool IsPrefix([NotNull] BrowsePath prefix)
		{
			ContractUtils.RequiresNotNull(prefix, nameof(prefix));
			return (prefix.Length <= Length) && (CommonPrefixLength(prefix) == prefix.Length);
		}

		/// <summary>
		/// Computes a relative path string that leads from the current browse to a given browse path.
		/// </summary>
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public string RelativeTo([NotNull] BrowsePath toPath)
		{
			ContractUtils.RequiresNotNull(toPath, nameof(toPath));
			ContractUtils.EnsuresNotNullResult<String>();
			return RelativeTo(toPath, BrowsePathParser.DefaultMaximumParentDepth);
		}

		/// <summary>
		/// Computes a relative path string that leads from the current browse to a given browse path, with specified maximum parent depth.
		/// </summary>
		[Description("Computes a relative path string that leads from the current browse to a given browse path, with specified maximum parent depth.")]
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public string RelativeTo([NotNull] BrowsePath toPath, int maximumParentDepth)
		{
			ContractUtils.RequiresNotNull(toPath, nameof(toPath));
			Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");
			ContractUtils.EnsuresNotNullResult<String>();

			// Go up to the common prefix by parent references, then down by the remaining names of the target.
			int commonPrefixLength = CommonPrefixLength(toPath);
			int parentCount = Length - commonPrefixLength;
			if (parentCount > maximumParentDepth)
				throw new ArgumentOutOfRangeException("maximumParentDepth", maximumParentDepth,
					"The relative path would need more parent references than the maximum parent depth.");
			IEnumerable<string> elements = Enumerable.Repeat(new string(BrowsePathParser.ReferenceCharacter, 2), parentCount)
				.Concat(toPath.BrowseNames.Skip(commonPrefixLength).Select(EscapeBrowseName));
			string result = String.Join(BrowsePathParser.SeparatorCharacter.ToString(), elements);
			return (result.Length == 0) ? BrowsePathParser.ReferenceCharacter.ToString() : result;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		[NotNull]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		public override String ToString()
		{
			String result;
			// The string form is the same as PathString, so it is always absolute and is "/" for
			// the root.
			result = this.PathString;
			return result;
		}

		/// <summary>
		/// Attempts to append a relative browse path string to the current browse path.
		/// </summary>
		[CanBeNull]
		public IStringParsingError TryAppendRelative([NotNull] string more)
		{
			ContractUtils.RequiresNotNull(more, nameof(more));

			return TryAppendRelative(more, BrowsePathParser.DefaultMaximumParentDepth);
		}

		/// <summary>
		/// Attempts to append a relative browse path string to the current browse path, with specified maximum parent depth.
		/// </summary>
		[Description("Attempts to append a relative browse path string to the current browse path, with specified maximum parent depth.")]
		[CanBeNull]
		public IStringParsingError TryAppendRelative([NotNull] string more, int maximumParentDepth)
		{
			ContractUtils.RequiresNotNull(more, nameof(more));
			Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");

			var parser = new BrowsePathParser(null, maximumParentDepth);
			if (parser.IsAbsolute(more))
				return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.NotRelative);
			var browseNames = new StringCollection(_browseNames);
			IStringParsingError formatError = parser.TryParseRelative(more, browseNames);
			if (formatError == null)
				_browseNames = browseNames;
			return formatError;
		}

		/// <summary>
		/// Attempts to assign an absolute browse path string to the current browse path object.
		/// </summary>
		[Description("Attempts to assign an absolute browse path string to the current browse path object.")]
		[CanBeNull]
		public IStringParsingError TryAssign([NotNull] string absolute)
		{
			ContractUtils.RequiresNotNull(absolute, nameof(absolute));

			BrowsePath browsePath;
			IStringParsingError formatError = new BrowsePathParser().TryParse(absolute, out browsePath);
			if (formatError == null)
				_browseNames = new StringCollection(browsePath.BrowseNames);
			return formatError;
		}

		/// <summary>
		/// Attempts to combine the current browse path with a given relative browse path string.
		/// </summary>
		[Description("Attempts to combine the current browse path with a given relative browse path string.")]
		[CanBeNull]
		public IStringParsingError TryCombine([NotNull] string more)
		{
			ContractUtils.RequiresNotNull(more, nameof(more));

			// An absolute string replaces the path; a relative one is resolved against it.
			BrowsePath browsePath;
			IStringParsingError formatError = new BrowsePathParser(this).TryParse(more, out browsePath);
			if (formatError == null)
				_browseNames = new StringCollection(browsePath.BrowseNames);
			return formatError;
		}

		#region _BrowsePath

		string _BrowsePath.DisplayString
		{
			get { return ToString(); }
		}

		void _BrowsePath.AppendBrowseName(string browseName)
		{
			// COM callers can pass null; mapping it to "" turns it into an empty name, which
			// IsValidBrowseName rejects, so the failure becomes the ArgumentException from the
			// contract instead of a null dereference.
			AppendBrowseName(browseName ?? "");
		}

		void _BrowsePath.AppendRelative(string more, int maximumParentDepth)
		{
			AppendRelative(more ?? "", maximumParentDepth);
		}

		void _BrowsePath.Combine(string more)
		{
			Combine(more ?? "");
		}

		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		StringCollection _BrowsePath.CommonPrefix(object path2)
		{
			// COM clients cannot consume IEnumerable<string>, so the lazy prefix sequence is
			// materialised into a StringCollection; the cast throws InvalidCastException if the
			// argument is not a BrowsePath.
			return new StringCollection(CommonPrefix((BrowsePath) path2).ToList());
		}

		int _BrowsePath.CommonPrefixLength(object path2)
		{
			return CommonPrefixLength((BrowsePath) path2);
		}

		bool _BrowsePath.IsPrefix(object prefix)
		{
			return IsPrefix((BrowsePath) prefix);
		}

		string _BrowsePath.PathString
		{
			get { return PathString; }
			// A null from COM becomes "", so the setter's not-null requirement holds and an empty
			// string reaches the parsing logic instead.
			set { PathString = value ?? ""; }
		}

		string _BrowsePath.RelativeTo(object toPath, int maximumParentDepth)
		{
			return RelativeTo((BrowsePath) toPath, maximumParentDepth);
		}

		[Description("Attempts to append a relative browse path string to the current browse path, with specified maximum parent depth.")]
		StringParsingError _BrowsePath.TryAppendRelative(string more, int maximumParentDepth)
		{
			// The returned interface is cast to the concrete StringParsingError that COM expects;
			// a null result (success) passes through the cast as null.
			return (StringParsingError) TryAppendRelative(more ?? "", maximumParentDepth);
		}

		[Description("Attempts to assign an absolute browse path string to the current browse path object.")]
		StringParsingError _BrowsePath.TryAssign(string absolute)
		{
			return (StringParsingError) TryAssign(absolute ?? "");
		}

		[Description("Attempts to combine the current browse path with a given relative browse path string.")]
		StringParsingError _BrowsePath.TryCombine(string more)
		{
			return (StringParsingError) TryCombine(more ?? "");
		}

		bool _BrowsePath.TryRelativeTo(object toPath, int maximumParentDepth, out string relativeResult)
		{
			// TryRelativeTo is the only _BrowsePath member here whose public counterpart is not in
			// this file.
			return TryRelativeTo((BrowsePath) toPath, maximumParentDepth, out relativeResult);
		}

		#endregion

		#region Protected members

		/// <summary>
		/// Determines whether a specified instance of <see cref="BrowsePath" /> is equal to another specified
		/// <see
		///   cref="BrowsePath" />
		/// .
		/// </summary>
		/// <param name="other">The <see cref="BrowsePath" /> instance to compare to this instance.</param>
		/// <returns>
		/// A <see
		///   cref="bool" />
		/// value indicating whether the <paramref name="other" /> is equal to this instance.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		protected bool Equals([NotNull] BrowsePath other)
		{
			ContractUtils.RequiresNotNull(other, nameof(other));
			bool result;
			result = _browseNames.SequenceEqual(other._browseNames);
			return result;
		}

		/// <summary>
		/// Determines whether the browse names should be serialized, i.e. whether there are any.
		/// </summary>
		/// <returns>
		/// A <see cref="bool"/> value indicating whether that property should be serialized.
		/// </returns>
		protected bool ShouldSerializeBrowseNames()
		{
			// An empty path leaves the property out of designer serialization, since the default
			// state already represents it.
			return _browseNames.Count != 0;
		}

		#endregion

		#region _BrowsePath

		Type _BrowsePath.GetType()
		{
			return GetType();
		}

		#endregion

		/// <summary>
		/// Collection of strings (browse names) that form the browse path, starting from the root.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		private StringCollection _browseNames;

		// The root is written as a single separator; PathString declares this as its default
		// value.
		public const string DefaultPathString = "/";
	}
}
