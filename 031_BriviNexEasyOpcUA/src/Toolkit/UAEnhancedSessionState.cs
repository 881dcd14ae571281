using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>Contains enhanced state of a UA session.</summary>
	[ComVisible(false)]
	[InheritTesters(false)]
	[CLSCompliant(false)]
	public class UAEnhancedSessionState : UAClientSessionState
	{
		#region Constructor

		/// <summary>Constructor.</summary>
		/// <param name="enhancedSession">Enhanced session to which this state belongs to.</param>
		public UAEnhancedSessionState([NotNull] UAEnhancedSessionBase enhancedSession)
			: base(enhancedSession)
		{
			#region Contract

			if (enhancedSession == null) throw new ArgumentNullException("enhancedSession");

			#endregion
		}

		#endregion

		#region Protected Properties

		/// <summary>Enhanced session to which this state belongs to.</summary>
		[NotNull]
		protected UAEnhancedSessionBase EnhancedSession
		{
			get {
				// The state is created with its session, so the cast holds for states made by
				// CreateClientSessionState.
				Debug.Assert(ClientSession != null);
				// ReSharper disable once AssignNullToNotNullAttribute
				return (UAEnhancedSessionBase)ClientSession;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>Determines retrial delay for unsuccessful connection to server.</summary>
		/// <param name="exception">Exception which caused the retrial.</param>
		/// <returns>Retrial delay in milliseconds.</returns>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		protected override int DetermineRetrialDelay(Exception exception)
		{
			// Only a ServerShutdown client-engine error gets its own delay; every other exception
			// falls through to the base rule.
			if (exception == null) throw new ArgumentNullException("exception");

			var clientEngineException = exception as UAClientEngineException;
			if (clientEngineException != null)
			{
				switch (clientEngineException.ErrorCode)
				{
					case UAClientEngineErrorCode.ServerShutdown:
						return EnhancedSession.EnhancedSessionParameters.ServerShutdownRetrialDelay;
				}
			}
			return base.DetermineRetrialDelay(exception);
		}

		#endregion
	}
}
