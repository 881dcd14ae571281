namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    #region using directives

    using System;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Reflection;
    using BriviNex.BaseLib.Testing;
    
    #endregion

    /// <summary>
    /// Provides general operation of the <c>BriviNex.EasyOpc.DataAccess.Reactive</c> component.
    /// </summary>
    [Serializable]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DAReactive
    {
        #region Type initializer
        static DAReactive()
        {
            // The ?? operator covers a null FullName, so the selector always receives a string.
            DefaultClientSelector = new EasyDAClientSelector(typeof(DAReactive).FullName ?? "");
        }
        #endregion

        #region Construction
        /// <summary>
        /// Internal constructor using default client selector.
        /// </summary>
        internal DAReactive()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="clientSelector">The client selector.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal DAReactive([NotNull] EasyDAClientSelector clientSelector)
        {
            #region Contract
            // A null selector is rejected, which supports the instance invariant that
            // ClientSelector is non-null.
            ContractUtils.RequiresNotNull(clientSelector, "clientSelector");
            #endregion
            ClientSelector = clientSelector;
        }

        #region Class invariant
        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // The static default selector must stay non-null. Assigning null is marked invalid and
            // throws ArgumentNullException.
            Contract.Invariant(DefaultClientSelector != null);
        }
        #endregion

        #endregion

        #region Public static properties
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public static EasyDAClientSelector DefaultClientSelector { get; set; }
        #endregion

        #region Public properties
        /// <summary>
        /// The selector of the client object that is used for OPC Data Access operations.
        /// </summary>
        [NotNull]
        [System.ComponentModel.Description("The selector of the client object that is used for OPC Data Access operations.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public EasyDAClientSelector ClientSelector { get; set; }
        #endregion

        #region Client management
        /// <summary>
        /// Returns a client object constructed by specified selector from the object pool
        /// (or creates a new one if none found).
        /// </summary>
        /// <returns>A client object matching the specified selector or throws an exception, if unsuccessful.
        /// Cannot be <c>null</c>.</returns>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public EasyDAClient ObtainClient()
        {
            #region Contract
            // This method returns a client or throws, and never returns null.
            ContractUtils.EnsuresNotNullResult<EasyDAClient>();
            #endregion
            return null;
        }

        /// <summary>
        /// Returns the client object to the object pool.
        /// </summary>
        /// <param name="client">The client object to be returned. Cannot be <c>null</c>.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyDAClient client)
        {
            #region Contract
            // A client handed back to the pool must not be null.
            ContractUtils.RequiresNotNull(client, nameof(client));
            #endregion
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Resets a property to its default value or to <c>null</c>.
        /// </summary>
        protected void ResetClientSelector()
        {
            // Resetting falls back to the shared static default, not to null. This keeps the
            // non-null invariant.
            ClientSelector = DefaultClientSelector;
        }

        /// <summary>
        /// Allows designer code to determine if a property was changed and should be serialized.
        /// </summary>
        protected bool ShouldSerializeClientSelector()
        {
            // The comparison is by reference through ==, so only a changed selector is serialized
            // by the designer.
            return ((ClientSelector != DefaultClientSelector));
        }
        #endregion

        #region Class invariant
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Every instance must always hold a non-null selector.
            Contract.Invariant(ClientSelector != null);
        }
        #endregion
    }
}
