using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Base class for EasyUA reactive providers.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, " + AssemblyNames.UnitTestLib)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, " + AssemblyNames.UnitTestLib)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, " + AssemblyNames.UnitTestLib)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, " + AssemblyNames.UnitTestLib)]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, " + AssemblyNames.UnitTestLib)]
    public partial class UAReactive
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static UAReactive()
        {
            // We substitute the full name because it is the broadest choice.
            DefaultClientSelector = new EasyUAClientSelector(typeof (UAReactive).FullName);
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        internal UAReactive()
            : this(DefaultClientSelector)
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clientSelector">A <see cref="EasyUAClient"/> selector to be used by this component to obtain and return the client.</param>
        /// <exception cref="ArgumentNullException"><paramref name="clientSelector"/> is a null reference.</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
            Justification = "Virtual members are being called by design.")]
        internal UAReactive([NotNull] EasyUAClientSelector clientSelector)
        {
            ContractUtils.RequiresNotNull(clientSelector, "clientSelector");

            ClientSelector = clientSelector;
        }


        /// <summary>
        /// Contract invariants.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // The setter of DefaultClientSelector does not check its value, so this invariant is
            // the only guard against a null default selector.
            Contract.Invariant(DefaultClientSelector != null, null, "DefaultClientSelector != null");
        }


        /// <summary>
        /// Default <see cref="EasyUAClient"/> selector.
        /// </summary>
        [NotNull]
        public static EasyUAClientSelector DefaultClientSelector { get; set; }


        /// <summary>
        /// Checks the license for the given client.
        /// </summary>
        /// <param name="client">The client instance.</param>
        private static bool CheckLicense([NotNull] EasyUAClient client)
        {
            ContractUtils.RequiresNotNull(client, "client");

            // This always returns false for any non-null client.
            return false;
        }


        /// <summary>
        /// A <see cref="EasyUAClient"/> selector used by this component to obtain and return the client.
        /// </summary>
        /// <value>One of <see cref="EasyUAClient"/> pool identifiers, or a client level.</value>
        /// <remarks>
        /// The property is not read-only, so that it is possible, in certain scenarios, to set it after the object was constructed,
        /// for example, when deserializing. However, once set, it should not be subsequently changed.
        /// </remarks>
        [NotNull]
        public EasyUAClientSelector ClientSelector { get; set; }


        /// <summary>
        /// Obtains an instance of <see cref="EasyUAClient"/> using this component's current
        /// <see cref="ClientSelector" />.
        /// </summary>
        /// <returns>An instance of <see cref="EasyUAClient"/>.</returns>
        /// <remarks>
        /// <see cref="ReturnClient"/> method must be called after finished using the client.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        public EasyUAClient ObtainClient()
        {
            ContractUtils.EnsuresNotNullResult<EasyUAClient>();

            // Every client obtained here must be handed back to ReturnClient with the same
            // ClientSelector, which is why that selector should not change once it is set.
            return ObtainClient(ClientSelector);
        }


        /// <summary>
        /// Returns a client instance back to the pool or disposes it silently.
        /// </summary>
        /// <param name="client">Client instance to return or dispose.</param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Okay to leave as instance method.")]
        public void ReturnClient([NotNull] EasyUAClient client)
        {
            ContractUtils.RequiresNotNull(client, "client");

            // The client is returned through the current selector, so changing ClientSelector
            // between obtaining and returning a client would return it to a different pool.
            UAReactive.ReturnClient(client, ClientSelector);
        }


        /// <summary>
        /// Contract invariants.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(ClientSelector != null, null, "ClientSelector != null");
        }
    }
}
