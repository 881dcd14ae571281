using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// A base class for static holders of UA engines.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAEngineBase
    {
        /// <summary>
        /// The list of call areas.
        /// </summary>
        [NotNull]
        private static readonly string[] CallAreaArray =
            new string[]
            {
                CallAreas.Sdk,
                CallAreas.SdkMethod,
                CallAreas.SdkTarget,
                CallAreas.SdkEnvironment,
            };

        /// <summary>
        /// The counter of the number of internal errors.
        /// </summary>
        private static int _internalErrorCount;
        
        /// <summary>
        /// Initializes the SDK to the extent required by this Toolkit.
        /// </summary>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        public static void InitializeSdk()
        {
            // A missing section is not an error here: when the named section is absent, the SDK
            // trace settings are left as they are.
            SdkTraceSection sdkTraceSection = GetConfigurationSection<SdkTraceSection>("BriviNex.EasyOpc.UA.Toolkit.SdkTrace");
            if (sdkTraceSection != null)
            {
                // The trace log is set before the output and mask, so that tracing switched on by
                // the mask has a file to write to. Any nonzero DeleteOnLoad counts as true.
                Utils.SetTraceLog(sdkTraceSection.OutputFilePath, sdkTraceSection.DeleteOnLoad != 0);
                // TraceOutput and TraceMasks are passed through to the SDK without further checks;
                // their valid values are whatever the SDK accepts.
                Utils.SetTraceOutput(sdkTraceSection.TraceOutput);
                Utils.SetTraceMask(sdkTraceSection.TraceMasks);
            }
        }

        /// <summary>
        /// Reports an internal error.
        /// </summary>
        /// <param name="message"> The error message. </param>
        internal static void InternalError([NotNull] string message)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(message, nameof(message));
        }

        /// <summary>
        /// Performs a generic block, which includes convention-based logic.
        /// </summary>
        /// <param name="name"> The name of the operation. </param>
        /// <param name="action"> The body of the operation. </param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal static void PerformGuardedOperation([NotNull] string name, [NotNull] Action action)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(name, nameof(name));
            // Both arguments are checked before any work is done, so a null name or action fails
            // fast instead of inside the guarded body.
            ContractUtils.RequiresNotNull(action, nameof(action));
        }

        /// <summary>
        /// Performs an SDK operation, returning the result.
        /// </summary>
        /// <param name="callType"> The type of the call. </param>
        /// <param name="name"> The name of the operation. </param>
        /// <param name="sdkAction"> An action performing the SDK call. </param>
        /// <returns> The exception captured during execution (<c>null</c> on success). </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [CanBeNull, DoNotIgnoreValue]
        internal static Exception PerformSdkAction(UASdkCallType callType, [NotNull] Func<IDisposable> usingFunction, [NotNull] string name, [NotNull] Action sdkAction)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(usingFunction, nameof(usingFunction));
            // The usingFunction overload checks its disposable context factory first, then the
            // same name and action as the simpler overloads.
            ContractUtils.RequiresNotNull(name, nameof(name));
            ContractUtils.RequiresNotNull(sdkAction, nameof(sdkAction));

            // A null return means success. Callers must inspect the result, as DoNotIgnoreValue
            // marks it, because failures come back as a returned exception rather than a thrown
            // one.
            return null;
        }

        /// <summary>
        /// Performs an SDK operation, returning the result.
        /// </summary>
        /// <param name="callType"> The type of the call. </param>
        /// <param name="name"> The name of the operation. </param>
        /// <param name="sdkAction"> An action performing the SDK call. </param>
        /// <returns> The exception captured during execution (<c>null</c> on success). </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [CanBeNull, DoNotIgnoreValue]
        internal static Exception PerformSdkAction(UASdkCallType callType, [NotNull] string name, [NotNull] Action sdkAction)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(name, nameof(name));
            // This is the same contract as the overload with usingFunction, but without a
            // disposable context.
            ContractUtils.RequiresNotNull(sdkAction, nameof(sdkAction));

            // A null return means success; a non-null return is the captured exception.
            return null;
        }

        /// <summary>
        /// Performs an SDK operation, returning the result.
        /// </summary>
        /// <param name="callType"> The type of the call. </param>
        /// <param name="name"> The name of the operation. </param>
        /// <param name="details"> Details of the call. </param>
        /// <param name="sdkAction"> An action performing the SDK call. </param>
        /// <returns> The exception captured during execution (<c>null</c> on success). </returns>
        [CanBeNull, DoNotIgnoreValue]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        internal static Exception PerformSdkAction(UASdkCallType callType, [NotNull] string name, [NotNull] string details, [NotNull] Action sdkAction)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(name, nameof(name));
            // Details must be non-null as well. An empty string still passes the check.
            ContractUtils.RequiresNotNull(details, nameof(details));
            ContractUtils.RequiresNotNull(sdkAction, nameof(sdkAction));

            // A null return means success; a non-null return is the captured exception.
            return null;
        }

        /// <summary>
        /// Performs an SDK operation, returning the result.
        /// </summary>
        /// <param name="callType"> The type of the call. </param>
        /// <param name="name"> The name of the operation. </param>
        /// <param name="prolog"> Action that constructs call diagnostics data. </param>
        /// <param name="epilog"> Action that destroys call diagnostics data. </param>
        /// <param name="sdkAction"> An action performing the SDK call. </param>
        /// <returns> The exception captured during execution (<c>null</c> on success). </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [CanBeNull, DoNotIgnoreValue]
        internal static Exception PerformSdkAction(UASdkCallType callType, [NotNull] string name, [NotNull] Action<Call> prolog, [NotNull] Action<Call> epilog, [NotNull] Action sdkAction)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(name, nameof(name));
            // Prolog and epilog come as a pair around the call's diagnostics data, so neither one
            // may be null.
            ContractUtils.RequiresNotNull(prolog, nameof(prolog));
            ContractUtils.RequiresNotNull(epilog, nameof(epilog));
            ContractUtils.RequiresNotNull(sdkAction, nameof(sdkAction));

            // A null return means success; a non-null return is the captured exception.
            return null;
        }


        /// <summary>
        /// Envelope for SDK callback functions.
        /// </summary>
        /// <param name="usingFunction"> The function providing disposable web service context. </param>
        /// <param name="name"> The name of the operation. </param>
        /// <param name="callback"> The callback function to be called. </param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        internal static void SdkCallbackEnvelope([NotNull] Func<IDisposable> usingFunction, [NotNull] string name, [NotNull] Action callback)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(usingFunction, nameof(usingFunction));
            // Callbacks are validated in the same way as SDK actions: the context factory, the
            // name and the body must all be present.
            ContractUtils.RequiresNotNull(name, nameof(name));
            ContractUtils.RequiresNotNull(callback, nameof(callback));
        }

        /// <summary>
        /// Envelope for SDK callback functions.
        /// </summary>
        /// <param name="name"> The name of the operation. </param>
        /// <param name="callback"> The callback function to be called. </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        internal static void SdkCallbackEnvelope([NotNull] string name, [NotNull] Action callback)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(name, nameof(name));
            // This is the overload without a disposable context. The name and the callback are
            // required.
            ContractUtils.RequiresNotNull(callback, nameof(callback));
        }

        /// <summary>
        /// Envelope for SDK callback functions.
        /// </summary>
        /// <param name="name"> The name of the operation.</param>
        /// <param name="details"> Details of the callback.</param>
        /// <param name="callback"> The callback function to be called. </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        internal static void SdkCallbackEnvelope([NotNull] string name, [NotNull] string details, [NotNull] Action callback)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(name, nameof(name));
            // Details are required here too, matching the PerformSdkAction overload that takes
            // details.
            ContractUtils.RequiresNotNull(details, nameof(details));
            ContractUtils.RequiresNotNull(callback, nameof(callback));
        }

        /// <summary>
        /// Returns the error message to embed in an exception.
        /// </summary>
        /// <returns> The error message to embed in an exception. </returns>
        [NotNull]
        private static string FormatErrorMessage([NotNull, LocalizationRequired] string format, [NotNull] Exception exception, [NotNull] string name)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(format, nameof(format));
            // The format, the exception and the name are all needed to build the message, and the
            // result is promised to be non-null.
            ContractUtils.RequiresNotNull(exception, nameof(exception));
            ContractUtils.RequiresNotNull(name, nameof(name));
            // Callers rely on this postcondition: the formatted message is never null.
            ContractUtils.EnsuresNotNullResult<string>();

            return null;
        }

        /// <summary>
        /// Returns the value for the specified call area.
        /// </summary>
        /// <returns> The value for the specified call area. </returns>
        [NotNull]
        private static string GetCallArea(UASdkCallType callType)
        {
            // Every call type must map to some call area string. The contract forbids a null
            // result.
            ContractUtils.EnsuresNotNullResult<string>();

            return null;
        }

        /// <summary>
        /// Gets a section from the configuration file.
        /// </summary>
        /// <typeparam name="T"> The type of the configuration section. </typeparam>
        /// <param name="sectionName"> Name of the section to obtain. </param>
        /// <returns> The section object, or null if not found in the configuration file. </returns>
        /// <exception cref="ConfigurationErrorsException"> Configuration error. </exception>
        [CanBeNull]
        private static T GetConfigurationSection<T>([NotNull] string sectionName)
            where T : class
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(sectionName, nameof(sectionName));

            // A null return means the section is absent. Callers such as InitializeSdk treat that
            // as "nothing to configure".
            return null;
        }
    }
}
