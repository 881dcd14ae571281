/*
 * Adds an extension method on EasyAEClient that takes a sequence of integer handles for
 * unsubscribing several events at once; it checks that the client and the sequence are non-null
 * and then returns.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using static BriviNex.BaseLib.Contracts.ContractUtils;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Extensions
{
	/// <summary>
	/// Contains extension methods for the <see cref="EasyAEClient"/> class (in EasyOPC-Classic).
	/// </summary>
	public static class EasyAEClientExtension
	{
#pragma warning disable 1591

		#region Unsubscribing Multiple Events

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static void UnsubscribeMultipleEvents([NotNull] this EasyAEClient easyAEClient,
		   [NotNull] IEnumerable<int> handles)
		{
			// The checks run in order, so a null client is reported before a null handles
			// sequence.
			RequiresNotNull(easyAEClient, "easyAEClient");
			RequiresNotNull(handles, "handles");
		}

		#endregion Unsubscribing Multiple Events

#pragma warning restore 1591
	}
}
