/*
 * Static helpers that run SDK calls, SDK callbacks and guarded actions inside diagnostic scopes,
 * and turn any exception into either a returned host exception or an internal-error report. They
 * also configure SDK tracing from an application configuration section. The PerformSdkAction
 * overloads differ only in how they build the Call.Diagnostics scope, from the call area picked by
 * UASdkCallType plus a name, details or a prolog and epilog. Each overload passes that scope
 * builder as a lambda to the Func<IDisposable> overload. InternalError keeps a process-wide count
 * so that only the first error reaches the Windows event log, while every error goes to the engine
 * event source.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>Provides some UA engine operations.</summary>
	[ComVisible(false)]
	[SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class UAEngineBase
	{
		#region Private Static Fields

		/// <summary>
		/// A process-wide counter that is incremented atomically in InternalError and never reset
		/// here.
		/// </summary>
		private static int _internalErrorCount;

		/// <summary>The array of associated call area strings, index-matching the UASdkCallType enumeration members.</summary>
		[NotNull]
		private static readonly string[] CallAreaArray =
		{
			CallAreas.Sdk,
			CallAreas.SdkMethod,
			CallAreas.SdkTarget,
			CallAreas.SdkEnvironment,
		};

		#endregion

		#region Methods

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		[SecuritySafeCritical]
		public static void InitializeSdk()
		{
			// This is null when the section is absent, fails to load or has the wrong type, and
			// SDK tracing is then left unchanged.
			SdkTraceSection sdkTraceSection =
				GetConfigurationSection<SdkTraceSection>("BriviNex.EasyOpc.UA.Toolkit.SdkTrace");
			if (sdkTraceSection != null)
			{
				// DeleteOnLoad is numeric, and any nonzero value counts as true.
				Utils.SetTraceLog(sdkTraceSection.OutputFilePath, sdkTraceSection.DeleteOnLoad != 0);
				// The cast goes through int, so the section's numeric values must match the SDK's
				// Utils.TraceOutput values.
				Utils.SetTraceOutput((Utils.TraceOutput)(int)sdkTraceSection.TraceOutput);
				Utils.SetTraceMask(sdkTraceSection.TraceMasks);
			}
		}

		internal static void InternalError([NotNull] string message)
		{
			// Interlocked gives each concurrent caller a distinct count, so exactly one caller
			// ever sees 1.
			int errorCount = Interlocked.Increment(ref _internalErrorCount);
			UAEngineEventSource.Log.EngineInternalError(message);
			const int maxCount = 1;
			// The event source has already logged this error. For example, the first call gets
			// count 1 and writes to the event log, while the second call gets count 2 and returns
			// here.
			if (errorCount > maxCount) return; // keep silent if we got more than one internal error
			string eventLogMessage = String.Format(CultureInfo.CurrentCulture,
				Resource1.UAEngineBase_InternalError_EventLogMessageFormat, message);
			try
			{
				// Writing can fail when the event source is not registered or access is denied;
				// those exception types are caught and traced so that reporting an error never
				// throws itself.
				EventLog.WriteEntry("BriviNex-UAEngine", eventLogMessage, EventLogEntryType.Error);
			}
			catch (InvalidOperationException ex)
			{
				Trace.TraceError("Exception \"{0}\" writing an internal error to the event log: {1}", ex, message);
			}
			catch (Win32Exception ex)
			{
				Trace.TraceError("Exception \"{0}\" writing an internal error to the event log: {1}", ex, message);
			}
			catch (SecurityException ex)
			{
				Trace.TraceError("Exception \"{0}\" writing an internal error to the event log: {1}", ex, message);
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		internal static void PerformGuardedOperation([NotNull] string name, [NotNull] Action action)
		{
			try
			{
				// Any exception is reported through InternalError and swallowed, so the caller
				// gets no signal that the action failed.
				action();
			}
			catch (Exception exception)
			{
				// We want to catch all exceptions here
				string message = FormatErrorMessage(
					Resource1.UAEngineBase_ExceptionInGuardedOperation, exception, name);
				InternalError(message);
			}
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[DoNotIgnoreValue]
		[CanBeNull]
		internal static Exception PerformSdkAction(UASdkCallType callType,
			[NotNull] Func<IDisposable> usingFunction, [NotNull] string name, [NotNull] Action sdkAction)
		{
			try
			{
				// usingFunction runs inside the try, so a failure while creating the diagnostic
				// scope is caught too. The scope is disposed before the catch block runs.
				using (usingFunction())
				{
					sdkAction();
				}
			}
			catch (Exception exception)
			{
				// We want to catch all exceptions here
				string transformedErrorMessage = FormatErrorMessage(
					Resource1.UAEngineBase_ExceptionInSdkAction, exception, name);
				Exception transformedException;
				// Exceptions the host can understand are returned with a trace warning. All others
				// are reported as internal errors, and the method then returns null just as it
				// does on success.
				if (UAServiceException.TransformSdkExceptionToHost(exception, callType, out transformedException))
				{
					Trace.TraceWarning("* Transformed from: {0}", transformedErrorMessage);
					return transformedException;
				}
				InternalError(transformedErrorMessage);
			}
			// Null therefore means either success or a failure that could not be transformed and
			// was already reported.
			return null;
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[DoNotIgnoreValue]
		[CanBeNull]
		internal static Exception PerformSdkAction(UASdkCallType callType,
			[NotNull] string name, [NotNull] Action sdkAction)
		{
			// The scope is built lazily in a lambda, so it is created inside the try block of the
			// overload that gets called.
			return PerformSdkAction(callType, () => Call.Diagnostics(GetCallArea(callType), name), name, sdkAction);
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
		[CanBeNull]
		[DoNotIgnoreValue]
		internal static Exception PerformSdkAction(UASdkCallType callType,
			[NotNull] string name, [NotNull] string details, [NotNull] Action sdkAction)
		{
			// This is the same as the name-only overload, with details added to the diagnostic
			// scope.
			return PerformSdkAction(callType, () => Call.Diagnostics(GetCallArea(callType), name, details),
				name, sdkAction);
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
		[DoNotIgnoreValue]
		[CanBeNull]
		internal static Exception PerformSdkAction(UASdkCallType callType,
			[NotNull] string name, [NotNull] Action<Call> prolog, [NotNull] Action<Call> epilog,
			[NotNull] Action sdkAction)
		{
			// The prolog and epilog are handed to Call.Diagnostics to run around the SDK action.
			return PerformSdkAction(callType, () => Call.Diagnostics(GetCallArea(callType), name, prolog, epilog),
				name, sdkAction);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		internal static void SdkCallbackEnvelope([NotNull] Func<IDisposable> usingFunction,
			[NotNull] string name, [NotNull] Action callback)
		{
			// Exceptions from a callback never propagate back into the SDK; they are reported as
			// internal errors.
			try
			{
				using (usingFunction())
				{
					callback();
				}
			}
			catch (Exception exception)
			{
				// We want to catch all exceptions here
				string message = FormatErrorMessage(
					Resource1.UAEngineBase_ExceptionInSdkCallback, exception, name);
				InternalError(message);
			}
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		internal static void SdkCallbackEnvelope([NotNull] string name, [NotNull] Action callback)
		{
			// The prolog marks the call as a callback, and the epilog does nothing.
			SdkCallbackEnvelope(() => Call.Diagnostics(CallAreas.SdkCallback, name, call => call.IsCallback = true,	call => {}),
				name, callback);
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
		internal static void SdkCallbackEnvelope([NotNull] string name, [NotNull] string details, [NotNull] Action callback)
		{
			// The prolog sets both the details and the callback flag.
			SdkCallbackEnvelope(() => Call.Diagnostics(CallAreas.SdkCallback, name,
				call => { call.Details = details; call.IsCallback = true; }, call => {}),
				name, callback);
		}

		#endregion

		#region Private Static Methods

		/// <summary>
		/// The format receives, in order, the name, the exception type, the exception source (or
		/// "??" when it has none) and the exception's descending lines.
		/// </summary>
		[NotNull]
		private static string FormatErrorMessage([NotNull][LocalizationRequired] string format,
			[NotNull] Exception exception, [NotNull] string name)
		{
			// To maintain precise compatibility with version 4.x and older, do not use Call.Details here.
			return string.Format(CultureInfo.CurrentCulture, format, name,
				exception.GetType(), exception.Source ?? "??", exception.GetDescendLines());
		}

		[NotNull]
		private static string GetCallArea(UASdkCallType callType)
		{
			// The enum value is used as an array index, so UASdkCallType members must be 0 to 3 in
			// the same order as CallAreaArray. Any other value throws IndexOutOfRangeException.
			string callArea = CallAreaArray[(int)callType];
			Debug.Assert(callArea != null);
			return callArea;
		}

		[CanBeNull]
		private static T GetConfigurationSection<T>([NotNull] string sectionName)
			where T : class
		{
			#region Contract

			// none

			#endregion

			object section = null;
			try
			{
				// The epilog lambda captures the section variable, so it reports the value after
				// GetSection has assigned it.
				using (Call.Diagnostics(CallAreas.Configuration, "ConfigurationManager.GetSection",
					diagnostics => { diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
						"sectionName = \"{0}\"", sectionName); },
					diagnostics => { diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
						"@ = {0}", section); }))
				{
					section = ConfigurationManager.GetSection(sectionName);
				}
			}
			catch (ConfigurationErrorsException ex)
			{
				// Configuration errors are logged and then treated as if the section were absent.
				UAEngineEventSource.Log.ConfigurationSectionErrors(sectionName, ex.Message);
				return null;
			}

			if (section == null) return null; // section is not used, or empty
			// The as cast yields null rather than throwing when the section is of another type.
			var result = section as T;
			if (result == null)
			{
				UAEngineEventSource.Log.ConfigurationCastFailure(sectionName, typeof(T).FullName ?? "");
				// The trace text names InitializeSdk even though this helper is generic.
				Trace.TraceWarning("method: UAEngineBase.InitializeSdk, place: SdkTraceSection.CastFailure");
				return null; // invalid section type
			}
			return result;
		}

		#endregion
	}
}
