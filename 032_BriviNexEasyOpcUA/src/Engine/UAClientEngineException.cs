/*
 * Defines the exception for errors raised inside the client engine, carrying an integer ErrorCode
 * along with the usual message and inner exception. Engine code builds instances through the
 * Create overloads, which turn the error code (plus an optional controlling parameter) into text
 * via MakeMessage and hand it to the single private constructor that stores ErrorCode. The
 * obsolete constructors chain down to that same private constructor but store DefaultErrorCode.
 * ErrorCode survives serialization through the "ErrorCode" entry that GetObjectData writes and the
 * serialization constructor reads back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Resources;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// An exception that originates in the OPC-UA client engine and not in the OPC service (or OPC-UA SDK).
    /// </summary>
    [Serializable]
    [Description("An exception that originates in the OPC-UA client engine and not in the OPC service (or OPC-UA SDK).")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("D15CCEAA-601E-45E8-953A-23151869C66B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UAClientEngineException))]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAClientEngineException : Exception, _UAClientEngineException
    {
        #region Constructors
        
        /// <summary>
        /// Default error code.
        /// </summary>
        public const int DefaultErrorCode = -1;

        /// <summary>
        /// Gets the error code that is associated with this exception.
        /// </summary>
        [Description("Gets the error code that is associated with this exception.")]
        [DefaultValue(DefaultErrorCode)]
        public int ErrorCode { get; private set; }

        /// <summary>
        /// Parameterless form: ends with the message built for DefaultErrorCode (-1), by way of the
        /// int constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [Obsolete("There should be no reason to use the default constructor.")]
        internal UAClientEngineException() : this(DefaultErrorCode)
        {
        }

        /// <summary>
        /// The errorCode argument only selects the message text; the chain runs on through the
        /// message constructors, so ErrorCode is stored as DefaultErrorCode. Example: errorCode 7
        /// gives the code-format message for 7, while ErrorCode reads -1.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [Obsolete("There should be no reason to use the default constructor.")]
        internal UAClientEngineException(int errorCode) : this(GetDefaultMessage(errorCode))
        {
        }

        /// <summary>
        /// Message-only form; it passes a null inner exception on, so ErrorCode again ends as
        /// DefaultErrorCode.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [Obsolete("Use the Create method with errorCode parameter instead.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAClientEngineException([NotNull] [LocalizationRequired(true)] string message)
            : this(message, null)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        [Obsolete("Use the Create method with errorCode parameter instead.")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAClientEngineException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException) :
            this(DefaultErrorCode, message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Restores the base Exception state, then reads ErrorCode from the "ErrorCode" entry
        /// written by GetObjectData. Both places must use the same key, or existing serialized data
        /// no longer round-trips.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAClientEngineException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, "info");

            ErrorCode = info.GetInt32("ErrorCode");
        }

        /// <summary>
        /// The only constructor that stores a caller-chosen ErrorCode; each Create overload and
        /// each obsolete constructor ends here.
        /// </summary>
        private UAClientEngineException(int errorCode, [NotNull] [LocalizationRequired(true)] string message,
            [CanBeNull] Exception innerException) : base(message, innerException)
        {
            ContractUtils.RequiresNotNull(message, "message");

            ErrorCode = errorCode;
        }

        #endregion

        #region Internal

        /// <summary>
        /// Shortest factory: no inner exception and an empty argument array, so the message depends
        /// on errorCode alone.
        /// </summary>
        [NotNull]
        internal static UAClientEngineException Create(int errorCode)
        {
            ContractUtils.EnsuresNotNullResult<UAClientEngineException>();

            return Create(errorCode, null, new object[0]);
        }

        /// <summary>
        /// Builds the message with no controlling parameter, so for Int32.MaxValue the plain
        /// Strings.ExceptionOutOfMemory text is used rather than the formatted one.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal static UAClientEngineException Create(int errorCode, [CanBeNull] Exception innerException,
            [NotNull] params object[] args)
        {
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<UAClientEngineException>();

            return new UAClientEngineException(errorCode, MakeMessage(errorCode, null, args), innerException);
        }

        /// <summary>
        /// Supplies a controlling parameter, which changes the text only when errorCode is
        /// Int32.MaxValue; there it is inserted into Strings.ExceptionOutOfMemoryF. For any other
        /// code the message matches the overload without it.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal static UAClientEngineException Create(int errorCode, [NotNull] string controllingParameter,
            [CanBeNull] Exception innerException, [NotNull] params object[] args)
        {
            ContractUtils.RequiresNotNull(controllingParameter, "controllingParameter");
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<UAClientEngineException>();
            
            string message = MakeMessage(errorCode, controllingParameter, args);
            return new UAClientEngineException(errorCode, message, innerException);
        }

        /// <summary>
        /// Lets the obsolete int constructor produce the same text that Create would, without
        /// storing the code.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private static string GetDefaultMessage(int errorCode)
        {
            ContractUtils.EnsuresNotNullResult<string>();

            return MakeMessage(errorCode, null, new object[0]);
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [NotNull]
        private static string MakeMessage(int errorCode, [CanBeNull] string controllingParameter,
            [NotNull] object[] args)
        {
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<string>();

            // Int32.MaxValue is the only code with its own resource text; every other code,
            // including DefaultErrorCode -1, goes through Facility.ExceptionCodeFormat with the
            // number as the only format argument.
            switch (errorCode)
            {
                case Int32.MaxValue:
                {
                    // A null controlling parameter selects the unformatted resource; otherwise the
                    // parameter fills the formatted variant.
                    if (controllingParameter == null)
                    {
                        return Strings.ExceptionOutOfMemory;
                    }
                    return String.Format(Strings.ExceptionOutOfMemoryF, controllingParameter);
                }
                default:
                    return String.Format(Facility.ExceptionCodeFormat, errorCode);
            }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Writes the base exception state first, then ErrorCode under the key that the
        /// serialization constructor reads.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Security.SecurityCritical]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", ErrorCode);
        }

        #endregion

        #region ComVisible-specific

        /// <summary>
        /// COM clients see this class only through _UAClientEngineException; here they get the full
        /// ToString() text, which includes the type name, the message and any inner exceptions.
        /// </summary>
        string _UAClientEngineException.DisplayString
        {
            get { return ToString(); }
        }

        #endregion
    }
}
