using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.ComplexEventProcessing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.Engine;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <content>
    /// Properties.
    /// </content>
    partial class DAReactive
    {
        /// <summary>
        /// Never null after construction; the setter's contract rejects null and the constructor
        /// always assigns it.
        /// </summary>
        private EasyDAClientSelector _clientSelector;

        /// <summary>
        /// A selector of the client object that is used for OPC Data Access operations.
        /// </summary>
        [Description("The selector of the client object that is used for OPC Data Access operations.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EasyDAClientSelector ClientSelector
        {
            get { return _clientSelector; }
            set
            {
                Contract.Requires(value != null);
                _clientSelector = value;
            }
        }

        /// <summary>
        /// A client from the pool.
        /// When you no longer need it, you should call ReturnClient.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public EasyDAClient ObtainClient()
        {
            // The client is taken from the pool before the license check, so a failed check throws
            // without handing the client back.
            EasyDAClient client = EasyDAClientProvider.Instance.RequestObject(ClientSelector);

            // StreamInsight callers need their own license option and skip the Reactive check; all
            // other callers need the Reactive option.
            if (StreamInsightUtilities.CalledFromStreamInsight())
            {
                EasyOpcCapabilities.Current.ValidateLicenseOption("StreamInsight", "StreamInsight Option for OPC Data Access (OPC-DA) license is not granted. Obtain and install proper license to resolve this error.");
                return client;
            }

            EasyOpcCapabilities.Current.ValidateLicenseOption("Reactive", "OPC Reactive Extensions (Rx/OPC) for OPC Data Access (OPC-DA) license is not granted. Obtain and install proper license to resolve this error.");
            return client;
        }

        /// <summary>
        /// Returns the client to the pool.
        /// You must not call any methods after re-turning the client.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void ReturnClient([NotNull] EasyDAClient client)
        {
            // Every client from ObtainClient should come back here exactly once; the pool owns it
            // afterwards.
            Contract.Requires<ArgumentNullException>(client != null);
            EasyDAClientProvider.Instance.ReleaseObject(client);
        }

        /// <summary>
        /// Resets the <see cref="ClientSelector"/> property.
        /// </summary>
        protected void ResetClientSelector()
        {
            ClientSelector = DefaultClientSelector;
        }

        /// <summary>
        /// Determines if the <see cref="ClientSelector"/> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeClientSelector()
        {
            // Reference comparison: a selector equal in value but a different instance from
            // DefaultClientSelector still counts as changed and is serialized.
            return ClientSelector != DefaultClientSelector;
        }
    }
}
