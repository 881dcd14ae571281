using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// A simulated implementation of <see cref="INetworkManagementClient"/>.
    /// This client is primarily used in various test and demo scenarios.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    ComVisible(false)]
    public partial class SimulatedNetworkManagementClient : INetworkManagementClient
    {
        #region Construction

        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public static SimulatedNetworkManagementClient Empty
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<SimulatedNetworkManagementClient>();
                // Each access returns a new instance, so changes made by one caller are not seen
                // by another.
                return new SimulatedNetworkManagementClient();
            }
        }

        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public static SimulatedNetworkManagementClient Sample
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<SimulatedNetworkManagementClient>();
                // Each access builds a new client; callers may modify it freely.
                var client = new SimulatedNetworkManagementClient();

                {
                    var serverInfo = new ServerInfo();
                    // A domain with an empty name is included on purpose alongside a valid one.
                    serverInfo.Name = string.Empty;
                    serverInfo.Comment = "INVALID (unknown)";
                    client.Domains.Add(serverInfo);
                }
                {
                    var serverInfo = new ServerInfo();
                    serverInfo.Name = "DOMAIN1";
                    serverInfo.Comment = "Domain #1";
                    serverInfo.VersionMajor = 6;
                    serverInfo.VersionMinor = 0;
                    client.Domains.Add(serverInfo);
                }

                // Domain 1
                {
                    var serverInfoCollection = new Collection<ServerInfo>();
                    {
                        var serverInfo = new ServerInfo();
                        serverInfo.Name = "SERVER1.DOMAIN1";
                        serverInfo.Comment = "SERVER1.DOMAIN1";
                        serverInfo.VersionMajor = 1;
                        serverInfo.VersionMinor = 0;
                        serverInfoCollection.Add(serverInfo);
                    }
                    {
                        var serverInfo = new ServerInfo();
                        serverInfo.Name = "SERVER2.DOMAIN1";
                        serverInfo.Comment = "SERVER2.DOMAIN1";
                        serverInfo.VersionMajor = 2;
                        serverInfo.VersionMinor = 1;
                        serverInfoCollection.Add(serverInfo);
                    }
                    // Dictionary.Add throws on a duplicate key, so each domain name can be added
                    // only once.
                    client.ServersDictionary.Add("DOMAIN1", serverInfoCollection);
                }

                // PrimaryDomainName is DOMAIN2, which has servers in ServersDictionary but no
                // entry in Domains, so domain enumeration alone never reaches it.
                client.PrimaryDomainName = "DOMAIN2";
                {
                    var serverInfoCollection = new Collection<ServerInfo>();
                    {
                        var serverInfo = new ServerInfo();
                        serverInfo.Name = "SERVER1.DOMAIN2";
                        serverInfo.Comment = "SERVER1.DOMAIN2";
                        serverInfo.VersionMajor = 1;
                        serverInfo.VersionMinor = 0;
                        serverInfoCollection.Add(serverInfo);
                    }
                    {
                        var serverInfo = new ServerInfo();
                        serverInfo.Name = "SERVER2.DOMAIN2";
                        serverInfo.Comment = "SERVER2.DOMAIN2";
                        serverInfo.VersionMajor = 2;
                        serverInfo.VersionMinor = 1;
                        serverInfoCollection.Add(serverInfo);
                    }
                    client.ServersDictionary.Add("DOMAIN2", serverInfoCollection);
                }
                return client;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SimulatedNetworkManagementClient()
        {
            // ReSharper disable once DoNotCallOverridableMethodsInConstructor
            Domains = new Collection<ServerInfo>();
            // Starts as an empty string rather than null, to satisfy the invariant that
            // PrimaryDomainName is never null.
            PrimaryDomainName = "";
            ServersDictionary = new Dictionary<string, Collection<ServerInfo>>();
        }

        #endregion

        #region Public Properties

        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public Collection<ServerInfo> Domains { get; private set; }

        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string PrimaryDomainName { get; set; }

        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull, SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public Dictionary<string, Collection<ServerInfo>> ServersDictionary { get; private set; }

        #endregion

        #region Construction Helpers

        /// <summary>
        /// Builds four fixed test servers; only the first has version numbers set, the rest keep
        /// the default 0.
        /// </summary>
        [NotNull]
        private static Collection<ServerInfo> CreateSimulatedServers()
        {
            ContractUtils.EnsuresNotNullResult<Collection<ServerInfo>>();

            // ReSharper disable UseObjectOrCollectionInitializer
            var collection = new Collection<ServerInfo>();
            {
                var item = new ServerInfo();
                item.Name = "Test.Server.Name1";
                item.Comment = "Test server name 1";
                item.VersionMajor = 1;
                item.VersionMinor = 0;
                collection.Add(item);
            }
            {
                var item = new ServerInfo();
                item.Name = "Test.Server.Name2";
                item.Comment = "Test server name 2";
                collection.Add(item);
            }
            {
                var item = new ServerInfo();
                item.Name = "Test.Server.Name3";
                item.Comment = "Test server name 3";
                collection.Add(item);
            }
            {
                var item = new ServerInfo();
                item.Name = "Test.Server.Name4";
                item.Comment = "Test server name 4";
                collection.Add(item);
            }
            // ReSharper restore UseObjectOrCollectionInitializer
            return collection;
        }

        #endregion

        /// <summary>
        /// Every public property holds a non-null value after construction.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(Domains != null);
            Contract.Invariant(PrimaryDomainName != null);
            Contract.Invariant(ServersDictionary != null);
        }
    }
}
