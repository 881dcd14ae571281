using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc
{
	/// <summary>
	/// Defines the component identification numbers for the OPC components.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Catids")]
	[ComVisible(false)]
	public static class Catids
	{
		/// <summary>
		/// CATID – OPC Data Access Server 1.0
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		public static readonly Guid OPCDAServer10 = new Guid("63D5F430-CFE4-11d1-B2C8-0060083BA1FB");

		/// <summary>
		/// CATID – OPC Data Access Server 2.0
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		public static readonly Guid OPCDAServer20 = new Guid("63D5F432-CFE4-11d1-B2C8-0060083BA1FB");

		/// <summary>
		/// CATID – OPC Data Access Server 3.0.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		public static readonly Guid OPCDAServer30 = new Guid("CC603642-66D7-48f1-B69A-B625E73652D7");

		/// <summary>
		/// CATID – OPC Alarms &amp;
		/// Events Server.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
		public static readonly Guid OPCAEServer10 = new Guid("58E13251-AC87-11d1-84D5-00608CB8A7E9");
	}
}
