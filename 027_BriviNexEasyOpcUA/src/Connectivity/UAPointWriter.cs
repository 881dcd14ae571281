using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.EasyOpc.UA.OperationModel;
using JetBrains.Annotations;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    // ReSharper disable CheckNamespace

    /// <summary>
    /// Implements a point writer for the OPC-UA attribute point.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is a member of the OPC-UA Point Framework. It implements the <see cref="IPointWriter"/> interface that defines
    /// an application-independent method for writing value to the point.
    /// </para>
    /// </remarks>
    // ReSharper restore CheckNamespace
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class UAPointWriter : CumulativePointActor, IPointWriter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAPointWriter"/> class.
        /// </summary>
        /// <param name="client">
        /// An instance of EasyUAClient used to perform the write.
        /// </param>
        public UAPointWriter([NotNull] IEasyUAClient client)
        {
            ContractUtils.RequiresNotNull(client, "client");

            Contract.EndContractBlock();

            Client = client;
        }

        /// <summary>
        /// Performs the actual writes.
        /// </summary>
        /// <param name="acts">
        /// Acts to be performed.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void PerformActs(IEnumerable<ActRecord> acts)
        {
            // The batch comes from the base class, so it is assumed non-null instead of being
            // validated. This is why CA1062 is suppressed.
            Contract.Assume(acts != null);

            // Split 'acts' into the appropriate categories.
            var writeArgumentsList = new List<UAWriteArguments>();
            var writeValueArgumentsList = new List<UAWriteValueArguments>();
            foreach (ActRecord act in acts)
            {
                // Each act holds the point, the write parameters and the write arguments. A wrong
                // type in any of them gives null from "as" rather than a cast exception.
                var point = act.Point as UAAttributePoint;
                Contract.Assume(point != null);
                var attributePointWriteParameters = act.Parameters as UAAttributePointWriteParameters;
                Contract.Assume(attributePointWriteParameters != null);
                var attributePointWriteArguments = act.Arguments as UAAttributePointWriteArguments;
                Contract.Assume(attributePointWriteArguments != null);

                // Value-only writes send only the value (converted to the value type of the
                // parameters, if any); the point arguments are the state, so each result finds the
                // arguments it is assigned to.
                if (attributePointWriteParameters.ValueOnly)
                {
                    var valueWriteArguments = new UAWriteValueArguments(point.EndpointDescriptor, point.NodeDescriptor,
                        attributePointWriteArguments.Value, point.IndexRangeList, attributePointWriteParameters.ValueType)
                    {
                        State = attributePointWriteArguments
                    };
                    writeValueArgumentsList.Add(valueWriteArguments);
                }
                else
                {
                    // The other writes send the whole attribute data of the arguments (value,
                    // status code and timestamps), into the attribute of the point.
                    var writeArguments = new UAWriteArguments(point.EndpointDescriptor, point.NodeDescriptor,
                        attributePointWriteArguments.AttributeData, point.IndexRangeList, attributePointWriteParameters.ValueType)
                    {
                        AttributeId = point.AttributeId,
                        State = attributePointWriteArguments
                    };
                    writeArgumentsList.Add(writeArguments);
                }
            }

            // Perform the write for value-based requests.
            if (writeValueArgumentsList.Count != 0)
            {
                // Each category is sent as one batched call. For example, four value writes and
                // one other write give one call of four and one call of one. An empty category
                // makes no call.
                UAWriteValueArguments[] writeValueArguments = writeValueArgumentsList.ToArray();
                UAWriteResult[] writeResults = Client.WriteMultipleValues(writeValueArguments);
                writeResults.ForEach(ProcessResult);
            }

            // Perform the write for record-based requests.
            if (writeArgumentsList.Count != 0)
            {
                // Record-based writes are sent only after the value-based writes have returned.
                // Both calls return UAWriteResult, so both use the same ProcessResult.
                UAWriteArguments[] writeArguments = writeArgumentsList.ToArray();
                UAWriteResult[] writeResults = Client.WriteMultiple(writeArguments);
                writeResults.ForEach(ProcessResult);
            }
        }

        /// <summary>
        /// Processes a single write result.
        /// </summary>
        /// <param name="writeResult">Single write result to process.</param>
        private static void ProcessResult([NotNull] UAWriteResult writeResult)
        {
            ContractUtils.RequiresNotNull(writeResult, "writeResult");

            Contract.EndContractBlock();

            // The state is the point arguments object given with the write.
            ((UAAttributePointWriteArguments)writeResult.State).Assign(writeResult);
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
        /// <c>UAPointWriter</c> object constructor.
        /// </para>
        /// </remarks>
        [NotNull]
        public IEasyUAClient Client { get; private set; }

        /// <summary>
        /// Writes to a point.
        /// </summary>
        /// <param name="attributePoint">
        /// The point to write to.
        /// </param>
        /// <param name="attributePointWriteParameters">
        /// The write operation parameters.
        /// </param>
        /// <param name="attributePointWriteArguments">
        /// The write operation arguments.
        /// </param>
        public void Write([NotNull] UAAttributePoint attributePoint, [NotNull] UAAttributePointWriteParameters attributePointWriteParameters, [NotNull] UAAttributePointWriteArguments attributePointWriteArguments)
        {
            ContractUtils.RequiresNotNull(attributePoint, "attributePoint");
            ContractUtils.RequiresNotNull(attributePointWriteParameters, "attributePointWriteParameters");
            ContractUtils.RequiresNotNull(attributePointWriteArguments, "attributePointWriteArguments");

            ((IPointWriter)this).Write(attributePoint, attributePointWriteParameters, attributePointWriteArguments);
        }

        /// <summary>
        /// Writes to a point.
        /// </summary>
        /// <param name="point">
        /// Point to write to.
        /// </param>
        /// <param name="parameters">
        /// Point-type-specific write parameters.
        /// </param>
        /// <param name="arguments">
        /// Point-type-specific write arguments.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        void IPointWriter.Write(object point, object parameters, object arguments)
        {
            // The interface accepts any object, so only UAAttributePoint is accepted. A null point
            // throws NullReferenceException from point.GetType() rather than
            // NotSupportedException.
            if (!(point is UAAttributePoint))
                throw new NotSupportedException(String.Format(CultureInfo.CurrentCulture, "The OPC-UA point writer does not support writing to a point of type \"{0}\".", point.GetType()));

            // The three objects are recorded by Act as one act, which PerformActs unpacks.
            // Parameters and arguments are not type-checked until that split.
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
            // private.
            Contract.Invariant(Client != null);
        }
    }
}
