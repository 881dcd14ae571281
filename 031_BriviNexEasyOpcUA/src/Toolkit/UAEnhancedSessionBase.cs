using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	///   Provides base class for enhanced client session (UA session associated with one server, providing enhanced features above the of the
	///   UA library).
	/// </summary>
	[ComVisible(false)]
	[SecuritySafeCritical]
	[CLSCompliant(false)]
	public class UAEnhancedSessionBase : UAClientSession
	{
		/// <summary>Base constructor.</summary>
		/// <param name="endpointDescriptor">
		///   Server endpoint type specified in an <see cref="UAEndpointDescriptor">UAEndpointDescriptor</see>
		///   structure.
		/// </param>
		public UAEnhancedSessionBase([NotNull] UAEndpointDescriptor endpointDescriptor)
			: base(endpointDescriptor)
		{
			#region Contract

			// Runs only after the base constructor, which has already received the argument.
			if (endpointDescriptor == null) throw new ArgumentNullException("endpointDescriptor");

			#endregion
		}

		#region Private Static Methods

		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[CanBeNull]
		internal static Exception ObtainInt32Value([CanBeNull] Exception exception,
			[CanBeNull] UAAttributeData attributeData,	out int int32Value)
		{
			// ReSharper disable once RedundantAssignment
			int32Value = 0;

			object value;
			// Errors take precedence: an incoming exception, a bad status and a null value are
			// each returned before any type check.
			exception = ObtainNonNullValue(exception, attributeData, out value);
			if (exception != null) return exception;

			// Only a boxed Int32 passes; other integer types such as UInt32 or Int64 are rejected,
			// not converted.
			if (!(value is Int32))
			{
				// the value is not of the expected type
				return UAClientEngineException.Create(UAClientEngineErrorCode.AttributeValueCastFailure, null,
					value.GetType());
			}
			int32Value = (int)value;
			return null; // success
		}

		[CanBeNull]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		internal static Exception ObtainNonNullValue([CanBeNull] Exception exception,
			[CanBeNull] UAAttributeData attributeData, [CanBeNull] out object value)
		{
			value = null;

			if (exception != null) return exception;

			// attributeData is dereferenced unchecked, so callers must pass non-null data whenever
			// exception is null.
			if (!attributeData.HasGoodStatus)
			{
				// the value is not available (for instance due to ServerNotConnected)
				return UAClientEngineException.Create(UAClientEngineErrorCode.AttributeValueUnavailable, null,
					attributeData.StatusCode);
			}

			value = attributeData.Value;
			if (value == null)
			{
				// value is missing (eg by an UAVariant.Empty)
				return UAClientEngineException.Create(UAClientEngineErrorCode.AttributeValueMissing);
			}
			return null; // success
		}

		[CanBeNull]
		internal static Exception ObtainServerState([CanBeNull] Exception exception,
			[CanBeNull] UAAttributeData attributeData, out UAServerState serverState)
		{
			#region Contract

			// none

			#endregion

			serverState = UAServerState.None;

			int int32Value;
			exception = ObtainInt32Value(exception, attributeData, out int32Value);
			if (exception != null) return exception;

			// Any Int32 is cast, including values with no named UAServerState member.
			serverState = (UAServerState) int32Value;
			return null; // success
		}

		#endregion

		#region Public Properties

		/// <summary>Enhanced client session parameters.</summary>
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		public UAEnhancedSessionParameters EnhancedSessionParameters
		{
			get {
				#region Contract

				// none

				#endregion

				var result = (UAEnhancedSessionParameters)ClientSessionParameters;
				// Holds because CreateClientSessionParameters is expected to produce the enhanced
				// parameter type; a cast failure throws InvalidCastException instead.
				Debug.Assert(result != null);
				return result;
			}

			set {
				#region Contract

				if (value == null) throw new ArgumentNullException("value");

				#endregion

				ClientSessionParameters = value;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>Creates the client session state instance.</summary>
		/// <returns>A <see cref="UAClientSessionState" />-derived instance.</returns>
		protected override UAClientSessionState CreateClientSessionState()
		{
			#region Contract

			// none

			#endregion

			return new UAEnhancedSessionState(this);
		}

		#endregion
	}
}
