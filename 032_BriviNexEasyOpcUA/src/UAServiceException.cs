/*
 * Wraps a failed OPC-UA service result as a host-side exception that carries a UAServiceResult;
 * the result can come from the SDK's ServiceResult or from its ServiceResultException. The
 * SDK-facing constructors convert the SDK result into a UAServiceResult and build the message from
 * serviceResult.ErrorNameOrHex(), adding the SDK's own message when there is one.
 * FromServiceResult does this only for results that are not good. SDK inner exceptions pass
 * through GetSdkExceptionTransformedToHost, which skips duplicates of the outer exception and
 * swaps in host exceptions where a transform exists. Data, HelpLink, Source and StackTrace are
 * overridden onto the class's own fields, which GetObjectData writes and the serialization
 * constructor reads back under matching keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.ExceptionsAux;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.EasyOpc.UA.Resources;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// An exception thrown when a UA defined error occurs.
    /// </summary>
    [Serializable]
    [Description("An exception thrown when a UA defined error occurs.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("83F4125E-A9CF-4071-AA2C-2D89BF13082A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UAServiceException))]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UAServiceException : Exception, _UAServiceException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:StreamingContext"/> that contains the contextual information about the source or destination.</param>
        /// <exception cref="T:ArgumentNullException">
        /// <paramref name="info"/> is null.</exception>
        protected UAServiceException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads back exactly the five keys that GetObjectData writes; base(info, context) has
            // already restored the message and inner exception by this point.
            ContractUtils.RequiresNotNull(info, "info");
            // The stored dictionary replaces the empty Hashtable that the field initializer
            // created.
            _data = (IDictionary) info.GetValue(@"Data", typeof(IDictionary));
            _helpLink = info.GetString(@"HelpLink");
            _source = info.GetString(@"Source");
            _stackTrace = info.GetString(@"StackTrace");
            ServiceResult = (UAServiceResult) info.GetValue(@"ServiceResult", typeof(UAServiceResult));
        }

        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAServiceException()
        {
            Construct();
        }

        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAServiceException([NotNull] [LocalizationRequired(true)] string message)
            : base(message)
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Unlike the message-only form, this one sends the inner exception through
        /// GetSdkExceptionTransformedToHost with no outer exception. An SDK exception is therefore
        /// replaced by its host counterpart when a transform exists, and a null inner exception
        /// stays null.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAServiceException([NotNull] [LocalizationRequired(true)] string message, [CanBeNull] Exception innerException) :
             base(message, GetSdkExceptionTransformedToHost(innerException, null))
        {
            ContractUtils.RequiresNotNull(message, "message");
        }

        /// <summary>
        /// Converts the SDK result to a UAServiceResult and defers to that constructor, so the
        /// message holds only the formatted status and no SDK message text.
        /// </summary>
        internal UAServiceException([NotNull] Opc.Ua.ServiceResult sdkServiceResult) :
            this(new UAServiceResult(sdkServiceResult))
        {
            ContractUtils.RequiresNotNull(sdkServiceResult, "sdkServiceResult");
        }
        
        /// <summary>
        /// The SDK exception's Message becomes originalMessage. Its InnerException is transformed
        /// with the SDK exception as the outer one, so an inner copy that matches it in type,
        /// HelpLink, Message and Source is skipped rather than nested twice.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UAServiceException([NotNull] Opc.Ua.ServiceResultException sdkServiceResultException) :
            this(sdkServiceResultException.Message, new UAServiceResult(sdkServiceResultException.Result),
                GetSdkExceptionTransformedToHost(sdkServiceResultException.InnerException, sdkServiceResultException))
        {
            ContractUtils.RequiresNotNull(sdkServiceResultException, "sdkServiceResultException");
            Contract.Requires<ArgumentException>(sdkServiceResultException.Result != null, "The Result must be specified in the ServiceResultException.");
        }

        /// <summary>
        /// The message comes from the status alone, and no inner exception is attached.
        /// </summary>
        internal UAServiceException([NotNull] UAServiceResult serviceResult) :
            base(MakeMessage(serviceResult), null)
        {
            ContractUtils.RequiresNotNull(serviceResult, "serviceResult");
            ServiceResult = serviceResult;
        }

        /// <summary>
        /// Combines the status text and the original SDK message through
        /// Facility.ExceptionCodeMessageFormat, passing the status text as the first argument and
        /// the original message as the second.
        /// </summary>
        private UAServiceException([NotNull][LocalizationRequired(true)] string originalMessage,
            [NotNull] UAServiceResult serviceResult, [CanBeNull]Exception innerException)
            : base(MakeMessage(serviceResult, originalMessage), innerException)
        {
            ContractUtils.RequiresNotNull(originalMessage, "originalMessage");
            ContractUtils.RequiresNotNull(serviceResult, "serviceResult");
            ServiceResult = serviceResult;
        }

        #endregion
        
        #region Internal
        
        /// <summary>
        /// Returns null for good results, so callers treat null as success and throw only a
        /// non-null result.
        /// </summary>
        [CanBeNull]
        internal static UAServiceException FromServiceResult([NotNull] Opc.Ua.ServiceResult sdkServiceResult)
        {
            ContractUtils.RequiresNotNull(sdkServiceResult, "sdkServiceResult");
            
            return IsGoodServiceResult(sdkServiceResult) ? null : new UAServiceException(sdkServiceResult);
        }
        
        /// <summary>
        /// Leaves the good/bad decision to the SDK's ServiceResult.IsGood, so FromServiceResult
        /// agrees with the SDK on which codes count as good.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal static bool IsGoodServiceResult([NotNull] Opc.Ua.ServiceResult sdkServiceResult)
        {
            ContractUtils.RequiresNotNull(sdkServiceResult, "sdkServiceResult");
            
            return Opc.Ua.ServiceResult.IsGood(sdkServiceResult);
        }
        

        #endregion
        
        #region Private
        
        /// <summary>
        /// Builds a new instance from StatusCode.DefaultCode on each read;
        /// ShouldSerializeServiceResult uses it as the value to compare against.
        /// </summary>
        [NotNull]
        private static UAServiceResult DefaultServiceResult
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAServiceResult>();
                
                return new UAServiceResult(StatusCode.DefaultCode);
            }
        }

        /// <summary>
        /// Walks the inner-exception chain. It returns null for null, recurses past any level that
        /// duplicates the outer exception in type, HelpLink, Message and Source, and otherwise
        /// returns the transformed exception, or the original when no transform applies. Example:
        /// outer X has inner X' that equals X in those four fields, and X' holds Y; X' is dropped
        /// and Y is examined with X' as its outer.
        /// </summary>
        [CanBeNull]
        private static Exception GetSdkExceptionTransformedToHost([CanBeNull] Exception exception,
            [CanBeNull] Exception outerException)
        {
            if (exception == null)
            {
                return null;
            }

            // Check if there is an (inner) SDK exception that is identical to the outer host exception (or else
            // we could get a recursion during serialization).
            if (outerException != null && (
                exception.GetType() == outerException.GetType() &&
                exception.HelpLink == outerException.HelpLink &&
                exception.Message == outerException.Message &&
                exception.Source == outerException.Source
                ))
            {
                // Continue with the inner exception.
                return GetSdkExceptionTransformedToHost(exception.InnerException, exception);
            }
        
            Exception transformed;
            // Every transform made from here passes UASdkCallType.Target.
            if (!TransformSdkExceptionToHost(exception, UASdkCallType.Target, out transformed))
            {
                // Could not transform. No reason to hide this exception, return it.
                // (It is also the cheapest option.)
                return exception;
            }
        
            return transformed;
        }
        
        [NotNull]
        private static string MakeMessage([NotNull] UAServiceResult serviceResult)
        {
            ContractUtils.RequiresNotNull(serviceResult, "serviceResult");
            ContractUtils.EnsuresNotNullResult<string>();
            
            // The result's ErrorNameOrHex() text is the single argument to the shared code format.
            return String.Format(Facility.ExceptionCodeFormat, serviceResult.ErrorNameOrHex());
        }

        [NotNull]
        private static string MakeMessage([NotNull] UAServiceResult serviceResult, [NotNull] string originalMessage)
        {
            ContractUtils.RequiresNotNull(serviceResult, "serviceResult");
            ContractUtils.RequiresNotNull(originalMessage, "originalMessage");
            ContractUtils.EnsuresNotNullResult<string>();

            // Nests the one-argument message inside the two-argument format: the first argument is
            // MakeMessage(serviceResult), the second is the original message.
            return String.Format(Facility.ExceptionCodeMessageFormat, MakeMessage(serviceResult), originalMessage);
        }
        
        #endregion

        #region ComVisible-specific

        string _UAServiceException.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// COM clients get the numeric status as an int, produced by an explicit cast from
        /// StatusCode.InternalValue.
        /// </summary>
        int _UAServiceException.InternalCode
        {
            get { return (int) ServiceResult.StatusCode.InternalValue; }
        }

        #endregion
        
        #region Internal
        
        /// <summary>
        /// Stores the given trace plus a status trailer in _stackTrace, which the StackTrace
        /// override returns. It reads ServiceResult, so that property must already be set.
        /// </summary>
        internal void SetStackTrace([NotNull] string value)
        {
            ContractUtils.RequiresNotNull(value, "value");
            
            string result = value;

            // Since we do not preserve real stack traces in UAServiceException derived classes, we need
            //   to make it appear as if we preserved it, by adding "server stack trace:" at the end, so that a later
            //   re-throw operation from the SOAP implementation does not fail due to this fact.
            var stringBuilder = new StringBuilder(value);

            var statusCode = ServiceResult.StatusCode;
            // The status is written in its string form and by its Symbol, and the internal value
            // as uppercase hex in the invariant culture. Example: an internal value of 255
            // produces internal = 0xFF.
            stringBuilder.Append(String.Format(CultureInfo.InvariantCulture, "--- Service result has failed" + Environment.NewLine + 
                "--- status = \"{0}\" symbolic = \"{1}\" internal = 0x{2}" + Environment.NewLine +
                "--- " + Environment.NewLine +
                "--- server stack trace: " + Environment.NewLine,
                statusCode, statusCode.Symbol, ((uint) statusCode.InternalValue).ToString("X", CultureInfo.InvariantCulture)));

            result = stringBuilder.ToString();
            
            _stackTrace = result;
        }

        /// <summary>
        /// Code Contracts invariant: _data and ServiceResult must both be non-null after any public
        /// member runs.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_data != null);
            Contract.Invariant(ServiceResult != null);
        }

        #endregion

        #region Instance fields

        #region Data

        /// <summary>
        /// This is the backing store for Data; it starts as an empty Hashtable, so the Data
        /// override never returns the base Exception's dictionary.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDictionary _data = new Hashtable();

        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("Gets a collection of key/value pairs that provide additional user-defined information about the exception.")]
        public override IDictionary Data
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IDictionary>();

                return _data;
            }
        }

        #endregion

        #region HelpLink

        /// <summary>
        /// Holds HelpLink apart from the base Exception's value; it starts null and is persisted
        /// under "HelpLink".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string _helpLink;

        /// <summary>
        /// Reads and writes only _helpLink, so the base class's HelpLink storage is bypassed.
        /// </summary>
        [Description("Gets or sets a link to the help file associated with this exception.")]
        [DefaultValue(null)]
        public override String HelpLink
        {
            get
            {
                return _helpLink;
            }

            set
            {
                _helpLink = value;
            }
        }

        #endregion

        #region Source

        /// <summary>
        /// The override returns this field as is, so Source stays null until it is set or
        /// deserialized, instead of the value Exception would otherwise compute.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string _source;

        [Description("Gets or sets the name of the application or the object that causes the error.")]
        [DefaultValue("")]
        public override string Source
        {
            get
            {
                return _source;
            }

            set
            {
                _source = value;
            }
        }

        #endregion
        
        #region StackTrace

        /// <summary>
        /// Text that StackTrace returns; it stays null until SetStackTrace or the serialization
        /// constructor assigns it, so this property does not report the runtime's captured frames.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string _stackTrace;
        
        /// <summary>
        /// Read-only override: only SetStackTrace and deserialization write the backing field.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets a string representation of the immediate frames on the call stack.")]
        public override string StackTrace
        {
            get
            {
                return _stackTrace;
            }
        }
        
        #endregion
        
        #region ServiceResult

        /// <summary>
        /// Set by the UAServiceResult-based constructors and by internal callers; it is marked
        /// NotNull on get, and ObjectInvariant requires it to be non-null.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [Description("The service result (combines the status code and diagnostic information) associated with the exception.")]
        public UAServiceResult ServiceResult { [NotNull] get; internal set; }

        /// <summary>
        /// Follows the ShouldSerialize naming pattern that TypeDescriptor and designers use; it
        /// reports whether ServiceResult differs from a result built from StatusCode.DefaultCode.
        /// </summary>
        private bool ShouldSerializeServiceResult()
        {
            return ServiceResult != DefaultServiceResult;
        }

        #endregion

        #region ServiceTargetSite
        
        /// <summary>
        /// It has only an internal setter, and GetObjectData does not write it, so it does not
        /// survive serialization.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("Gets the method that throws the originating exception.")]
        [DefaultValue(null)]
        public MethodBase ServiceTargetSite { [CanBeNull] get; internal set; }
        
        #endregion
        
        #region GetObjectData

        /// <summary>
        /// These key names must match the serialization constructor. Base state is written first
        /// and these five entries follow.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(@"Data", _data);
            info.AddValue(@"HelpLink", _helpLink);
            info.AddValue(@"Source", _source);
            info.AddValue(@"StackTrace", _stackTrace);
            info.AddValue(@"ServiceResult", ServiceResult);
        }

        #endregion
        
        #region Data serialization

        /// <summary>
        /// Designer ShouldSerialize pattern: Data is persisted only when it holds at least one
        /// entry.
        /// </summary>
        private bool ShouldSerializeData()
        {
            return Data.Count != 0;
        }

        #endregion
        
        #endregion
    }
}
