using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using Opc.Ua;
using BriviNex.EasyOpc.UA.Toolkit;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// An exception thrown when a UA defined error occurs.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Instances of <see cref="UAServiceException"/> are typically created when an issue occurs during communication,
    /// with properties <see cref="ServiceResult"/>, <see cref="InternalCode"/> and <see cref="Exception.Source"/>
    /// filled in based on the information available.
    /// </para>
    /// <para>
    /// You can also create/throw "manual" instances of <see cref="UAServiceException"/>, such as with the
    /// <see cref="UAEngine.CreateException">CreateException</see> method. In such scenario, you typically set
    /// the <see cref="ServiceResult"/> and/or <see cref="InternalCode"/> property and
    /// the <see cref="Exception.Source"/> property, and the <see cref="Exception.Message">Message</see>
    /// property is then set to a value based on those properties.
    /// </para>
    /// </remarks>
    [Serializable]
    [SecuritySafeCritical]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAServiceException))]
    [Guid("83F4125E-A9CF-4071-AA2C-2D89BF13082A")]
    [Description("An exception thrown when a UA defined error occurs.")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    public class UAServiceException : Exception, _UAServiceException
    {
        /// <summary>
        /// These four fields shadow the base Exception state so that the overridden Data, HelpLink,
        /// Source and StackTrace can return values copied from a wrapped SDK exception instead of
        /// this instance's own.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDictionary _data;

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _helpLink;


        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _source;


        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _stackTrace;

        /// <summary>
        /// Initializes a new instance of the <see cref="UAServiceException"/> class with serialized data.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext"/> that contains contextual information about the source or destination.
        /// </param>
        protected UAServiceException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            // Data is required in the serialized form; a missing entry fails deserialization
            // rather than leaving the dictionary null.
            object value = info.GetValue("UAServiceException.Data", typeof(IDictionary));
            if (value == null)
                throw new SerializationException("The Data value is not present.");
            _data = (IDictionary)value;
            // These keys match the ones written by GetObjectData.
            _helpLink = info.GetString("HelpLink");
            _source = info.GetString("UAServiceException.Source");
            _stackTrace = info.GetString("StackTrace");

            // ServiceResult is read as a non-null value from the same stream.
            ServiceResult = info.GetObjectNotNull<UAServiceResult>("ServiceResult");
        }


        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAServiceException()
        {
            Construct();
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        internal UAServiceException([LocalizationRequired] [NotNull] string message)
            : base(message)
        {
            Construct();
        }

        [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAServiceException([NotNull] [LocalizationRequired] string message, [CanBeNull] Exception innerException)
            : base(message, GetSdkExceptionTransformedToHost(innerException, null))
        {
            Construct();
        }

        internal UAServiceException([NotNull] Opc.Ua.ServiceResult sdkServiceResult) : this(new UAServiceResult(sdkServiceResult))
        {
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal UAServiceException([NotNull] Opc.Ua.ServiceResultException sdkServiceResultException)
            : this(sdkServiceResultException.Message, new UAServiceResult(sdkServiceResultException.Result),
                GetSdkExceptionTransformedToHost(sdkServiceResultException.InnerException, sdkServiceResultException))
        {
            // The chained constructor has already run Construct and set Source to this assembly's
            // name; these assignments replace those defaults with the SDK exception's own data,
            // stack trace, help link and source.
            _data = sdkServiceResultException.Data;
            _stackTrace = sdkServiceResultException.StackTrace;
            _helpLink = sdkServiceResultException.HelpLink;
            _source = sdkServiceResultException.Source;
            ServiceTargetSite = sdkServiceResultException.TargetSite;
        }

        internal UAServiceException([NotNull] UAServiceResult serviceResult)
            : base(MakeMessage(serviceResult))
        {
            Construct();
            // A service result built without an SDK exception takes this assembly's name as its
            // source.
            _source = Assembly.GetExecutingAssembly().GetName().Name;
            ServiceResult = serviceResult;
        }

        private UAServiceException([NotNull] [LocalizationRequired] string originalMessage, [NotNull] UAServiceResult serviceResult,  [CanBeNull] Exception innerException)
            : base(MakeMessage(serviceResult, originalMessage), innerException)
        {
            Construct();
            _source = Assembly.GetExecutingAssembly().GetName().Name;
            ServiceResult = serviceResult;
        }

        [CanBeNull]
        internal static UAServiceException FromServiceResult([NotNull] Opc.Ua.ServiceResult sdkServiceResult)
        {
            // A good result means there is no error, so null is returned instead of an exception.
            if (IsGoodServiceResult(sdkServiceResult))
                return null;
            return new UAServiceException(sdkServiceResult);
        }

        // Utility function - use to avoid compiler warnings that this method calls non-APTCA methods.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal static bool IsGoodServiceResult([NotNull] Opc.Ua.ServiceResult sdkServiceResult)
        {
            bool isGood = false;
            // The check runs through PerformSdkAction, with diagnostics details given for the
            // input status and for the outcome.
            UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ServiceResult.IsGood",
                diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "status = \"{0}\"",
                    sdkServiceResult),
                diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", isGood),
                () => isGood = Opc.Ua.ServiceResult.IsGood(sdkServiceResult)
            );
            return isGood;
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        internal static bool TransformSdkExceptionToHost([NotNull] Exception exception, UASdkCallType callType, [NotNull] out Exception transformedException)
        {
            // The default result is the exception unchanged; only a ServiceResultException below
            // is replaced by a wrapper.
            transformedException = exception;

            // Prevent triggering code contracts or triggering the VS Just-my-code debugging option.
            // We use this method from all catch blocks, so by blocking that early, we catch also these cases
            // where the exception is fired from a nested loop within the catch block otherwise handled elsewhere.
            // Unfortunately we cannot easily block a code contract exception from a different UA SDK assembly.
            Type exceptionType = exception.GetType();
            // Matched by type name rather than by type, because the contract exception type may
            // come from an assembly that is not referenced here.
            if (exceptionType.Name == "ContractException")
                return false;

            // On the AppDomain boundary, we don't need a special treatment for ThreadAbortExceptions,
            // and if we we attempt to get a stack trace in a catch block, it will raise an another,
            // unhandled ThreadAbortException that will crash the process.
            if (exception is ThreadAbortException)
                return true;

            // With no call type, the exception is reported as not belonging to the SDK call.
            if (callType == UASdkCallType.None)
                return false;

            // Only for Target and Environment calls are system exceptions sorted; for these call
            // types a SystemException not listed below returns false.
            if (callType == UASdkCallType.Target || callType == UASdkCallType.Environment)
            {
                string source = exception.Source;

                // When we have an inner exception of a ServiceResultException, but which is on an another AppDomain,
                // and is not a ServiceException (which is handled later in this method)...
                if (exception is SystemException)
                {
                    // Fascinating undocumented behavior of ArgumentException: Its source is "Opc.Ua.Server", "Opc.Ua.Client" etc.
                    if (exception is ArgumentException && source != null && source.StartsWith("Opc.Ua.", StringComparison.Ordinal))
                        return true;
                    // Each of the following exception families counts as an SDK failure for Target
                    // and Environment calls.
                    var argumentNullException = exception as ArgumentNullException;
                    // An ArgumentNullException for "asyncResult" raised from "System" is treated
                    // as coming from the SDK call.
                    if (argumentNullException != null && argumentNullException.ParamName == "asyncResult" && source != null && source.Equals("System", StringComparison.Ordinal))
                        return true;

                    if (exception is ArithmeticException)
                        return true;
                    if (exception is NotSupportedException)
                        return true;
                    if (exception is TimeoutException)
                        return true;
                    if (exception is UriFormatException)
                        return true;
                    if (exception is WebException)
                        return true;
                    if (exception is ExternalException)
                        return true;
                    if (exception is System.Security.Cryptography.CryptographicException)
                        return true;
                    if (exception is System.ServiceModel.CommunicationException)
                        return true;
                    // Other exceptions we have seen by now: IndexOutOfRangeException, HttpListenerException,
                    // SocketException, ObjectDisposedException

                    return false;
                }
            }

            // A ServiceResultException is wrapped so callers see the host exception type. Any
            // other exception that reaches this point returns true unchanged.
            var sdkServiceResultException = exception as Opc.Ua.ServiceResultException;
            if (sdkServiceResultException != null)
            {
                transformedException = new UAServiceException(sdkServiceResultException);
                return true;
            }

            return true;
        }

        [NotNull]
        private static UAServiceResult DefaultServiceResult
        {
            get
            {
                // A new UAServiceResult wrapping Good is built on each read.
                var sdkServiceResult = Opc.Ua.ServiceResult.Good;
                return new UAServiceResult(sdkServiceResult);
            }
        }

        [CanBeNull]
        private static Exception GetSdkExceptionTransformedToHost([CanBeNull] Exception exception, [CanBeNull] Exception outerException)
        {
            // A null inner exception stays null.
            if (exception == null)
                return null;

            // An inner exception with the same type, help link, message and source as its outer
            // one adds nothing new, so it is skipped and the walk recurses into its own inner
            // exception.
            if (outerException != null && exception.GetType() == outerException.GetType() &&
                exception.HelpLink == outerException.HelpLink && exception.Message == outerException.Message && exception.Source == outerException.Source)
                return GetSdkExceptionTransformedToHost(exception.InnerException, exception);

            Exception transformedException;
            // TransformSdkExceptionToHost sets the out value to the input before any branch, so
            // both paths return the original exception unless it was wrapped into a
            // UAServiceException.
            if (!TransformSdkExceptionToHost(exception, UASdkCallType.Target, out transformedException))
                return exception;
            return transformedException;
        }

        [NotNull]
        private static string MakeMessage([NotNull] UAServiceResult serviceResult)
        {
            // Without an explicit message, the standard service result text from the resources is
            // used as the lead sentence.
            return MakeMessage(serviceResult, Resource1.UAServiceException_ServiceResultMessage);
        }

        [NotNull]
        private static string MakeMessage([NotNull] UAServiceResult serviceResult, [NotNull] string originalMessage)
        {
            // ReSharper disable LocalizableElement
            StringBuilder stringBuilder = new StringBuilder();
            // Makes sure the sentence is terminated, e.g. "Timeout" becomes "OPC-UA service result
            // - Timeout.".
            if (!originalMessage.EndsWith(".", StringComparison.CurrentCulture))
                originalMessage += ".";
            stringBuilder.AppendFormat(CultureInfo.CurrentCulture, "OPC-UA service result - {0}", originalMessage);

            stringBuilder.AppendLine();

            // The message is laid out as the lead sentence, then a service result heading, then
            // the status text, then optional remarks.
            stringBuilder.Append(Resource1.UAServiceException_MakeMessage_ServiceResult);
            stringBuilder.AppendLine();
            stringBuilder.Append(serviceResult.Text);

            string remarks = null;
            // ReSharper disable once SwitchStatementMissingSomeCases
            switch (serviceResult.StatusCode.CodeBits)
            {
                // A Good code normally gets no remark. The only exception is a message about
                // creating a certificate through a proxy.
                case (int)(StatusCodes.Good >> 16):
                    if (originalMessage.StartsWith("Could not create a certificate via a proxy: ", StringComparison.Ordinal))
                        remarks = Resource1.UAServiceException_Remarks_Zero_CouldNotCreateACertificateViaAProxy;
                    break;
                case (int)(StatusCodes.BadCertificateInvalid >> 16):
                    remarks = Resource1.UAServiceException_Remarks_BadCertificateInvalid;
                    break;
                case (int)(StatusCodes.BadCertificateUntrusted >> 16):
                    remarks = Resource1.UAServiceException_Remarks_BadCertificateUntrusted;
                    break;
                case (int)(StatusCodes.BadCertificateHostNameInvalid >> 16):
                    remarks = Resource1.UAServiceException_Remarks_BadCertificateHostNameInvalid;
                    break;
                case (int)(StatusCodes.BadIdentityTokenRejected >> 16):
                    remarks = BriviNex.EasyOpc.UA.Resource1.UAServiceException_Remarks_BadIdentityTokenRejected;
                    break;
                case (int)(StatusCodes.BadUserAccessDenied >> 16):
                    remarks = BriviNex.EasyOpc.UA.Resource1.UAServiceException_BadUserAccessDenied;
                    break;
                case (int)(StatusCodes.BadTcpInternalError >> 16):
                    remarks = BriviNex.EasyOpc.UA.Resource1.UAServiceException_Remarks_BadTcpInternalError;
                    break;
                case (int)(StatusCodes.BadSecureChannelClosed >> 16):
                    remarks = Resource1.UAServiceException_Remarks_BadSecureChannelClosed;
                    // For a closed secure channel, the inner result's code can add a second, more
                    // specific remark on a new line.
                    UAServiceResult innerServiceResult = serviceResult.InnerResult;
                    if (innerServiceResult != null)
                    {
                        // ReSharper disable once SwitchStatementMissingSomeCases
                        switch (innerServiceResult.StatusCode.CodeBits)
                        {
                            case (int)(StatusCodes.BadTcpMessageTooLarge >> 16):
                                remarks += Environment.NewLine + Resource1.UAServiceException_Remarks_BadSecureChannelClosed_BadTcpMessageTooLarge;
                                break;
                            case (int)(StatusCodes.BadSecureChannelClosed >> 16):
                                remarks += Environment.NewLine + Resource1.UAServiceException_Remarks_BadSecureChannelClosed_BadSecureChannelClosed;
                                break;
                        }
                    }
                    break;
                case (int)(StatusCodes.BadRequestTimeout >> 16):
                    remarks = BriviNex.EasyOpc.UA.Resource1.UAServiceException_Remarks_BadRequestTimeout;
                    break;
            }

            // The remarks heading and text are added only when one of the cases above produced a
            // remark.
            if (remarks != null)
            {
                stringBuilder.Append(BriviNex.EasyOpc.UA.Resource1.UAServiceException_MakeMessage_Remarks);
                stringBuilder.AppendLine();
                stringBuilder.Append(remarks);
                stringBuilder.AppendLine();
            }

            return stringBuilder.ToString();
            // ReSharper restore LocalizableElement
        }

        #region Instance Properties

        /// <summary>
        /// Gets a collection of key/value pairs that provide additional user-defined information about the exception.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [Description("Gets a collection of key/value pairs that provide additional user-defined information about the exception.")]
        public override IDictionary Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Gets or sets a link to the help file associated with this exception.
        /// </summary>
        [DefaultValue(null)]
        [Description("Gets or sets a link to the help file associated with this exception.")]
        public override string HelpLink
        {
            get { return _helpLink; }
            set { _helpLink = value; }
        }

        /// <summary>
        /// The internal numerical code of the service exception.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This property is initialized when the instance of <see cref="UAServiceException"/> is created,
        /// and typically not changed afterwards.
        /// </para>
        /// </remarks>
        [DefaultValue(0)]
        [Description("The internal numerical code of the service exception.")]
        public long InternalCode { get { return ServiceResult.StatusCode.InternalValue; } }

        /// <summary>
        /// Gets or sets the name of the application or the object that causes the error.
        /// </summary>
        [DefaultValue("")]
        [Description("Gets or sets the name of the application or the object that causes the error.")]
        public override string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        /// <summary>
        /// Gets a string representation of the immediate frames on the call stack.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets a string representation of the immediate frames on the call stack.")]
        public override string StackTrace
        {
            get { return _stackTrace; }
        }

        /// <summary>
        /// The service result (combines the status code and diagnostic information) associated with the exception.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This property is initialized when the instance of <see cref="UAServiceException"/> is created,
        /// and typically not changed afterwards.
        /// </para>
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
        [Description("The service result (combines the status code and diagnostic information) associated with the exception.")]
        public UAServiceResult ServiceResult { get; internal set; }

        /// <summary>
        /// Gets the instance information about the method that threw the origination exception.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [DefaultValue(null)]
        [Description("Gets the method that throws the originating exception.")]
        public MethodBase ServiceTargetSite { get; internal set; }

        #endregion

        #region Instance Methods

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="SerializationInfo" /> with information about the exception.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext" /> that contains contextual information about the source or destination.
        /// </param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);

            base.GetObjectData(info, context);
            // The key names must stay equal to those read by the serialization constructor.
            info.AddValue("UAServiceException.Data", _data);
            info.AddValue("HelpLink", _helpLink);
            info.AddValue("UAServiceException.Source", _source);
            info.AddValue("StackTrace", _stackTrace);

            // ServiceTargetSite is not written, so it is null after deserialization.
            info.AddValue("ServiceResult", ServiceResult);
            // targetSite serialization not supported (complex type).
        }
        #endregion

        #region _UAServiceException Members

        string _UAServiceException.DisplayString
        {
            get
            {
                // COM clients get the full ToString output, including the message and stack trace.
                return ToString();
            }
        }

        int _UAServiceException.InternalCode
        {
            get
            {
                // The COM interface exposes the code as int, so the long internal value is cast.
                return (int)ServiceResult.StatusCode.InternalValue;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This lets the library attach a stack trace captured elsewhere, since StackTrace returns
        /// only this field.
        /// </summary>
        internal void SetStackTrace([NotNull] string value)
        {
            _stackTrace = value;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void Construct()
        {
            // Each field starts from the base exception's values, so the overrides behave like
            // plain Exception until a constructor replaces them.
            _data = base.Data;
            _helpLink = base.HelpLink;
            _source = base.Source;
            _stackTrace = base.StackTrace;

            // Every instance starts with a Good service result until a constructor assigns the
            // real one.
            ServiceResult = DefaultServiceResult;
        }

        /// <summary>
        /// This follows the ShouldSerialize naming pattern used by designers. An empty Data
        /// dictionary is not persisted.
        /// </summary>
        private bool ShouldSerializeData()
        {
            return Data.Count != 0;
        }

        private bool ShouldSerializeServiceResult()
        {
            return ServiceResult != DefaultServiceResult;
        }

        #endregion
    }
}
