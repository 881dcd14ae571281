/*
 * Gives reactive OPC-UA types a shared way to get EasyUAClient objects. Each instance holds a
 * client selector, and ObtainClient uses it to request a client from the process-wide
 * EasyUAClientProvider, then checks that the licence allows the Reactive or StreamInsight option.
 * ReturnClient hands the client back to that provider. Callers must pair each obtained client with
 * one ReturnClient call, as the Subscribe method, UAMonitoredItemSubscription.Dispose and
 * UAWriteValueObserver.OnCompleted do. The static DefaultClientSelector supplies the selector for
 * the parameterless constructor and for the Create factories.
 */
namespace BriviNex.EasyOpc.UA.Reactive
{
    #region Namespaces
    // ReSharper disable UnusedImportClause
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.ComplexEventProcessing;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.BaseLib.Testing;
    using BriviNex.EasyOpc.UA.Generic;
    // ReSharper restore UnusedImportClause
    #endregion

    /// <summary>
    /// Base class for the reactive OPC-UA objects. Obtains and releases the client objects.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAReactive
    {
        #region Privates

        /// <summary>
        /// Backing field for ClientSelector; writes go through the property so that the non-null
        /// requirement holds.
        /// </summary>
        private EasyUAClientSelector _clientSelector;

        #endregion

        #region Construction

        /// <summary>
        /// Static constructor.
        /// </summary>
        static UAReactive()
        {
            // Runs once before the type is first used, so DefaultClientSelector is set before any
            // instance or factory reads it; the selector is built from this class's full name.
            DefaultClientSelector = new EasyUAClientSelector(typeof(UAReactive).FullName);
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <remarks>
        /// This constructor is necessary so incorrect external subclassing is prevented.
        /// </remarks>
        internal UAReactive()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="clientSelector">EasyUAClient selector.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UAReactive([NotNull] EasyUAClientSelector clientSelector)
        {
            // Assigned through the property setter, so the setter's non-null requirement also
            // applies to the constructor argument.
            this.ClientSelector = clientSelector;
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// Default client selector.
        /// </summary>
        /// <value>Default client selector.</value>
        [NotNull]
        public static EasyUAClientSelector DefaultClientSelector { get; set; }

        #endregion

        #region Instance Properties

        /// <summary>
        /// The client selector.
        /// </summary>
        [NotNull]
        public EasyUAClientSelector ClientSelector
        {
            get { return this._clientSelector; }
            set
            {
                // Rejects null, because ObtainClient passes this selector to the provider without
                // checking it.
                Contract.Requires(value != null);
                this._clientSelector = value;
            }
        }

        private static bool CheckLicense([NotNull] EasyUAClient client)
        {
            // Chooses which licence option to test: StreamInsight when the call comes from
            // StreamInsight, otherwise Reactive.
            return StreamInsightUtilities.CalledFromStreamInsight()
                ? client.IsOptionAllowed("StreamInsight")
                : client.IsOptionAllowed("Reactive");
        }
        #endregion

        #region Instance Methods

        /// <summary>
        /// Obtains an <see cref="EasyUAClient"/> object.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        public EasyUAClient ObtainClient()
        {
            // Requests a client from the shared provider using this instance's selector;
            // ReturnClient releases it back to the same provider.
            EasyUAClient client = EasyUAClientProvider.Instance.RequestObject(this.ClientSelector);
            // A missing licence option ends the call with a LicenseException instead of returning
            // the client.
            if (!CheckLicense(client))
                throw new LicenseException(this.GetType(), this,
                    "OPC Reactive Extensions (Rx/OPC) for OPC Unified Architecture (OPC-UA) " +
                    "license is not granted. Obtain and install proper license to resolve this error.");
            return client;
        }

        /// <summary>
        /// Releases an <see cref="EasyUAClient"/> object.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyUAClient client)
        {
            Contract.Requires<ArgumentNullException>(client != null);
            // Releases the client to the provider that ObtainClient requested it from; call this
            // once per obtained client, after the client's last use.
            EasyUAClientProvider.Instance.ReleaseObject(client);
        }

        #endregion
    }
}
