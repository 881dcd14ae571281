#region Using directives

using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Security;
using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;

#endregion

namespace BriviNex.EasyOpc.NetApi.DataAccess
{

/// <summary>
/// OPC classic stack (2.x and .NET) - representation of a "link" for the <see cref="NetApiOpcDaServer"/>.
/// </summary>
[SecuritySafeCritical]
internal class NetApiOpcDaServerLink : IDisposable
{
   #region Creation and Destruction

   /// <summary>
   /// Creates an instance of the <see cref="NetApiOpcDaServerLink"/> class.
   /// </summary>
   public NetApiOpcDaServerLink(
      [NotNull] NetApiOpcDaServer netApiOpcDaServer, [NotNull] NetApiEasyDAClient netApiEasyDaClient,
      [CanBeNull] Action<object, NetApiOpcDaServerStatusEventArgs> serverStatusChanged)
   {
      ContractUtils.RequiresNotNull(netApiOpcDaServer, "netApiOpcDaServer");
      ContractUtils.RequiresNotNull(netApiEasyDaClient, "netApiEasyDaClient");
   }

   #endregion

   #region Public Properties

   /// <summary>
   /// Gets the OPC server to which this link refers.
   /// </summary>
    [NotNull]
    public NetApiOpcDaServer Server
	{
		get
		{
			ContractUtils.EnsuresNotNullResult<NetApiOpcDaServer>();
            return null;
		}
	}

   #endregion

   #region Public Methods

   /// <summary>
   /// Tries to convert the specified locale to a beast fit "industry standard" locale, e.g. "en-US" or "de-DE" (in
   /// the general string format).
   /// </summary>
   /// <param name="locale"></param>
   /// <param name="exception"></param>
   /// <returns>The best fit industry locale, or <c>null</c> if unable to determine.</returns>
   [CanBeNull]
   public string ToLocale(long locale, [CanBeNull] out Exception exception)
   {
	  return _netApiOpcDaServer.ToLocale(locale, out exception);
   }

   /// <summary>
   /// Gets locale ID associated with the specified locale string.
   /// </summary>
   /// <param name="input">
   /// The <see cref="String"/> object. Valid formats are: industry standard language names as code[-subcode], 
   /// where code is a lowercase, two-letter ISO 639-1 language code and subcode is an uppercase, two-letter 
   /// ISO 3166 country/region code; or three-letter Windows language code (for example, "ENU" for English).
   /// </param>
   /// <returns>The locale ID (LCID) for the specified locale name.</returns>
   public int GetLocale([CanBeNull] string input)
   {
	  return NetApiOpcDaServer.GetLocale(input);
   }
   
   public void Connect([CanBeNull] out Exception exception)
   {
	  _netApiOpcDaServer.Connect(out exception); 
   }
   #endregion

   #region Object Methods

   /// <summary>
   /// The default object method.
   /// </summary>
   public override bool Equals([CanBeNull] object obj)
   {
       // Equality is by reference; two links to the same server stay distinct entries in the
       // server's link list.
       return object.ReferenceEquals(this, obj);
   }

   /// <summary>
   /// Creates a suitable hash code.
   /// </summary>
   public override int GetHashCode()
   {
	  // The hash comes from a GUID created per instance, so it stays fixed for the link's lifetime
	  // and agrees with reference equality.
	  return _hash.GetHashCode();
   }

   #endregion

   #region IDisposable Members

      /// <summary>
      /// Disposes the <see cref="NetApiOpcDaServerLink"/> object.
      /// </summary>
      /// <remarks>
      /// Notifies the server object about the fact that the link is being disposed.
      /// </remarks>
      public void Dispose()
      {
         // Disposing a link tells the server to drop it, passing the client's server-detach hold
         // period, the time the server is kept after the link goes.
         _netApiOpcDaServer.ServerLinkDisposed(this, _netApiEasyDaClient.InstanceParameters.HoldPeriods.ServerDetach);
      }

   #endregion

   #region Friend Methods

   /// <summary>
   /// 
   /// </summary>
   /// <param name="sender"></param>
   /// <param name="e"></param>
   internal void OnServerStatusChanged([NotNull] object sender, [NotNull] NetApiOpcDaServerStatusEventArgs e)
   {
	   ContractUtils.RequiresNotNull(sender, "sender");
	   ContractUtils.RequiresNotNull(e, "e");
   }

   #endregion

   #region Object Invariant

   [ContractInvariantMethod]
   [UsedImplicitly]
   private void ObjectInvariant()
   {
	  // A link always refers to exactly one server and one client for its whole lifetime.
	  Contract.Invariant(this.Server != null);
	  Contract.Invariant(_netApiOpcDaServer != null);
	  Contract.Invariant(_netApiEasyDaClient != null);
   }

   #endregion

   #region Instance Fields

   /// <summary>
   /// Represents the owning server.
   /// </summary>
   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
   [NotNull]
   private readonly NetApiOpcDaServer _netApiOpcDaServer;

   [NotNull]
   private readonly NetApiEasyDAClient _netApiEasyDaClient;

   [CanBeNull]
   private readonly Action<object, NetApiOpcDaServerStatusEventArgs> _serverStatusChanged;

   private readonly Guid _hash = Guid.NewGuid();

   #endregion
}

}
