/*
 * Defines the exception the OPC-UA client engine raises for its own failures, carrying an integer
 * error code alongside the message. Callers build instances through the internal static Create
 * overloads. These pass the code and any format arguments to MakeMessage, which picks a localized
 * message template for the code, fills it in, and optionally appends a line naming a controlling
 * parameter. The remaining constructors chain down to the single private constructor, which is the
 * only place besides deserialization that sets ErrorCode. GetObjectData and the serialization
 * constructor must agree on the "ErrorCode" entry name so that the code survives a serialization
 * round trip.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Engine;

/// <summary>
/// An exception that originates in the OPC-UA client engine and not in the OPC service (or OPC-UA SDK).
/// </summary>
[ComVisible(true), TypeConverter(typeof(ExpandableObjectConverter))]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Guid("D15CCEAA-601E-45E8-953A-23151869C66B"), ClassInterface(ClassInterfaceType.None)]
[SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable")]
[Serializable, Description("An exception that originates in the OPC-UA client engine and not in the OPC service (or OPC-UA SDK)."), ComDefaultInterface(typeof(_UAClientEngineException)), DesignableAttribute]
public class UAClientEngineException : Exception, _UAClientEngineException
{
    #region Public constants

    /// <summary>
    /// Default error code (meaning there is no naturally-defined error code).
    /// </summary>
    public const int DefaultErrorCode = -1;

    #endregion

    #region Private construction

    /// <summary>
    /// Constructor. 
    /// </summary>
    [Obsolete("There should be no reason to use the default constructor.")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    internal UAClientEngineException()
        : this(DefaultErrorCode)
    {
        // Nothing here
    }

    /// <summary>
    /// Constructor. 
    /// </summary>
    /// <param name="errorCode">
    /// Error code (integer number less than zero) from the non-SDK source designating
    /// the type of error  that occurred.
    /// </param>
    [Obsolete("There should be no reason to use the default constructor.")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal UAClientEngineException(int errorCode)
        : this(GetDefaultMessage(errorCode))
    {
        // Nothing here
    }

    /// <summary>
    /// Constructor. 
    /// </summary>
    /// <param name="message">
    /// Message that describes the exception.
    /// </param>
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [Obsolete("Use the Create method with errorCode parameter instead.")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal UAClientEngineException([LocalizationRequired(true), NotNull] string message)
        : this(message, null)
    {
        // Nothing here
    }

    /// <summary>
    /// Constructor. 
    /// </summary>
    /// <param name="message">
    /// Message that describes the exception.
    /// </param>
    /// <param name="innerException">
    /// If this exception is provoked by another exception, a reference to this exception should be
    /// provided here (otherwise specify <b>null</b> in C# or <b>Nothing</b> in Visual Basic).
    /// </param>
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [Obsolete("Use the Create method with errorCode parameter instead.")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal UAClientEngineException([LocalizationRequired(true), NotNull] string message, [CanBeNull] Exception innerException)
        : this(DefaultErrorCode, message, innerException)
    {
        // Nothing here
    }

    /// <summary>
    /// Constructor. Needed for serialization.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    internal UAClientEngineException([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // Restores the code written by GetObjectData under the same entry name; the base
        // constructor has already restored the message and inner exception at this point.
        ErrorCode = info.GetInt32("ErrorCode");
    }

    /// <summary>
    /// Every other constructor, and each Create overload, ends here, so this is where message,
    /// inner exception and ErrorCode are fixed together. ErrorCode has a private setter, so it
    /// cannot change after construction except through deserialization.
    /// </summary>
    private UAClientEngineException(int errorCode, [LocalizationRequired(true), NotNull] string message,
        [CanBeNull] Exception innerException)
        : base(message, innerException)
    {
        // Stored as given; no range check is made here, so the "less than zero" rule in the int
        // constructor's documentation is only a convention.
        ErrorCode = errorCode;
    }

    #endregion

    #region Internal static methods

    /// <summary>
    /// Creates an exception with the specified error code.
    /// </summary>
    [NotNull]
    internal static UAClientEngineException Create(int errorCode)
    {
        // The two-argument call binds to the overload without a controlling parameter, and the
        // params array arrives empty. This works only for codes whose template has no format
        // items.
        return Create(errorCode, null);
    }

    /// <summary>
    /// Creates an exception with the specified error code. This method also allows embedding an exception
    /// with details of the cause, and the wildcards for the error message.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    internal static UAClientEngineException Create(int errorCode, [CanBeNull] Exception? innerException,
        [NotNull] params object?[] args)
    {
        // A null controlling parameter tells MakeMessage to add no extra line, so the message is
        // just the filled-in template for the code.
        string message = MakeMessage(errorCode, null, args);
        // The code given by the caller is kept as ErrorCode, while the text comes from the
        // template, so callers can test the code without parsing the message.
        return new UAClientEngineException(errorCode, message, innerException);
    }
    /// <summary>
    /// Creates an exception with the specified error code. This method also allows embedding a controlling parameter,
    /// embedding an exception with details of the cause, and the wildcards for the error message.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    internal static UAClientEngineException Create(int errorCode, [NotNull] string controllingParameter,
        [CanBeNull] Exception? innerException, [NotNull] params object?[] args)
    {
        // Same as the overload above, except that MakeMessage appends a second line naming
        // controllingParameter, which is documented as not null. If null is passed anyway, the
        // result matches the other overload.
        string message = MakeMessage(errorCode, controllingParameter, args);
        // The inner exception is passed through unchanged and may be null.
        return new UAClientEngineException(errorCode, message, innerException);
    }

    #endregion

    #region Private static methods

    /// <summary>
    /// Produces the fallback text used by the internal int constructor. The code is inserted with
    /// the current culture's number formatting, for example -1 becomes "...error code -1 was
    /// thrown."
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static string GetDefaultMessage(int errorCode)
    {
        // Uses CurrentCulture rather than InvariantCulture because the text is meant for display.
        return string.Format(CultureInfo.CurrentCulture,
            "OPC-UA client engine exception with error code {0} was thrown.", errorCode);
    }

    /// <summary>
    /// Turns an error code into user-facing text in two steps: choose a resource template by code,
    /// then fill in args, then optionally append the controlling-parameter line. Each template's
    /// format items must correspond to the args the throwing site supplies.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    private static string MakeMessage(int errorCode, [CanBeNull] string? controllingParameter,
        [NotNull] object?[] args)
    {
        // Starts as null and stays null for any code without a case below. string.Format then
        // throws ArgumentNullException, so each code passed to Create needs a matching case.
        string? messageTemplate = null;

        // A plain lookup from code to resource string. Each case only picks a template, and the
        // formatting happens once after the switch.
        switch (errorCode)
        {
            // Resource1 entries come from the resource file, so the text can differ by UI culture
            // while the code stays fixed.
            case UAEngineErrorCode.DiscoverApplicationsDiscoveryUrlInvalid:
                messageTemplate = Resource1.UAClientEngineException_DiscoverApplicationsDiscoveryUrlInvalid;
                break;
            case UAEngineErrorCode.SdkApplicationConfigurationTypeMismatch:
                messageTemplate = Resource1.UAClientEngineException_SdkApplicationConfigurationTypeMismatch;
                break;
            case UAEngineErrorCode.CouldNotRetrieveInternalApplicationConfigurationStream:
                messageTemplate = Resource1.UAClientEngineException_CouldNotRetrieveInternalApplicationConfigurationStream;
                break;
            case UAEngineErrorCode.MakeInternalSdkApplicationConfiguration_ApplicationCertificate_Null:
                messageTemplate = Resource1.UAClientEngineException_MakeInternalSdkApplicationConfiguration_ApplicationCertificate_Null;
                break;
            case UAEngineErrorCode.NoSdkApplicationConfigurationAvailable:
                messageTemplate = Resource1.UAClientEngineException_NoSdkApplicationConfigurationAvailable;
                break;
            case UAEngineErrorCode.UAClientSessionBase_EndpointSelectionDiscoveryUrlInvalid:
                messageTemplate = Resource1.UAClientEngineException_UAClientSessionBase_EndpointSelectionDiscoveryUrlInvalid;
                break;
            case UAEngineErrorCode.CheckSdkRevisedSessionTimeout_BelowMinimum:
                messageTemplate = Resource1.UAClientEngineException_CheckSdkRevisedSessionTimeout_BelowMinimum;
                break;
            case UAEngineErrorCode.CannotSelectBestEndpoint:
                messageTemplate = Resource1.UAClientEngineException_CannotSelectBestEndpoint;
                break;
            case UAEngineErrorCode.ClientEngineNotConnected:
                messageTemplate = Resource1.UAClientEngineException_ClientEngineNotConnected;
                break;
            // The Create_* and MakeMessage_* codes carry the name of the routine that raises them
            // as part of the code name. That name is not otherwise used here.
            case UAEngineErrorCode.Create_SessionIdDuplicate:
                messageTemplate = Resource1.UAClientEngineException_Create_SessionIdDuplicate;
                break;
            case UAEngineErrorCode.Create_SessionIdNull:
                messageTemplate = Resource1.UAClientEngineException_Create_SessionIdNull;
                break;
            case UAEngineErrorCode.Create_SessionIdStringEmpty:
                messageTemplate = Resource1.UAClientEngineException_Create_SessionIdStringEmpty;
                break;
            case UAEngineErrorCode.ServerNonceNull:
                messageTemplate = Resource1.UAClientEngineException_ServerNonceNull;
                break;
            case UAEngineErrorCode.Create_ServerNonceTooShort:
                messageTemplate = Resource1.UAClientEngineException_Create_ServerNonceTooShort;
                break;
            case UAEngineErrorCode.Create_ServerNonceDuplicate:
                messageTemplate = Resource1.UAClientEngineException_Create_ServerNonceDuplicate;
                break;
            case UAEngineErrorCode.Create_ServerSignatureEmpty:
                messageTemplate = Resource1.UAClientEngineException_Create_ServerSignatureEmpty;
                break;
            case UAEngineErrorCode.Create_ServerSoftwareCertificateProductUriNotFound:
                messageTemplate = Resource1.UAClientEngineException_Create_ServerSoftwareCertificateProductUriNotFound;
                break;
            case UAEngineErrorCode.Create_AuthenticationTokenDuplicate:
                messageTemplate = Resource1.UAClientEngineException_Create_AuthenticationTokenDuplicate;
                break;
            case UAEngineErrorCode.Create_AuthenticationTokenNull:
                messageTemplate = Resource1.UAClientEngineException_Create_AuthenticationTokenNull;
                break;
            case UAEngineErrorCode.Create_ServerEndpointsDoNotMatchDiscovery:
                messageTemplate = Resource1.UAClientEngineException_Create_ServerEndpointsDoNotMatchDiscovery;
                break;
            case UAEngineErrorCode.AllSubscriptionsStopped:
                messageTemplate = Resource1.UAClientEngineException_AllSubscriptionsStopped;
                break;
            case UAEngineErrorCode.MakeMessage_SessionConnectTimeout:
                messageTemplate = Resource1.UAClientEngineException_MakeMessage_SessionConnectTimeout;
                break;
            case UAEngineErrorCode.NoMessageSecurityModeAllowed:
                messageTemplate = Resource1.UAClientEngineException_NoMessageSecurityModeAllowed;
                break;
            case UAEngineErrorCode.DataValueNotProvided:
                messageTemplate = Resource1.UAClientEngineException_DataValueNotProvided;
                break;
            case UAEngineErrorCode.ResolveNodeDescriptorArray_TargetNodeIsInAnotherServer:
                messageTemplate = Resource1.UAClientEngineException_ResolveNodeDescriptorArray_TargetNodeIsInAnotherServer;
                break;
            case UAEngineErrorCode.NodeNamespaceUriUnknown:
                messageTemplate = Resource1.UAClientEngineException_NodeNamespaceUriUnknown;
                break;
            case UAEngineErrorCode.GetNamespaceUriString_CannotObtain:
                messageTemplate = Resource1.UAClientEngineException_GetNamespaceUriString_CannotObtain;
                break;
            case UAEngineErrorCode.TranslateBrowsePaths_NoTargetFound:
                messageTemplate = Resource1.UAClientEngineException_TranslateBrowsePaths_NoTargetFound;
                break;
            case UAEngineErrorCode.TranslateBrowsePaths_EncounteredReferenceToAnotherServer:
                messageTemplate = Resource1.UAClientEngineException_TranslateBrowsePaths_EncounteredReferenceToAnotherServer;
                break;
            case UAEngineErrorCode.WaitForConnectAndLock_SessionNotConnected:
                messageTemplate = Resource1.UAClientEngineException_WaitForConnectAndLock_SessionNotConnected;
                break;
            // Both the float and double cases select their own templates, so the two types can
            // report separate wording.
            case UAEngineErrorCode.FloatNotANumber:
                messageTemplate = Resource1.UAClientEngineException_FloatNotANumber;
                break;
            case UAEngineErrorCode.DoubleNotANumber:
                messageTemplate = Resource1.UAClientEngineException_DoubleNotANumber;
                break;
            case UAEngineErrorCode.ElementConversionWarnings:
                messageTemplate = Resource1.UAClientEngineException_ElementConversionWarnings;
                break;
            case UAEngineErrorCode.NoDiagnosticsInfosReturned:
                messageTemplate = Resource1.UAClientEngineException_NoDiagnosticsInfosReturned;
                break;
            case UAEngineErrorCode.FewerReadResultsReturned:
                messageTemplate = Resource1.UAClientEngineException_FewerReadResultsReturned;
                break;
            case UAEngineErrorCode.RangeLimitsReversed:
                messageTemplate = Resource1.UAClientEngineException_RangeLimitsReversed;
                break;
            case UAEngineErrorCode.NoSourceTimestampReturned:
                messageTemplate = Resource1.UAClientEngineException_NoSourceTimestampReturned;
                break;
            case UAEngineErrorCode.NoServerTimestampReturned:
                messageTemplate = Resource1.UAClientEngineException_NoServerTimestampReturned;
                break;
            case UAEngineErrorCode.RemainingPathIndexInvalid:
                messageTemplate = Resource1.UAClientEngineException_RemainingPathIndexInvalid;
                break;
            // Status- and value-check codes get the same treatment as connection codes, because
            // MakeMessage does not group or rank codes.
            case UAEngineErrorCode.NotGoodStatus:
                messageTemplate = Resource1.UAClientEngineException_NotGoodStatus;
                break;
            case UAEngineErrorCode.NullValue:
                messageTemplate = Resource1.UAClientEngineException_NullValue;
                break;
            case UAEngineErrorCode.NotAnInt32:
                messageTemplate = Resource1.UAClientEngineException_NotAnInt32;
                break;
            case UAEngineErrorCode.ServerShutdown:
                messageTemplate = Resource1.UAClientEngineException_ServerShutdown;
                break;
            case UAEngineErrorCode.ClientSessionNotConnected:
                messageTemplate = Resource1.UAClientEngineException_ClientSessionNotConnected;
                break;
            case UAEngineErrorCode.SubscriptionIdDuplicate:
                messageTemplate = Resource1.UAClientEngineException_SubscriptionIdDuplicate;
                break;
            case UAEngineErrorCode.RevisedLifetimeCountBelowMinimum:
                messageTemplate = Resource1.UAClientEngineException_RevisedLifetimeCountBelowMinimum;
                break;
            case UAEngineErrorCode.SubscriptionPriorityZero:
                messageTemplate = Resource1.UAClientEngineException_SubscriptionPriorityZero;
                break;
            case UAEngineErrorCode.PublishingStopped:
                messageTemplate = Resource1.UAClientEngineException_PublishingStopped;
                break;
            case UAEngineErrorCode.MonitoredItemIdInvalid:
                messageTemplate = Resource1.UAClientEngineException_MonitoredItemIdInvalid;
                break;
            case UAEngineErrorCode.MonitoredItemIdDuplicate:
                messageTemplate = Resource1.UAClientEngineException_MonitoredItemIdDuplicate;
                break;
            case UAEngineErrorCode.RevisedSamplingIntervalInvalid:
                messageTemplate = Resource1.UAClientEngineException_RevisedSamplingIntervalInvalid;
                break;
            case UAEngineErrorCode.RevisedQueueSizeInvalid:
                messageTemplate = Resource1.UAClientEngineException_RevisedQueueSizeInvalid;
                break;
            case UAEngineErrorCode.QueueOverflowNoOversampling:
                messageTemplate = Resource1.UAClientEngineException_QueueOverflowNoOversampling;
                break;
        }

        // Format items in the template are filled from args by position. For example, a template
        // "Value {0} out of {1}" with args {5, 10} gives "Value 5 out of 10". A template that
        // refers to more items than args supplies throws FormatException. Extra args are ignored.
        var result = string.Format(CultureInfo.CurrentCulture, messageTemplate, args);

        // Only the Create overload with a controllingParameter argument passes a value here. The
        // other overload passes null, which skips the extra line.
        if (controllingParameter != null)
        {
            // Appended after the main text on its own line, with controllingParameter as the
            // single format argument. For example, "Main text" becomes "Main text" + NewLine + the
            // controlling-parameter template filled with that value.
            result += Environment.NewLine + string.Format(CultureInfo.CurrentCulture,
                Resource1.UAClientEngineException_ControllingParameter, controllingParameter);
        }

        // The returned string becomes Exception.Message through the private constructor.
        return result;
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Gets the error code that is associated with this exception.
    /// </summary>
    [Description("Gets the error code that is associated with this exception.")]
    [DefaultValue(DefaultErrorCode)]
    public int ErrorCode { get; private set; }

    #endregion

    #region Public methods (inherited from System.Exception)

    /// <summary>
    /// Gets object data. Needed for serialization.
    /// </summary>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SecurityCritical]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        // Declares the precondition that info is not null. The override is public, so a caller
        // could otherwise reach base.GetObjectData with null.
        Contract.Requires(info != null);
        // The base call runs first so the standard Exception fields are stored. The extra entry is
        // then added alongside them.
        base.GetObjectData(info, context);
        // The entry name must match the one read in the serialization constructor. Renaming one
        // side only would make deserialization fail to find the value.
        info.AddValue("ErrorCode", ErrorCode);
    }

    #endregion // Public methods (inherited from System.Exception)

    #region Explicit interface implementations

    /// <summary>
    /// Implemented explicitly, so the property is reached through the COM interface or a cast to
    /// _UAClientEngineException, and not as a public member of the class.
    /// </summary>
    string _UAClientEngineException.DisplayString
    {
        // Exception.ToString returns the type name and message, plus the inner exception and stack
        // trace when present, so this property shows more detail than Message alone.
        get { return ToString(); }
    }

    #endregion // Explicit interface implementations

}
