using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Class to provide OPC-UA token <see cref="IUAModelProvider"/> for initializing an OPC-UA model.
    /// </summary>
    [BriviNex.BaseLib.Annotations.Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UAServerModelProvider : IUAModelProvider
    {
        /// <summary>
        /// A non-null default value for the <see cref="Client"/> property.
        /// </summary>
        /// <returns>
        /// A non-null default value for the <see cref="Client"/> property.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private static EasyUAClient DefaultClient
        {
            // Builds a new client on every call. The CA2000 suppression reflects that this new
            // instance passes to the caller, which then owns it.
            get
            {
                ContractUtils.EnsuresNotNullResult<EasyUAClient>();
                return new EasyUAClient();
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UAServerModelProvider()
        {
            // Each provider gets its own client, and the client cannot be replaced afterwards
            // because its setter is private.
            Client = DefaultClient;
        }

        /// <summary>
        /// Client object used to access the OPC-UA servers.
        /// </summary>
        [NotNull]
        [Description("The client object used to access the OPC-UA servers.")]
        public EasyUAClient Client { get; private set; }

        /// <summary>
        /// Determines if property <see cref="Client"/> should be serialized,
        /// which occurs if the value is different from the one obtained by call to
        /// <see cref="DefaultClient"/>
        /// </summary>
        /// <returns><c>true</c> if property <see cref="Client"/> should be serialized; otherwise, <c>false</c>.</returns>
        /// <seealso cref="Client"/>
        /// <seealso cref="DefaultClient"/>
        protected bool ShouldSerializeClient()
        {
            // A fresh client is created just for this comparison and is never disposed. Unless
            // EasyUAClient has value equality, the result is always true.
            return !Equals(Client, DefaultClient);
        }

        /// <summary>
        /// Object invariant method required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Holds because the constructor always assigns a client and the only setter is
            // private.
            Contract.Invariant(Client != null);
        }
    }
}
