using System.Diagnostics.CodeAnalysis;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.ServiceModel;
using BriviNex.EasyOpc.UA.OperationModel;
using JetBrains.Annotations;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    // ReSharper disable CheckNamespace

    /// <summary>
    /// Implements a point reader for the OPC-UA attribute data.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is a member of the OPC-UA Point Framework. It implements the <see cref="IPointReader"/> interface that defines
    /// an application-independent method for reading the point.
    /// </para>
    /// </remarks>
    // ReSharper restore CheckNamespace
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class UAPointReader : CumulativePointActor, IPointReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAPointReader"/> class.
        /// </summary>
        /// <param name="client">
        /// An instance of EasyUAClient used to perform the reads.
        /// </param>
        public UAPointReader([NotNull] IEasyUAClient client)
        {
            ContractUtils.RequiresNotNull(client, "client");

            Contract.EndContractBlock();

            Client = client;
        }

        /// <summary>
        /// Performs the actual reads.
        /// </summary>
        /// <param name="acts">
        /// Acts to be performed.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void PerformActs(IEnumerable<ActRecord> acts)
        {
            // The batch is handed over by the base class rather than by a caller, so it is assumed
            // non-null instead of being validated as an argument. This is why CA1062 is suppressed
            // on this method.
            Contract.Assume(acts != null);

            // Split 'acts' into the appropriate categories.
            var readArgumentsList = new List<UAReadArguments>();
            var readValueArgumentsList = new List<UAReadArguments>();
            foreach (ActRecord act in acts)
            {
                // Each act holds the point, the read parameters and the read arguments, as
                // IPointReader.Read recorded them. A wrong type there gives null from "as" rather
                // than a cast exception.
                var point = act.Point as UAAttributePoint;
                Contract.Assume(point != null);
                var attributePointReadParameters = act.Parameters as UAAttributePointReadParameters;
                Contract.Assume(attributePointReadParameters != null);
                var attributePointReadArguments = act.Arguments as UAAttributePointReadArguments;
                Contract.Assume(attributePointReadArguments != null);

                // The point gives the endpoint, node, attribute id and index ranges; the point
                // arguments are the state, so each result finds the arguments it is assigned to.
                var readArguments = new UAReadArguments(point.EndpointDescriptor, point.NodeDescriptor,
                    point.AttributeId, point.IndexRangeList, attributePointReadParameters)
                {
                    State = attributePointReadArguments
                };

                // Value-only reads use the value read, whose results carry just the value; every
                // other read gets the full attribute data.
                if (attributePointReadParameters.ValueOnly)
                    readValueArgumentsList.Add(readArguments);
                else
                    readArgumentsList.Add(readArguments);
            }

            // Perform the read for value-based requests.
            if (readValueArgumentsList.Count != 0)
            {
                // Each category goes to the client as one batched call, so a whole batch costs at
                // most two calls. For example, three value points and two other points give one
                // call of three and one call of two. A category with no entries makes no call at
                // all.
                UAReadArguments[] readValueArguments = readValueArgumentsList.ToArray();
                ValueResult[] valueResults = Client.ReadMultipleValues(readValueArguments);
                valueResults.ForEach(ProcessResult);
            }

            // Perform the read for record-based requests.
            if (readArgumentsList.Count != 0)
            {
                // Record-based reads are sent only after the value-based reads have returned, so
                // their results arrive in that order.
                UAReadArguments[] readArguments = readArgumentsList.ToArray();
                UAAttributeDataResult[] attributeDataResults = Client.ReadMultiple(readArguments);
                attributeDataResults.ForEach(ProcessResult);
            }
        }

        /// <summary>
        /// Processes a single read value result.
        /// </summary>
        /// <param name="valueResult">Single read result to process.</param>
        private static void ProcessResult([NotNull] ValueResult valueResult)
        {
            ContractUtils.RequiresNotNull(valueResult, "valueResult");

            Contract.EndContractBlock();

            // The state is the point arguments object given with the read.
            ((UAAttributePointReadArguments)valueResult.State).Assign(valueResult);
        }

        /// <summary>
        /// Processes a single attribute data read result.
        /// </summary>
        /// <param name="attributeDataResult">Single read result to process.</param>
        private static void ProcessResult([NotNull] UAAttributeDataResult attributeDataResult)
        {
            ContractUtils.RequiresNotNull(attributeDataResult, "attributeDataResult");

            Contract.EndContractBlock();

            // The state is the point arguments object given with the read.
            ((UAAttributePointReadArguments)attributeDataResult.State).Assign(attributeDataResult);
        }

        /// <summary>
        /// Gets the OPC-UA client associated with this object.
        /// </summary>
        /// <value>
        /// OPC-UA client associated with this object.
        /// </value>
        /// <remarks>
        /// <para>
        /// Returns the <see cref="IEasyUAClient"/> client instance that has been passed to the
        /// <c>UAPointReader</c> object constructor.
        /// </para>
        /// </remarks>
        [NotNull]
        public IEasyUAClient Client { get; private set; }

        /// <summary>
        /// Reads a point.
        /// </summary>
        /// <param name="attributePoint">
        /// The point to read from.
        /// </param>
        /// <param name="attributePointReadParameters">
        /// The read operation parameters.
        /// </param>
        /// <param name="attributePointReadArguments">
        /// The read operation arguments.
        /// </param>
        public void Read([NotNull] UAAttributePoint attributePoint, [NotNull] UAAttributePointReadParameters attributePointReadParameters, [NotNull] UAAttributePointReadArguments attributePointReadArguments)
        {
            ContractUtils.RequiresNotNull(attributePoint, "attributePoint");
            ContractUtils.RequiresNotNull(attributePointReadParameters, "attributePointReadParameters");
            ContractUtils.RequiresNotNull(attributePointReadArguments, "attributePointReadArguments");

            ((IPointReader)this).Read(attributePoint, attributePointReadParameters, attributePointReadArguments);
        }

        /// <summary>
        /// Reads a point.
        /// </summary>
        /// <param name="point">
        /// Point to read from.
        /// </param>
        /// <param name="parameters">
        /// Point-type-specific read parameters.
        /// </param>
        /// <param name="arguments">
        /// Point-type-specific read arguments.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        void IPointReader.Read(object point, object parameters, object arguments)
        {
            // The interface accepts any object, so the point type is checked here before anything
            // is handed on. A null point reaches point.GetType() and throws NullReferenceException
            // rather than NotSupportedException.
            if (!(point is UAAttributePoint))
                throw new NotSupportedException(String.Format(CultureInfo.CurrentCulture, "The OPC-UA point reader does not support reading from a point of type \"{0}\".", point.GetType()));

            // The three objects are recorded by Act as one act, which PerformActs later
            // unpacks. Parameters and arguments are not type-checked here, so a wrong type only
            // shows up when the batch is split.
            Act(point, parameters, arguments);
        }

        /// <summary>
        /// Invariant properties for code contracts.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Client is assigned once in the constructor, which rejects null, and its setter is
            // private. It therefore stays non-null for the life of the object.
            Contract.Invariant(Client != null);
        }
    }
}
