/*
 * Reports a badly formed browse path string as a FormatException that also carries the parser's
 * IStringParsingError. The public constructors chain downward: the (error, text) form builds its
 * message with UABrowsePathParser.FormatErrorMessage, the (message, error) form supplies a null
 * inner exception, and the three-argument form stores FormatError. For binary serialization,
 * GetObjectData writes FormatError under the key "FormatError" and the protected constructor reads
 * it back under that same key, so the two must stay in step.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
namespace BriviNex.EasyOpc.UA.Parsing
{
    // An exception subclass must carry this attribute itself for its instances to be serializable,
    // and the IStringParsingError held in FormatError must also be serializable for the formatter
    // to write it.
    [Serializable]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(_UABrowsePathFormatException))]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Indicates an error in the string form of the OPC-UA browse path.")]
    [BriviNex.BaseLib.Annotations.Designable]
    [System.Runtime.InteropServices.Guid("5859AD27-4F45-4717-A7F1-430A2BEE0018")]
    [BriviNex.BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.Parsing.UABrowsePathFormatExceptionInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UABrowsePathFormatException : FormatException, _UABrowsePathFormatException
    {
        //---------------------------------------------------------------------
        // Constructors
        //---------------------------------------------------------------------
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public UABrowsePathFormatException([NotNull] IStringParsingError formatError, [NotNull] string s)
            : this(UABrowsePathParser.FormatErrorMessage(formatError, s), formatError)
        {
            // The chained constructor runs first, so FormatErrorMessage is called with these
            // arguments before they are checked here.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(formatError, "formatError");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(s, "s");
        }

        public UABrowsePathFormatException([LocalizationRequired(true)] [NotNull] string message, [NotNull] IStringParsingError formatError)
            : this(message, null, formatError)
        {
            // Repeats the checks that the chained three-argument constructor has already made.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(message, "message");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(formatError, "formatError");
        }

        public UABrowsePathFormatException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException, [NotNull] IStringParsingError formatError)
            : base(message, innerException)
        {
            // base(message, innerException) runs before these checks; innerException may be null,
            // but message and formatError may not.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(message, "message");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(formatError, "formatError");
            // The setter is private, so this constructor and the serialization constructor are the
            // only places that assign FormatError.
            this.FormatError = formatError;
        }

        //---------------------------------------------------------------------
        // Constructors necessary for serialization
        //---------------------------------------------------------------------
        protected UABrowsePathFormatException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // base(info, context) has already read the standard exception fields from info before
            // this check runs.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(info, "info");
            // Reads the value that GetObjectData stored, and renaming the key on only one side
            // means deserialization cannot find it.
            this.FormatError = (IStringParsingError)info.GetValue("FormatError", typeof(IStringParsingError));
        }

        //---------------------------------------------------------------------
        // Public properties
        //---------------------------------------------------------------------
        /// <summary>
        /// The error cause.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [System.ComponentModel.Description("The error cause.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public IStringParsingError FormatError { get; private set; }

        //---------------------------------------------------------------------
        // Public methods
        //---------------------------------------------------------------------
        /// <summary>
        /// Gets the serialization data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        [System.Security.SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Writing the base state first keeps Message, InnerException and the other standard
            // fields in the stream that base(info, context) reads back.
            base.GetObjectData(info, context);
            // AddValue records the object along with its runtime type, and the serialization
            // constructor later casts it back to IStringParsingError.
            info.AddValue("FormatError", this.FormatError);
        }

        //---------------------------------------------------------------------
        // Explicit implementation of the _UABrowsePathFormatException interface
        //---------------------------------------------------------------------
        string _UABrowsePathFormatException.DisplayString { get { return this.ToString(); } }

        // This COM-facing property casts to the concrete StringParsingError, so it throws
        // InvalidCastException when FormatError holds any other IStringParsingError
        // implementation.
        BriviNex.BaseLib.StringParsingError _UABrowsePathFormatException.FormatError { get { return (BriviNex.BaseLib.StringParsingError)this.FormatError; } }

        //---------------------------------------------------------------------
        // Diagnostics
        //---------------------------------------------------------------------

        [System.Diagnostics.Contracts.ContractInvariantMethod]
        [JetBrains.Annotations.UsedImplicitly]
        private void ObjectInvariant()
        {
            // The constructors that take formatError reject null, so instances built through them
            // satisfy this condition.
            System.Diagnostics.Contracts.Contract.Invariant(this.FormatError != null);
        }
    }
}
