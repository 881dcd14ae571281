#pragma warning disable 1591
namespace BriviNex.EasyOpc.UA
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;
	using JetBrains.Annotations;
	using BriviNex.BaseLib.ComponentModel;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.Engine;
	using BriviNex.BaseLib;

	#endregion

	/// <summary>
	/// A provider of <see cref="EasyUAClient"/> objects according to the specification
	/// of the <see cref="EasyUAClientSelector"/> object.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public sealed class EasyUAClientProvider : ObjectProvider<EasyUAClient, EasyUAClientSelector>
	{
		/// <internalonly/>
		[CanBeNull]
		private static EasyUAClientProvider _instance;

		/// <summary>
		/// The constructor is private, so the only instance is the one exposed through Instance.
		/// </summary>
		private EasyUAClientProvider()
		{
		}

		#region Public static properties

		/// <summary>
		/// Gets a global instance of <see cref="EasyUAClientProvider"/>.
		/// </summary>
		/// <returns>
		/// The instance of the provider.
		/// </returns>
		/// <remarks>
		/// Performs lazy instantiation, to prevent CA1810.
		/// </remarks>
		[NotNull]
		public static EasyUAClientProvider Instance
		{
			get
			{
				// Instance never returns null; callers may dereference it directly.
				ContractUtils.EnsuresNotNullResult<EasyUAClientProvider>();
				// Created at first use; the lock keeps two threads from creating two providers.
				lock (Synchronize)
				{
					if (_instance == null)
						_instance = new EasyUAClientProvider();
					return _instance;
				}
			}
		}
		#endregion

		#region Private static methods

		/// <summary>
		/// Synchronize must never be null, because it is the lock object for the shared static
		/// state.
		/// </summary>
		[ContractInvariantMethod, UsedImplicitly]
		private static void ClassInvariant()
		{
			Contract.Invariant(Synchronize != null);
		}

		#endregion
		
		#region Protected methods

		/// <inheritdoc/>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected override EasyUAClient CreateObject(EasyUAClientSelector clientSelector)
		{
			// The variable is declared outside the try block so the catch block can dispose a
			// client whose property setters threw after it was constructed.
			EasyUAClient result = null;
			try
			{
				result = new EasyUAClient
				{
					InstanceParameters = clientSelector.InstanceParameters,
					Isolated = clientSelector.Isolated,
					IsolatedParameters = clientSelector.IsolatedParameters,
				};
				// On success the caller takes ownership of the returned client and is responsible
				// for disposing it.
				return result;
			}
			catch (Exception)
			{
				// Result is null when the constructor itself threw, because the assignment never
				// happened; in that case there is nothing to dispose.
				if (result != null)
				{
					((IComponent)result).Dispose();
				}
				// A bare throw rethrows and keeps the original stack trace.
				throw;
			}
		}

		#endregion

		#region Private fields

		/// <summary>
		/// A readonly object that is initialized once keeps the lock reference stable for every
		/// caller.
		/// </summary>
		[NotNull]
		private static readonly object Synchronize = new object();

		#endregion
	}
}
