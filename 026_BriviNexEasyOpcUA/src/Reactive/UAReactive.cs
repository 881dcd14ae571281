using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComplexEventProcessing;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Serialization;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Provides a base class whose objects encapsulate reactive (Rx) operations on OPC Unified Architecture servers.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
    public class UAReactive
    {
        /// <summary>
        /// This field is set only through the ClientSelector setter, which enforces that the value
        /// is not null.
        /// </summary>
        private EasyUAClientSelector _clientSelector;

        /// <summary>
        /// The client selector.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public static EasyUAClientSelector DefaultClientSelector { get; set; }

        // ----------------------------------------------------------------------
        #region Component properties

        /// <summary> Static constructor. </summary>
        static UAReactive()
        {
            // The null-coalescing operator guards against FullName being null so that the selector
            // always receives a string.
            DefaultClientSelector = new EasyUAClientSelector(typeof(UAReactive).FullName ?? "");
        }

        /// <summary>
        /// The client selector.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("The selector of the client object that is used for OPC Unified Architecture operations.")]
        public EasyUAClientSelector ClientSelector
        {
            get { return _clientSelector; }
            set
            {
                // Code contracts
                Contract.Requires(value != null);

                _clientSelector = value;
            }
        }

        #endregion
        // ----------------------------------------------------------------------
        #region Construction

        internal UAReactive()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        /// The constructor goes through the property setter so that its non-null requirement also
        /// applies at construction time.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UAReactive([NotNull] EasyUAClientSelector clientSelector)
        {
            ClientSelector = clientSelector;
        }

        #endregion

        // ----------------------------------------------------------------------
        #region Implementation methods

        /// <summary>
        /// Obtains an OPC-UA client object from the resource pool.
        /// </summary>
        /// <returns>
        /// OPC-UA client object.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public EasyUAClient ObtainClient()
        {
            // The client is requested from the pool before the license check. If validation
            // throws, this client is not returned by this method, so callers such as Subscribe
            // release it themselves.
            EasyUAClient client =
                EasyUAClientProvider.Instance.RequestObject(ClientSelector);

            // Which license option is checked depends on the calling host. Only one of the two
            // options is validated per call.
            if (StreamInsightUtilities.CalledFromStreamInsight())
            {
                // This throws LicenseException if OPC Unified Architecture client is not licensed 
                // for StreamInsight Option.
                EasyOpcCapabilities.Current.ValidateLicenseOption("StreamInsight",
                    "StreamInsight Option for OPC Unified Architecture (OPC-UA) license is not granted. "
                        + "Obtain and install proper license to resolve this error.");
            }
            else
            {
                // This throws LicenseException if OPC Unified Architecture client is not licensed 
                // for Reactive Extensions Option.
                EasyOpcCapabilities.Current.ValidateLicenseOption("Reactive",
                    "OPC Reactive Extensions (Rx/OPC) for OPC Unified Architecture (OPC-UA) license is not granted. "
                        + "Obtain and install proper license to resolve this error.");
            }

            return client;
        }

        /// <summary>
        /// Returns an OPC-UA client object back to the resource pool.
        /// </summary>
        /// <param name="client">
        /// OPC-UA client object.
        /// </param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyUAClient client)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(client != null, "client");

            // This releases the object back to the pool, which disposes it once no one else holds it.
            EasyUAClientProvider.Instance.ReleaseObject(client);
        }

        #endregion
        // ----------------------------------------------------------------------
        #region Data persistence

        /// <summary>
        /// Resets the ClientSelector back to its default value.
        /// </summary>
        protected void ResetClientSelector()
        {
            // Resetting restores the current static default, which may differ from the default
            // that was in place when this object was constructed.
            ClientSelector = DefaultClientSelector;
        }

        /// <summary>
        /// Determines whether the ClientSelector property should be serialized at design time.
        /// </summary>
        /// <returns>
        /// True if ClientSelector should be serialized, false otherwise.
        /// </returns>
        protected bool ShouldSerializeClientSelector()
        {
            // This compares references with !=, so a separate selector that is equal in content
            // but not the same instance still counts as non-default.
            return ClientSelector != DefaultClientSelector;
        }

        #endregion
        // ----------------------------------------------------------------------
    }
}
