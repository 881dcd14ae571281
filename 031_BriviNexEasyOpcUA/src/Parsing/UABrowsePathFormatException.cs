using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Interface and class declaration

    /// <summary>
    /// Indicates an error in the string form of the OPC-UA browse path.
    /// </summary>
    [Serializable]
    [Instances("BriviNex.EasyOpcUAFactory.Parsing.UABrowsePathFormatExceptionInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [Description("Indicates an error in the string form of the OPC-UA browse path.")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    public partial class UABrowsePathFormatException : FormatException
    {
        // The message is made from the format error and the parsed string.
        public UABrowsePathFormatException([NotNull] IStringParsingError formatError, [NotNull] string s)
            : this(UABrowsePathParser.FormatErrorMessage(formatError, s), formatError)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UABrowsePathFormatException"/> class.
        /// </summary>
        /// <param name="message">The error message that describes the current exception.</param>
        /// <param name="formatError">The format error.</param>
        /// <exception cref="ArgumentNullException"><paramref name="message"/> parameter is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="formatError"/> parameter is <c>null</c>.</exception>
        public UABrowsePathFormatException([NotNull] [LocalizationRequired(true)] string message, [NotNull] IStringParsingError formatError)
            : this(message, null, formatError)
        {
            // Forwards to the three-argument constructor with no inner exception. That constructor
            // stores formatError.
            Contract.Requires<ArgumentNullException>(message != null, "message");
            Contract.Requires<ArgumentNullException>(formatError != null, "formatError");
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UABrowsePathFormatException"/> class.
        /// </summary>
        /// <param name="message">The error message that describes the current exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or
        /// a <c>null</c> reference if no inner exception is specified.
        /// </param>
        /// <param name="formatError">The format error.</param>
        /// <exception cref="ArgumentNullException"><paramref name="message"/> parameter is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="formatError"/> parameter is <c>null</c>.</exception>
        public UABrowsePathFormatException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException, [NotNull] IStringParsingError formatError)
            : base(message, innerException)
        {
            // The contract checks run after the base constructor has already taken the message.
            Contract.Requires<ArgumentNullException>(message != null, "message");
            Contract.Requires<ArgumentNullException>(formatError != null, "formatError");
            // FormatError is assigned only here and in the deserialization constructor. It is
            // non-null after either one.
            FormatError = formatError;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UABrowsePathFormatException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="info"/> parameter is <c>null</c>.</para>
        /// </exception>
        protected UABrowsePathFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Base deserialization has already run at this point, so an info of null fails in the
            // base constructor before reaching this check.
            Contract.Requires<ArgumentNullException>(info != null, "info");
            // The key "FormatError" must match the name written in GetObjectData. Renaming one
            // without the other breaks round-tripping.
            FormatError = info.GetObjectNotNull<IStringParsingError>("FormatError");
        }

        /// <summary>
        /// The private setter keeps the value fixed after construction.
        /// </summary>
        [NotNull]
        [Description("The error cause.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public IStringParsingError FormatError { get; private set; }

        /// <summary>
        /// Writes the base exception state first, then FormatError under the same key the
        /// serialization constructor reads.
        /// </summary>
        [System.Security.SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);
            base.GetObjectData(info, context);
            info.AddValue("FormatError", FormatError);
        }
    }

    #endregion

    #region Code

    #endregion
}
