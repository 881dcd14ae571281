/*
 * Holds helpers for a UA client session that sit beside its Browse and Call work. Two static
 * predicates choose between two candidate browse paths or node elements. A switch maps SDK
 * built-in types to the .NET types the client exposes, and a builder turns a client call entry
 * into an SDK CallMethodRequest. The one piece of instance state, the browse path association
 * store, is created together with the object and must never be null.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Xml;

    using JetBrains.Annotations;
    using Opc.Ua;

    using BriviNex.BaseLib.Collections;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Extensions;
    using BriviNex.EasyOpc.UA.AddressSpace;
    using BriviNex.EasyOpc.UA.AddressSpace.Factory;
    using BriviNex.EasyOpc.UA.Engine;
    using BriviNex.EasyOpc.UA.Extensions;

    #endregion

    /// <summary>
    /// UA client session.
    /// </summary>
    [ComVisible(false)]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [CLSCompliant(false)]
    public partial class UAClientSession : UAClientSessionBase
    {
        /// <summary>
        /// Determines which browse path should be preferred.
        /// </summary>
        /// <param name="firstBrowsePath">The first browse path.</param>
        /// <param name="secondBrowsePath">The second browse path.</param>
        /// <returns><c>true</c> if the first browse path should be preferred; <c>false</c> if the second
        /// browse path should be preferred</returns>
        private static bool PreferBrowsePath(
            [NotNull] UABrowsePath firstBrowsePath,
            [NotNull] UABrowsePath secondBrowsePath
            )
        {
            // Both arguments must be non-null, and both paths must start at the same node so that
            // their lengths can be compared fairly.
            ContractUtils.RequiresNotNull(firstBrowsePath, "firstBrowsePath");
            ContractUtils.RequiresNotNull(secondBrowsePath, "secondBrowsePath");
            Contract.Requires(firstBrowsePath.StartingNodeId == secondBrowsePath.StartingNodeId);
            // The first path wins only when it has strictly fewer elements. Two elements against
            // three gives true. Three against three gives false, so the second path wins every
            // tie.
            return (firstBrowsePath.Elements.Count < secondBrowsePath.Elements.Count);
        }

        /// <summary>
        /// Determines which node element should be preferred.
        /// </summary>
        /// <param name="firstNodeElement">The first node element.</param>
        /// <param name="secondNodeElement">The second node element.</param>
        /// <returns><c>true</c> if the first node element should be preferred; <c>false</c> if the second
        /// node element should be preferred</returns>
        private static bool PreferNodeElement(
            [NotNull] IUANodeElement firstNodeElement,
            [NotNull] IUANodeElement secondNodeElement
            )
        {
            ContractUtils.RequiresNotNull(firstNodeElement, "firstNodeElement");
            ContractUtils.RequiresNotNull(secondNodeElement, "secondNodeElement");
            // Both elements must describe the same NodeId, so this call only picks which
            // description of one node to keep.
            Contract.Requires(firstNodeElement.NodeId == secondNodeElement.NodeId);
            // Only the first element's node class is checked. If it is an Object or a Variable, it
            // wins. Otherwise the second wins, whatever its class, so swapping the arguments can
            // change the result.
            return (firstNodeElement.HasNodeClass(UANodeClass.Object)
                || firstNodeElement.HasNodeClass(UANodeClass.Variable));
        }

        /// <summary>
        /// A thin factory that passes the four values straight to the UABrowsePathElement
        /// constructor. The reference type and the target name must be non-null, and the result is
        /// declared never null.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private UABrowsePathElement CreateBrowsePathElement(
            [NotNull] UANodeId referenceTypeId,
            bool isInverse,
            bool includeSubtypes,
            [NotNull] UAQualifiedName targetName
            )
        {
            ContractUtils.RequiresNotNull(referenceTypeId, "referenceTypeId");
            ContractUtils.RequiresNotNull(targetName, "targetName");
            ContractUtils.EnsuresNotNullResult<UABrowsePathElement>();
            return new UABrowsePathElement(referenceTypeId, isInverse, includeSubtypes, targetName);
        }

        /// <summary>
        /// Readonly and set in its initializer, so it exists before any constructor body runs and
        /// cannot be replaced later. The invariant below relies on this.
        /// </summary>
        [NotNull]
        private readonly UABrowsePathAssociations _browsePathAssociations = new UABrowsePathAssociations();

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientSession" /> class.
        /// </summary>
        public UAClientSession([NotNull] UAEndpointDescriptor endpointDescriptor)
            : base(endpointDescriptor)
        {
            // A constructor initializer runs before the body, so the base constructor has already
            // received the descriptor by the time this null check runs.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
        }

        /// <summary>
        /// Called by the Code Contracts tools rather than by any code, which is why it is marked as
        /// implicitly used.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(this._browsePathAssociations != null);
        }

        private static void SetExceptionsStackTrace([NotNull] IEnumerable<Exception> exceptionEnumerable)
        {
            ContractUtils.RequiresNotNull(exceptionEnumerable, "exceptionEnumerable");
        }

        /// <summary>
        /// Converts a SDK built-in type to a type usable by the client.
        /// </summary>
        /// <param name="sdkBuiltInType">SDK built-in type.</param>
        [CanBeNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static Type ConvertSdkBuiltInType(BuiltInType sdkBuiltInType)
        {
            // The mapping is not one-to-one. NodeId and ExpandedNodeId both become UANodeId, and
            // LocalizedText becomes a plain String. Container and abstract types (ExtensionObject,
            // DataValue, Variant, DiagnosticInfo, Number, Integer, UInteger) all become Object,
            // and Enumeration becomes the Enum base type. Mapping back from .NET types is
            // therefore ambiguous.
            switch (sdkBuiltInType)
            {
                // Null is the only case that returns null, which is why the method is marked
                // CanBeNull.
                case BuiltInType.Null:
                    return null;
                case BuiltInType.Boolean:
                    return typeof(Boolean);
                case BuiltInType.SByte:
                    return typeof(SByte);
                case BuiltInType.Byte:
                    return typeof(Byte);
                case BuiltInType.Int16:
                    return typeof(Int16);
                case BuiltInType.UInt16:
                    return typeof(UInt16);
                case BuiltInType.Int32:
                    return typeof(Int32);
                case BuiltInType.UInt32:
                    return typeof(UInt32);
                case BuiltInType.Int64:
                    return typeof(Int64);
                case BuiltInType.UInt64:
                    return typeof(UInt64);
                case BuiltInType.Float:
                    return typeof(Single);
                case BuiltInType.Double:
                    return typeof(Double);
                case BuiltInType.String:
                    return typeof(String);
                case BuiltInType.DateTime:
                    return typeof(DateTime);
                case BuiltInType.Guid:
                    return typeof(Guid);
                case BuiltInType.ByteString:
                    return typeof(Byte[]);
                case BuiltInType.XmlElement:
                    return typeof(XmlElement);
                case BuiltInType.NodeId:
                    return typeof(UANodeId);
                case BuiltInType.ExpandedNodeId:
                    return typeof(UANodeId);
                case BuiltInType.StatusCode:
                    return typeof(UAStatusCode);
                case BuiltInType.QualifiedName:
                    return typeof(UAQualifiedName);
                case BuiltInType.LocalizedText:
                    return typeof(String);
                case BuiltInType.ExtensionObject:
                    return typeof(Object);
                case BuiltInType.DataValue:
                    return typeof(Object);
                case BuiltInType.Variant:
                    return typeof(Object);
                case BuiltInType.DiagnosticInfo:
                    return typeof(Object);
                case BuiltInType.Number:
                    return typeof(Object);
                case BuiltInType.Integer:
                    return typeof(Object);
                case BuiltInType.UInteger:
                    return typeof(Object);
                case BuiltInType.Enumeration:
                    return typeof(Enum);
                // Any value not listed above throws instead of returning null, so a null result
                // always means BuiltInType.Null.
                default:
                    throw new InvalidEnumArgumentException(Resource1.UAClientSession_ConvertSdkBuiltInType_InvalidBuiltInType);
            }
        }

        /// <summary>
        /// Converts a client type to a BuiltInType usable by the UA SDK.
        /// </summary>
        [CanBeNull]
        private static Type ConvertTypeToSdk([NotNull] Type type)
        {
            ContractUtils.RequiresNotNull(type, "type");

            return null;
        }

        /// <summary>
        /// Makes the SDK call method request.
        /// </summary>
        [NotNull, SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic"), SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private CallMethodRequest MakeSdkCallMethodRequest([NotNull] UACallEntry callEntry,
            [NotNull] NodeId sdkObjectNodeId, [NotNull] NodeId sdkMethodNodeId)
        {
            // The call entry and both SDK node ids must be non-null, and the returned request is
            // declared never null.
            ContractUtils.RequiresNotNull(callEntry, "callEntry");
            ContractUtils.RequiresNotNull(sdkObjectNodeId, "sdkObjectNodeId");
            ContractUtils.RequiresNotNull(sdkMethodNodeId, "sdkMethodNodeId");
            ContractUtils.EnsuresNotNullResult<CallMethodRequest>();

            // The collection is created even when the entry has no input arguments, so the request
            // carries an empty argument list rather than null.
            var sdkInputArgumentsCollection = new VariantCollection();
            if (callEntry.InputArguments != null)
            {
                // Arguments are added in the entry's order. OPC UA matches method input arguments
                // by position, so this order must be kept.
                foreach (var inputArgument in callEntry.InputArguments)
                {
                    // The types in the input list are explicit, perform the to-SDK conversion
                    Variant sdkInputArgument;
                    // Each value is converted using the type declared with it rather than a type
                    // inferred from the value, and the resulting Variant comes back through the
                    // out parameter.
                    this.ConvertAndCheckSdkValue(inputArgument.Value, inputArgument.Type, out sdkInputArgument);
                    sdkInputArgumentsCollection.Add(sdkInputArgument);
                }
            }
            // The request targets the method on the given object node and carries the converted
            // arguments. Sending it to the server is left to the caller.
            var sdkCallMethodRequest = new CallMethodRequest();
            sdkCallMethodRequest.ObjectId = sdkObjectNodeId;
            sdkCallMethodRequest.MethodId = sdkMethodNodeId;
            sdkCallMethodRequest.InputArguments = sdkInputArgumentsCollection;
            return sdkCallMethodRequest;
        }
    }
}
