using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Parsing
{
	/// <summary>
	/// Represents an exception thrown during parsing the string form of the browse path.
	/// </summary>
	/// <seealso cref="IStringParsingError"/>
    [Serializable]
    [Guid("F8C787C4-8404-40CA-9923-7F1FB1F54DE0")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_BrowsePathFormatException))]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.BaseLibFactory.Parsing.BrowsePathFormatExceptionInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Indicates an error in the string form of the browse path.")]
    public class BrowsePathFormatException : FormatException, _BrowsePathFormatException
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePathFormatException"/> class.
        /// </summary>
        /// <param name="formatError">The format error.</param>
        /// <param name="s">The string that resulted in this exception.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public BrowsePathFormatException([NotNull] IStringParsingError formatError, [NotNull] string s)
			: this(BrowsePathParser.FormatErrorMessage(formatError, s), formatError)
        {
            // The message is built in the chained constructor call before these checks run, so the
            // parsing helper sees the arguments first; these checks only restate the preconditions
            // for the contract tools.
            ContractUtils.RequiresNotNull(formatError, "formatError");
            ContractUtils.RequiresNotNull(s, "s");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePathFormatException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="formatError">The format error.</param>
        public BrowsePathFormatException(
            [NotNull, LocalizationRequired(true)] string message,
            [NotNull] IStringParsingError formatError)
			: this(message, null, formatError)
        {
            // This constructor passes a null inner exception down, so the resulting exception
            // never wraps another one.
            ContractUtils.RequiresNotNull(message, "message");
            ContractUtils.RequiresNotNull(formatError, "formatError");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePathFormatException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="formatError">The format error.</param>
        public BrowsePathFormatException(
            [LocalizationRequired(true), NotNull] string message,
            [CanBeNull] Exception innerException,
            [NotNull] IStringParsingError formatError)
			: base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
            ContractUtils.RequiresNotNull(formatError, "formatError");

            // Set only here and in the serialization constructor, so every path that builds the
            // exception keeps the non-null invariant below.
            this.FormatError = formatError;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePathFormatException"/> class.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        protected BrowsePathFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the one written in GetObjectData; renaming either side makes
            // deserialization fail to find the format error.
            ContractUtils.RequiresNotNull(info, "info");

            // The stored object must itself be serializable for this round trip to work, because
            // it is written as a whole.
            this.FormatError = (IStringParsingError)info.GetValue("FormatError", typeof(IStringParsingError));
        }

        /// <summary>
        /// Represents the invariants of the system.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Every constructor assigns the format error, so the property exposed to callers is
            // never null.
            Contract.Invariant(this.FormatError != null);
        }
		#endregion

		#region Properties

		/// <summary>
		/// Gets the error cause.
		/// </summary>
		[NotNull]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[Description("The error cause.")]
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		public IStringParsingError FormatError { get; private set; }
		#endregion

		#region Exception implementation
		/// <summary>
		/// Sets the serialization information with the data about the exception,
		/// including the format error.
		/// </summary>
		/// <param name="info">The serialization information.</param>
		/// <param name="context">The streaming context.</param>
		[SecurityCritical]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
		{
			// The base data goes first so the message and inner exception are kept alongside the
			// format error.
			base.GetObjectData(info, context);
            // Uses the same "FormatError" key that the serialization constructor reads back.
            info.AddValue("FormatError", this.FormatError);
        }
		#endregion

		#region _BrowsePathFormatException implementation

		// The COM interface gets the full text with the stack trace from ToString, not just the
		// message.
		string _BrowsePathFormatException.DisplayString => this.ToString();

		// This cast throws InvalidCastException when the stored error is some other implementation
		// of the interface, so COM callers only work with StringParsingError instances.
		StringParsingError _BrowsePathFormatException.FormatError => (StringParsingError)this.FormatError;

		#endregion

	}
}
