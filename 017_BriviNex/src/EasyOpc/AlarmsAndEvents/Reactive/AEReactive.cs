using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.ComplexEventProcessing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;


namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    /// <summary>
    /// Contains static elements useful for (Rx) Reactive Extensions implementation.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class AEReactive
    {
        private EasyAEClientSelector fClientSelector;

        /// <summary>
        /// Initializes the default client selector.
        /// </summary>
        static AEReactive()
        {
            // The selector is keyed by this type's full name, so every instance built through the
            // default constructors shares clients from the same pool entry.
            DefaultClientSelector = new EasyAEClientSelector(typeof(AEReactive).FullName);
        }

        /// <summary>
        /// Default private constructor.
        /// </summary>
        internal AEReactive()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal AEReactive([NotNull] EasyAEClientSelector clientSelector)
        {
            // This goes through the property setter so its non-null contract also runs during
            // construction.
            ClientSelector = clientSelector;
        }

        /// <summary>
        /// A default client selector to be used by new instances.
        /// </summary>
        [NotNull]
        public static EasyAEClientSelector DefaultClientSelector { get; set; }

        /// <summary>
        /// Checks the license of the client, and throws an exception if license is not allowed for extensions.
        /// </summary>
        private static bool CheckLicense([NotNull] EasyAEClient client)
        {
            // StreamInsight
            if (StreamInsightUtilities.CalledFromStreamInsight())
                return client.IsOptionAllowed("StreamInsight");

            // Otherwise, check the option for Reactive Extensions.
            return client.IsOptionAllowed("Reactive");
        }

        /// <summary>
        /// Specifies the selector that determines the particular client.
        /// </summary>
        [NotNull]
        public EasyAEClientSelector ClientSelector
        {
            get { return fClientSelector; }
            set 
            {
                // The setter rejects null, so ObtainClient can always pass a selector to the
                // provider.
                Contract.Requires(value != null);
                fClientSelector = value; 
            }
        }

        /// <summary>
        /// Obtains (potentially pooled) client.
        /// </summary>
        /// <remarks>
        /// Each application can create its own client objects directly without using static methods from the XxxYyyExtension class.
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public EasyAEClient ObtainClient()
        {
            // The client may be shared with other users of the same selector, so each successful
            // call must be matched by one ReturnClient call.
            EasyAEClient client = EasyAEClientProvider.Instance.RequestObject(ClientSelector);
            // When the license check fails, the client obtained above is not handed back to the
            // provider before the exception is thrown.
            if (!CheckLicense(client))
                throw new LicenseException(GetType(), this, "OPC Reactive Extensions (Rx/OPC) for OPC Alarms and Events (OPC-A&E) license is not granted. Obtain and install proper license to resolve this error.");

            // The caller now owns this client until it passes it to ReturnClient.
            return client;
        }

        /// <summary>
        /// Returns a client obtained by <see cref="ObtainClient" /> back where it was so it can be shared.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyAEClient client)
        {
            // Passing null here would reach the provider's release method, so it is rejected
            // first.
            Contract.Requires<ArgumentNullException>(client != null, "client");

            // Releasing lets the provider hand the same client to later requests with an equal
            // selector.
            EasyAEClientProvider.Instance.ReleaseObject(client);
        }
    }
}
