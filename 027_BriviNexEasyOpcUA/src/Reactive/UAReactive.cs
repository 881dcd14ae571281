using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Supports reactive operations using OPC UA.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class brings
    /// <see href="http://msdn.microsoft.com/en-us/data/gg577609">
    /// Reactive Extensions for .NET (Rx)
    /// </see>
    /// interface to the world of OPC Unified Architecture (UA) communication.
    /// It provides
    /// observable and observer objects representing various OPC UA communication operations.
    /// </para>
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAReactive
    {
        /// <summary>
        /// Runs once before first use of the type, so DefaultClientSelector is set before any
        /// instance constructor or Create call reads it.
        /// </summary>
        static UAReactive()
        {
            // The class full name keys the selector; the null-coalescing guard is needed because
            // FullName is nullable, though it is never null for this non-generic type.
            DefaultClientSelector = new EasyUAClientSelector(typeof(UAReactive).FullName ?? "");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAReactive"/> class.
        /// </summary>
        internal UAReactive()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAReactive"/> class with the specified client selector.
        /// </summary>
        /// <param name="clientSelector">The selector of the client object.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="clientSelector"/> is <b>null</b> (<b>Nothing</b> in Visual Basic).</exception>
        // ## NOTE: OK to call virtual members, this class is not intended for application-level use but serves
        // ## as an aggregator class for lots of nested classes.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UAReactive([NotNull] EasyUAClientSelector clientSelector)
        {
            // Rejects a null selector here, since ObtainClient passes ClientSelector straight to
            // the client constructor and the invariant requires it non-null.
            ContractUtils.RequiresNotNull(clientSelector, nameof(clientSelector));
            // Assigned through the settable property rather than a field, which is why the
            // override warning is suppressed above.
            ClientSelector = clientSelector;
        }

        #region Static Members

        /// <summary>
        /// Gets or sets the default client selector.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public static EasyUAClientSelector DefaultClientSelector { get; set; }

        /// <summary>
        /// Static invariant: DefaultClientSelector must stay non-null, because the parameterless
        /// constructor, ResetClientSelector and both Create methods copy it.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private static void ClassInvariant()
        {
            // Setting DefaultClientSelector to null breaks every later default-constructed
            // instance.
            Contract.Invariant(DefaultClientSelector != null);
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Gets or sets the selector of the client object that is used for OPC Unified Architecture operations.
        /// </summary>
        [Description("The selector of the client object that is used for OPC Unified Architecture operations.")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public EasyUAClientSelector ClientSelector { get; set; }

        #endregion


        #region Public Methods

        /// <summary>
        /// Obtains an instance of the client object that is used for OPC Unified Architecture operations.
        /// </summary>
        /// <returns>
        /// An instance of the client, obtained via the <see cref="ClientSelector"/> property.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public EasyUAClient ObtainClient()
        {
            // Each call builds a new client from the selector; the caller owns it and must pass it
            // back to ReturnClient when finished.
            ContractUtils.EnsuresNotNullResult<EasyUAClient>();
            // No instance is cached here, so two calls yield two distinct client objects.
            return new EasyUAClient(ClientSelector);
        }

        /// <summary>
        /// Returns the client object to the flyweight pool.
        /// Call this after you have finished using the client object.
        /// </summary>
        /// <param name="client">The client object obtained via the <see cref="ObtainClient"/> method.</param>
        // ReSharper disable once UnusedParameter.Global
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyUAClient client)
        {
            // Only the argument is checked; the caller is still responsible for disposing the
            // client, as the failure path in Subscribe does.
            ContractUtils.RequiresNotNull(client, nameof(client));
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Resets the <see cref="ClientSelector"/> property to its default value.
        /// </summary>
        protected void ResetClientSelector()
        {
            // Shares the same selector reference as the static default, so
            // ShouldSerializeClientSelector then reports false.
            ClientSelector = DefaultClientSelector;
        }

        /// <summary>
        /// Returns a value indicating whether the <see cref="ClientSelector"/> property needs to be serialized.
        /// </summary>
        /// <returns>
        /// 	<b>true</b> if the <see cref="ClientSelector"/> property needs to be serialized; otherwise, <b>false</b> (<b>False</b> in Visual Basic).
        /// </returns>
        protected bool ShouldSerializeClientSelector()
        {
            // Reference comparison: an equivalent but separately created selector still counts as
            // changed and is serialized.
            return ClientSelector != DefaultClientSelector;
        }

        #endregion


        #region Contract Invariant

        /// <summary>
        /// Every instance must keep a non-null ClientSelector, matching the check in the
        /// constructor.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Assigning null to ClientSelector later would make ObtainClient build a client from
            // null.
            Contract.Invariant(ClientSelector != null);
        }

        #endregion
    }
}
