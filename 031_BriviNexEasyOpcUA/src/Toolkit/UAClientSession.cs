/*
 * Runs the OPC UA Browse, Call, Read, Write and TranslateBrowsePathsToNodeIds services on one SDK
 * session, taking the library's node descriptors and values as input and returning per-entry
 * exceptions, values and warnings. Each public service method takes the connection through
 * ExternalConnectAndLock, resolves descriptors to SDK node IDs, sends one SDK request for the
 * entries that resolved, and maps the results back by position through an index array. Browse
 * paths are resolved first from the _browsePathAssociations cache and then by one batched
 * translation call. Results are written back into that cache, and the cache is cleared whenever a
 * connection is established. A set of conversion methods translates values between library types
 * and SDK types in both directions, using the session's namespace table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Threading;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.DataAccess;
using BriviNex.EasyOpc.UA.Engine;
using static BriviNex.EasyOpc.UA.Toolkit.UAEngineBase;

using BriviNex.EasyOpc.UA.Sdk;
using BriviNex.EasyOpc.UA.Sdk.Extensions;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// A *connection* to a server, as opposed to the logical session.
    /// Implements UA services.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [CLSCompliant(false)]
    [SecuritySafeCritical]
    public class UAClientSession : UAClientSessionBase
    {
        /// <summary>
        /// Cache from browse path to the node ID it resolved to, or to the exception its resolution
        /// produced. ResolveNodeDescriptorArray reads it before translating browse paths,
        /// RecordBrowsePathAssociations writes to it, and OnConnected clears it so that
        /// associations made on an earlier connection are not reused.
        /// </summary>
        [NotNull]
        private readonly UABrowsePathAssociations _browsePathAssociations;

        #region Private methods

        /// <summary>
        /// Returns true when the first browse path should replace the second as the stored element
        /// for the same node ID. The choice rests only on the element lists; the starting node of
        /// the two paths is not compared.
        /// </summary>
        private static bool PreferBrowsePath(
            [NotNull] UABrowsePath firstBrowsePath,
            [NotNull] UABrowsePath secondBrowsePath)
        {
            return PreferBrowsePathElements(firstBrowsePath.Elements, secondBrowsePath.Elements);
        }

        /// <summary>
        /// Orders two element lists. The shorter list wins. When the lengths are equal, the first
        /// position where exactly one element has ReferenceTypeImplied set decides, and the implied
        /// element wins. Example: [implied, explicit] against [implied, implied] is decided at
        /// index 1, where the second list's element is implied, so the result is false.
        /// </summary>
        private static bool PreferBrowsePathElements(
            [NotNull] IReadOnlyCollection<UABrowsePathElement> firstElements,
            [NotNull] IReadOnlyCollection<UABrowsePathElement> secondElements)
        {
            // Compare count first
            int firstCount = firstElements.Count;
            int secondCount = secondElements.Count;
            // Example: 2 elements against 3 returns true before any element is looked at. The loop
            // below runs only when both counts are equal.
            if (firstCount < secondCount)
                return true;
            if (secondCount < firstCount)
                return false;

            // Compare elements one by one
            for (int index = firstCount, elementIndex = 0; elementIndex < index; elementIndex++)
            {
                // ElementAt uses an indexer when the collection is an IList and otherwise
                // enumerates from the start, so with a non-list collection each step walks the
                // list again.
                UABrowsePathElement firstElement = firstElements.ElementAt(elementIndex);
                UABrowsePathElement secondElement = secondElements.ElementAt(elementIndex);
                bool firstImplied = firstElement.ReferenceTypeImplied;
                bool secondImplied = secondElement.ReferenceTypeImplied;
                // The first element is implied and the second is not, so the first path is
                // preferred.
                if (firstImplied && !secondImplied)
                    return true;
                // Parsed as (!firstImplied) == secondImplied. Since the case above has already
                // returned, this is true only when the first element is explicit and the second is
                // implied. When both flags are equal, the loop moves on to the next position.
                if (!firstImplied == secondImplied)
                    return false;
            }

            // If everything is equal, default to false, so that the existing made association is preferred, not replaced
            return false;
        }

        /// <summary>
        /// Used by CreateNodeElementCollection when two references lead to the same node ID. It
        /// compares the browse paths that CreateNodeElement built for each of them.
        /// </summary>
        private static bool PreferNodeElement(
            [NotNull] IUANodeElement firstNodeElement,
            [NotNull] IUANodeElement secondNodeElement)
        {
            return PreferBrowsePath(firstNodeElement.BrowsePath, secondNodeElement.BrowsePath);
        }

        /// <summary>
        /// Browses the forward references of one node, with one browse description for each
        /// requested reference type, and returns one node element per distinct target node ID. On
        /// failure, exception is set and nodeElementCollection stays null. With no reference types
        /// requested, the collection is empty and no server call is made. The warnings are those
        /// from resolving the descriptor.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void BrowseNodes(
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UABrowseParameters browseParameters,
            [CanBeNull] out Exception exception,
            [CanBeNull] out UANodeElementCollection nodeElementCollection,
            [NotNull] out List<Exception> warnings)
        {
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            // The null case is left to the check on the line before, so this only requires that a
            // present descriptor is not the null descriptor.
            Contract.Requires((nodeDescriptor == null) || !nodeDescriptor.IsNull);
            Contract.Requires<ArgumentNullException>(browseParameters != null);

            // The outputs are set before connecting so that the early return on a connection
            // failure still leaves a null collection and an empty warnings list.
            nodeElementCollection = null;
            warnings = new List<Exception>();

            Exception tempException;
            // The using block disposes the returned object on every return inside it, including
            // the early ones.
            using (ExternalConnectAndLock(out tempException))
            {
                // A connection failure becomes the method's exception, and nothing is browsed.
                if (tempException != null)
                {
                    exception = tempException;
                    return;
                }

                // The session record is read only after the connection check above has passed. Its
                // SdkSession is passed to ClientUtils.Browse.
                UASessionRecord sessionRecord = GetSessionRecord();

                // Do preprocessing
                exception = BrowseNodesPreprocess(nodeDescriptor, browseParameters, out BrowseDescriptionCollection
                    sdkNodesToBrowse, out warnings);
                // Preprocessing replaces the warnings list with its own, so the warnings from
                // resolution reach the caller even when an exception is returned here.
                if (exception != null)
                    return;

                // An empty reference type list yields zero browse descriptions; returning an empty
                // collection here avoids sending an empty Browse request.
                if (sdkNodesToBrowse.Count == 0)
                {
                    nodeElementCollection = new UANodeElementCollection();
                    return;
                }

                // Perform the read operation
                exception = ClientUtils.Browse(sessionRecord.SdkSession, sdkNodesToBrowse,
                    ClientSessionParameters.CheckBrowseResults, ClientSessionParameters.SanitizeReferenceDescriptions,
                    out Dictionary<BrowseDescription, ReferenceDescriptionCollection> sdkReferences);
                // A failed browse returns with nodeElementCollection still null, as set at the top
                // of the method.
                if (exception != null)
                    return;

                // Postprocessing turns the references of every browse description into
                // deduplicated node elements.
                exception = BrowseNodesPostprocess(sdkReferences, nodeDescriptor, out nodeElementCollection);
            }
        }

        /// <summary>
        /// Always returns null. References that cannot be converted are left out of the collection
        /// rather than reported.
        /// </summary>
        [CanBeNull]
        private Exception BrowseNodesPostprocess(
            [NotNull] Dictionary<BrowseDescription, ReferenceDescriptionCollection> sdkReferences,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] out UANodeElementCollection nodeElementCollection)
        {
            // The children's browse paths extend the descriptor's own browse path when it has one.
            // Otherwise they extend a path that starts at the descriptor's node ID, so every child
            // still gets a path.
            UABrowsePath nodeBrowsePath = nodeDescriptor.HasBrowsePath ? 
                new UABrowsePath(nodeDescriptor.BrowsePath) :
                new UABrowsePath(nodeDescriptor.NodeId);

            nodeElementCollection = CreateNodeElementCollection(nodeBrowsePath, sdkReferences);

            return null;
        }

        /// <summary>
        /// Resolves the single descriptor through the NodeId overload of
        /// ResolveNodeDescriptorArray, which also records a browse path association. It then builds
        /// one BrowseDescription for each entry in browseParameters.ReferenceTypeIds, all for the
        /// same node. Example: with HasComponent and Organizes requested, two descriptions are
        /// produced that differ only in ReferenceTypeId.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        private Exception BrowseNodesPreprocess(
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UABrowseParameters browseParameters,
            [CanBeNull] out BrowseDescriptionCollection sdkNodesToBrowse,
            [NotNull] out List<Exception> warnings)
        {
            // Stays null on every error return, so the caller can only read it after a null
            // exception.
            sdkNodesToBrowse = null;

            // Resolve the array of node descriptors
            Exception[] exceptionArray;
            NodeId[] sdkNodeIdArray;
            // A one-element array is passed, and every result array is read at index 0 below.
            ResolveNodeDescriptorArray(new[] { nodeDescriptor }, out exceptionArray, out sdkNodeIdArray,
                out List<Exception>[] warningsArray);

            // Handle before-call errors
            Exception exception = exceptionArray[0];
            // The warnings are taken before the exception check so they are returned on the
            // failure path as well.
            warnings = warningsArray[0];
            if (exception != null)
                return exception;

            // Once the exception is null, the NodeId overload has set this entry to a node ID that
            // is local to the session.
            NodeId sdkObjectNodeId = sdkNodeIdArray[0];

            // Create the BrowseDescriptionCollection and fill it
            BrowseDescriptionCollection sdkTempToBrowse = null;
            exception = PerformSdkAction(UASdkCallType.Object, "new BrowseDescriptionCollection",
                delegate
                {
                    sdkTempToBrowse = new BrowseDescriptionCollection();
                });

            // Resolving each reference type can fail on its own. The first failure ends the method
            // with that exception and sdkNodesToBrowse null, even if earlier descriptions were
            // already built.
            foreach (UANodeId referenceTypeId in browseParameters.ReferenceTypeIds)
            {
                Exception resolveException = ResolveNodeId(referenceTypeId, out NodeId
                    sdkReferenceTypeId);
                if (resolveException != null)
                    return resolveException;

                // Create SDK structure and fill it
                BrowseDescription sdkNodeToBrowse = null;
                exception = PerformSdkAction(UASdkCallType.Object, "new BrowseDescription",
                    delegate
                    {
                        sdkNodeToBrowse = new BrowseDescription();
                    });
                // Every description browses only forward references of the resolved node.
                sdkNodeToBrowse.NodeId = sdkObjectNodeId;
                sdkNodeToBrowse.BrowseDirection = BrowseDirection.Forward;
                sdkNodeToBrowse.ReferenceTypeId = sdkReferenceTypeId;
                sdkNodeToBrowse.IncludeSubtypes = browseParameters.IncludeSubtypes;
                // The NodeClasses flags are cast directly to the SDK node class mask, so their bit
                // values are used as they are.
                sdkNodeToBrowse.NodeClassMask = (uint)browseParameters.NodeClasses;
                // All result fields are requested, because CreateNodeElement reads the BrowseName,
                // NodeId, ReferenceTypeId, TypeDefinition, DisplayName, NodeClass and IsForward of
                // each reference.
                sdkNodeToBrowse.ResultMask = (uint)(BrowseResultMask.All);

                // Add it
                exception = PerformSdkAction(UASdkCallType.Object, "BrowseDescriptionCollection.Add",
                    delegate
                    {
                        sdkTempToBrowse.Add(sdkNodeToBrowse);
                    });
            }
            // The collection is published only after every reference type has resolved.
            sdkNodesToBrowse = sdkTempToBrowse;

            return null;
        }

        /// <summary>
        /// Normalizes the reference type of a forward browse path element. The aggregate family
        /// (HasOrderedComponent, HasComponent, HasProperty, Aggregates) becomes Aggregates with
        /// subtypes. A set of hierarchical types becomes HierarchicalReferences with subtypes.
        /// Example: a forward HasProperty gives Aggregates with includeSubtypes true. Inverse
        /// elements, and reference types outside both sets, keep their given type and flag.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private UABrowsePathElement CreateBrowsePathElement(
            [NotNull] UANodeId referenceTypeId, bool isInverse, bool includeSubtypes, [NotNull] UAQualifiedName targetName)
        {
            if (!isInverse)
            {
                // All four aggregate reference types collapse to the same element, so paths built
                // from different browse descriptions for the same node compare as equal in
                // PreferBrowsePath.
                if (referenceTypeId == UAReferenceTypeIds.HasOrderedComponent || referenceTypeId == UAReferenceTypeIds.HasComponent
                    || referenceTypeId == UAReferenceTypeIds.HasProperty || referenceTypeId == UAReferenceTypeIds.Aggregates)
                {
                    referenceTypeId = UAReferenceTypeIds.Aggregates;
                    includeSubtypes = true;
                }
                else if (referenceTypeId == UAReferenceTypeIds.HasNotifier || referenceTypeId == UAReferenceTypeIds.HasEventSource
                    || referenceTypeId == UAReferenceTypeIds.HasSubtype
                    || referenceTypeId == UAReferenceTypeIds.HasChild || referenceTypeId == UAReferenceTypeIds.Organizes
                    || referenceTypeId == UAReferenceTypeIds.HierarchicalReferences)
                {
                    // Widening to HierarchicalReferences with subtypes keeps the element matching
                    // any of the listed reference types when it is translated back into a relative
                    // path.
                    referenceTypeId = UAReferenceTypeIds.HierarchicalReferences;
                    includeSubtypes = true;
                }
            }

            // The element is built from the possibly replaced referenceTypeId and includeSubtypes
            // values.
            return UABrowsePathElement.Create(referenceTypeId, isInverse, includeSubtypes, targetName);
        }

        /// <summary>
        /// Builds a node element from one reference returned by the server and returns false when
        /// it cannot. That happens when BrowseName or NodeId is missing, or when any namespace
        /// conversion fails. A missing ReferenceTypeId or TypeDefinition is allowed and becomes
        /// UANodeId.Null.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private bool CreateNodeElement([NotNull] UABrowsePath nodeBrowsePath, [NotNull] ReferenceDescription sdkTarget,
            [NotNull] UANodeId requestedReferenceTypeId, [NotNull] BrowseDescription sdkBrowseDescription, [CanBeNull] out UANodeElement nodeElement)
        {
            nodeElement = null;
            List<Exception> warnings;

            QualifiedName sdkBrowseName = sdkTarget.BrowseName;
            // A reference without a browse name cannot get a browse path element, so it is
            // dropped.
            if (sdkBrowseName == null)
                return false;
            // The namespace index of the browse name is mapped to its URI. An unknown index drops
            // the reference.
            Exception exception = MakeQualifiedName(sdkBrowseName, out UAQualifiedName browseName, out warnings);
            if (exception != null)
                return false;

            // The target node ID is required, because it becomes the key for deduplication.
            ExpandedNodeId sdkNodeId = sdkTarget.NodeId;
            if (sdkNodeId == null)
                return false;
            // Conversion fails when the namespace index is not in the session's table and the
            // ExpandedNodeId carries no URI.
            exception = MakeNodeId(sdkNodeId, out UANodeId nodeId, out warnings);
            if (exception != null)
                return false;

            // The reference type the server actually returned is stored on the element, while the
            // browse path below uses the requested one.
            NodeId sdkReferenceTypeId = sdkTarget.ReferenceTypeId;
            UANodeId referenceTypeId = UANodeId.Null;
            if (sdkReferenceTypeId != null)
            {
                exception = MakeNodeId(sdkReferenceTypeId, out referenceTypeId, out warnings);
                if (exception != null)
                    return false;
            }

            ExpandedNodeId sdkTypeDefinition = sdkTarget.TypeDefinition;
            UANodeId typeDefinition = UANodeId.Null;
            if (sdkTypeDefinition != null)
            {
                exception = MakeNodeId(sdkTypeDefinition, out typeDefinition, out warnings);
                if (exception != null)
                    return false;
            }
            LocalizedText sdkDisplayName = sdkTarget.DisplayName;
            // A missing LocalizedText, or one with null Text, gives an empty display name.
            string displayName = sdkDisplayName != null ? sdkDisplayName.Text ?? string.Empty : string.Empty;

#pragma warning disable CC0004
#pragma warning disable CC0007
            // Create effective browse path
            var effectiveBrowsePath = new UABrowsePath(nodeBrowsePath);
            // The path element uses the reference type from the browse request rather than the one
            // the server returned. isInverse is the negation of IsForward, and IncludeSubtypes
            // comes from the browse description. The original nodeBrowsePath is copied first so
            // that sibling elements do not share one path object.
            effectiveBrowsePath.AppendElement(CreateBrowsePathElement(requestedReferenceTypeId, !sdkTarget.IsForward,
                sdkBrowseDescription.IncludeSubtypes, browseName));

            // NodeClass is cast by numeric value from the SDK enumeration to UANodeClass.
            nodeElement = new UANodeElement(nodeId)
            {
                BrowseName = browseName,
                DisplayName = displayName,
                IsForward = sdkTarget.IsForward,
                NodeClass = (UANodeClass)sdkTarget.NodeClass,
                ReferenceTypeId = referenceTypeId,
                TypeDefinition = typeDefinition,
                BrowsePath = effectiveBrowsePath,
            };

#pragma warning restore CC0007
#pragma warning restore CC0004

            return true;
        }

        /// <summary>
        /// Flattens the references of every browse description into one collection with a single
        /// element per target node ID. When a node is reached through more than one description or
        /// reference, PreferNodeElement picks which element is kept. The result is built from the
        /// dictionary's values.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        private UANodeElementCollection CreateNodeElementCollection(
            [NotNull] UABrowsePath nodeBrowsePath,
            [NotNull] Dictionary<BrowseDescription, ReferenceDescriptionCollection> sdkReferences)
        {
            var duplicatesDictionary = new Dictionary<UANodeId, UANodeElement>();

            foreach (KeyValuePair<BrowseDescription, ReferenceDescriptionCollection> pair in sdkReferences)
            {
                BrowseDescription sdkBrowseDescription = pair.Key;
                ReferenceDescriptionCollection sdkReferenceDescriptionCollection = pair.Value;

                List<Exception> warnings;
                // The requested reference type is converted once per description. If that
                // conversion fails, all references of that description are left out.
                Exception exception = MakeNodeId(sdkBrowseDescription.ReferenceTypeId, out UANodeId requestedReferenceTypeId, out warnings);
                if (exception == null)
                {
                    foreach (ReferenceDescription sdkReferenceDescription in sdkReferenceDescriptionCollection)
                    {
                        // References for which CreateNodeElement returns false are left out.
                        if (CreateNodeElement(nodeBrowsePath, sdkReferenceDescription, requestedReferenceTypeId, sdkBrowseDescription, out UANodeElement nodeElement))
                        {
                            UANodeId nodeId = nodeElement.NodeId;

                            UANodeElement otherElement;
                            // Example: a node that is both a HasComponent and a HasProperty target
                            // gets the same Aggregates path element twice. The paths then compare
                            // as equal, so the element found first is kept.
                            if (duplicatesDictionary.TryGetValue(nodeId, out otherElement))
                            {
                                // There already is this node ID; compare values
                                if (PreferNodeElement(nodeElement, otherElement))
                                {
                                    // Existing one is inferior; replace it
                                    duplicatesDictionary[nodeId] = nodeElement;
                                }
                            }
                            else
                            {
                                // No node element for this node ID yet; just add it
                                duplicatesDictionary.AddNew(nodeId, nodeElement);
                            }
                        }
                    }
                }
            }

            return new UANodeElementCollection(duplicatesDictionary.Values.ToList());
        }

        #endregion

        #region Type Conversion Methods

        /// <summary>
        /// Maps an SDK built-in type to the .NET element type used when MakeValueFromSdkVariant
        /// allocates a converted array. Null maps to null, and the caller then falls back to
        /// object. Each mapping matches what ConvertSdkValue produces for that type's elements.
        /// Values outside the switch throw InvalidEnumArgumentException.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static Type ConvertSdkBuiltInType(BuiltInType sdkBuiltInType)
        {
            switch (sdkBuiltInType)
            {
                case BuiltInType.Null:
                    return null;
                case BuiltInType.Boolean:
                    return typeof(bool);
                case BuiltInType.SByte:
                    return typeof(sbyte);
                case BuiltInType.Byte:
                    return typeof(byte);
                case BuiltInType.Int16:
                    return typeof(short);
                case BuiltInType.UInt16:
                    return typeof(ushort);
                case BuiltInType.Int32:
                    return typeof(int);
                case BuiltInType.UInt32:
                    return typeof(uint);
                case BuiltInType.Int64:
                    return typeof(long);
                case BuiltInType.UInt64:
                    return typeof(ulong);
                case BuiltInType.Float:
                    return typeof(float);
                case BuiltInType.Double:
                    return typeof(double);
                case BuiltInType.String:
                    return typeof(string);
                case BuiltInType.DateTime:
                    return typeof(DateTime);
                case BuiltInType.Guid:
                    return typeof(Guid);
                case BuiltInType.ByteString:
                    return typeof(byte[]);
                case BuiltInType.XmlElement:
                    return typeof(System.Xml.XmlElement);
                // Both node ID forms map to UANodeId, because ConvertSdkValue turns a NodeId into
                // an ExpandedNodeId and then into a UANodeId.
                case BuiltInType.NodeId:
                    return typeof(UANodeId);
                case BuiltInType.ExpandedNodeId:
                    return typeof(UANodeId);
                case BuiltInType.StatusCode:
                    return typeof(UAStatusCode);
                case BuiltInType.QualifiedName:
                    return typeof(UAQualifiedName);
                // LocalizedText maps to string, because ConvertSdkValue keeps only the Text of a
                // localized text.
                case BuiltInType.LocalizedText:
                    return typeof(string);
                // Types with no single library counterpart are stored in object arrays.
                case BuiltInType.ExtensionObject:
                    return typeof(object);
                case BuiltInType.DataValue:
                    return typeof(object);
                case BuiltInType.Variant:
                    return typeof(object);
                case BuiltInType.DiagnosticInfo:
                    return typeof(object);
                case BuiltInType.Number:
                    return typeof(object);
                case BuiltInType.Integer:
                    return typeof(object);
                case BuiltInType.UInteger:
                    return typeof(object);
                // Enumeration elements are allocated as Enum.
                case BuiltInType.Enumeration:
                    return typeof(Enum);
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException(Resource1.
                        UAClientSession_ConvertSdkBuiltInType_InvalidBuiltInType);
            }
        }

        /// <summary>
        /// The reverse of ConvertSdkBuiltInType, used only to pick the element type of a converted
        /// array in ConvertValueToSdk. Types without a counterpart return null, and the caller then
        /// keeps the original element type. Example: UANodeId[] becomes an array of NodeId, and
        /// int[] stays int[].
        /// </summary>
        [CanBeNull]
        private static Type ConvertTypeToSdk([NotNull] Type type)
        {
            // Primitive types, DateTime, byte[] and string are stored the same way in the SDK and
            // pass through unchanged.
            if (type == typeof(bool) || type == typeof(sbyte) || type == typeof(byte) || type == typeof(short)
                || type == typeof(ushort) || type == typeof(int) || type == typeof(uint) || type == typeof(long)
                || type == typeof(ulong) || type == typeof(float) || type == typeof(double) || type == typeof(DateTime)
                || type == typeof(byte[]) || type == typeof (string))
            {
                return type;
            }

            if (type == typeof(Guid))
                return typeof(Uuid);
            if (type == typeof(UANodeId))
                return typeof(NodeId);
            if (type == typeof(UAStatusCode))
                return typeof(StatusCode);
            if (type == typeof(UAQualifiedName))
                return typeof(QualifiedName);
            if (type == typeof(UALocalizedText))
                return typeof(LocalizedText);
            // UANodeClass elements become int, matching the scalar branch of ConvertValueToSdk,
            // which stores a node class as its int value.
            if (type == typeof(UANodeClass))
                return typeof(int);

            return null;
        }

        /// <summary>
        /// Converts one SDK value through ConvertSdkValue and then adds a warning, not an error,
        /// when the result is a NaN float or double. Example: double.NaN gives the value NaN,
        /// appends the warning built with code 2309, and returns null.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception ConvertAndCheckSdkValue([CanBeNull] object sdkValue, BuiltInType sdkBuiltInType,
            [CanBeNull] out object value, [NotNull] out List<Exception> warnings)
        {
            var result = ConvertSdkValue(sdkValue, sdkBuiltInType, out value, out warnings);
            if (result != null)
                return result;
            // A null result, such as a null SDK value of a type other than ByteString, needs no
            // check.
            if (value == null)
                return null;
            var valueType = value.GetType();
            var valueTypeCode = Type.GetTypeCode(valueType);
            // The type code is used so that only an exact float or double is unboxed by the casts
            // below.
            if (valueTypeCode == TypeCode.Single)
            {
                if (float.IsNaN((float)value))
                {
                    var warning = UAClientEngineException.Create(2308);
                    warnings.Add(warning);
                }
                return null;
            }
            // The NaN check for double matches the float branch but uses its own warning code.
            if (valueTypeCode == TypeCode.Double)
            {
                if (double.IsNaN((double)value))
                {
                    var warning = UAClientEngineException.Create(2309);
                    warnings.Add(warning);
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Has the signature that ConvertAllWithWarnings expects for element conversion and
        /// forwards to ConvertValueToSdk without any further check.
        /// </summary>
        [CanBeNull]
        private Exception ConvertAndCheckValueToSdk([CanBeNull] object value, [CanBeNull] out object sdkValue,
            [NotNull] out List<Exception> warnings)
        {
            return ConvertValueToSdk(value, out sdkValue, out warnings);
        }

        /// <summary>
        /// Converts one SDK scalar to its library form by testing its runtime type in a fixed
        /// order; the first match wins and values that match none pass through unchanged. A null
        /// ByteString becomes an empty byte array, and other nulls stay null. Always starts with a
        /// fresh warnings list, which the branches that delegate replace with their own.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception ConvertSdkValue([CanBeNull] object sdkValue, BuiltInType sdkBuiltInType,
            [CanBeNull] out object value, [NotNull] out List<Exception> warnings)
        {
            warnings = new List<Exception>();

            // Only the ByteString case turns null into a value; an empty array lets callers treat
            // a missing byte string as zero bytes.
            if (sdkBuiltInType == BuiltInType.ByteString && sdkValue == null)
            {
                value = new byte[] { };
                return null;
            }

            // A DataValue nested inside a variant becomes a UAAttributeData carrying its own
            // status and timestamps.
            var sdkDataValue = sdkValue as DataValue;
            if (sdkDataValue != null)
                return MakeValueFromSdkDataValue(sdkDataValue, out value, out warnings);

            // ExpandedNodeId and NodeId both end up as UANodeId, with the namespace resolved
            // against the current session.
            var sdkExpandedNodeId = sdkValue as ExpandedNodeId;
            if (sdkExpandedNodeId != null)
                return MakeValueFromSdkExpandedNodeId(sdkExpandedNodeId, out value, out warnings);

            // Only Text is kept, so the locale of the localized text is dropped.
            var sdkLocalizedText = sdkValue as LocalizedText;
            if (sdkLocalizedText != null)
            {
                value = sdkLocalizedText.Text;
                return null;
            }
            
            var sdkNodeId = sdkValue as NodeId;
            if (sdkNodeId != null)
                return MakeValueFromSdkNodeId(sdkNodeId, out value, out warnings);

            var sdkQualifiedName = sdkValue as QualifiedName;
            if (sdkQualifiedName != null)
                return MakeValueFromSdkQualifiedName(sdkQualifiedName, out value, out warnings);
            
            // StatusCode and Uuid are structs, so they are tested with a nullable cast, which
            // gives null for any other boxed type.
            var sdkStatusCode = sdkValue as StatusCode?;
            if (sdkStatusCode.HasValue)
            {
                value = UAStatusCode.FromSdkStatusCode(sdkStatusCode.Value);
                return null;
            }

            var sdkUuid = sdkValue as Uuid?;
            if (sdkUuid.HasValue)
            {
                value = (Guid)sdkUuid.Value;
                return null;
            }

            // Only an ExtensionObject whose body is IEncodeable is unwrapped. From here on
            // sdkValue is the body, so a body that is neither EUInformation nor Range is returned
            // as the body itself, not as the ExtensionObject.
            var sdkExtensionObject = sdkValue as ExtensionObject;
            if (sdkExtensionObject != null && sdkExtensionObject.Body is IEncodeable)
            {
                sdkValue = sdkExtensionObject.Body;

                var sdkEucInformation = sdkValue as EUInformation;
                if (sdkEucInformation != null)
                {
                    // Missing description or display name texts, and a null namespace URI, become
                    // empty strings in the UAEUInformation.
                    LocalizedText description = sdkEucInformation.Description;
                    LocalizedText displayName = sdkEucInformation.DisplayName;
#pragma warning disable CC0052
                    var eucInformation = new UAEUInformation
                    {
                        Description = description == null ? "" : description.Text ?? "",
                        DisplayName = displayName == null ? "" : displayName.Text ?? "",
                        NamespaceUriString = sdkEucInformation.NamespaceUri ?? "",
                        UnitId = sdkEucInformation.UnitId,
                    };
#pragma warning restore CC0052
                    value = eucInformation;
                    return null;
                }

                var sdkRange = sdkValue as Range;
                if (sdkRange != null)
                {
                    // An inverted range is still converted but gets a warning carrying both
                    // bounds. Example: Low 10 and High 5 give a UARange(10, 5) plus one warning
                    // built with code 2313.
                    if (sdkRange.Low > sdkRange.High)
                    {
                        warnings.Add(UAClientEngineException.Create(2313,
                            null, sdkRange.Low, sdkRange.High));
                    }
                    value = new UARange(sdkRange.Low, sdkRange.High);
                    return null;
                }
            }

            // Primitive values, and any type not tested above, pass through as they are.
            value = sdkValue;
            return null;
        }

        /// <summary>
        /// Converts one library value to its SDK form. Null stays null. Arrays are converted
        /// element by element into an array typed by ConvertTypeToSdk, and their element warnings
        /// are merged. Scalars of type UALocalizedText, UANodeClass, UANodeId, UAQualifiedName,
        /// UAStatusCode and Guid are translated, and any other value passes through. Only node ID
        /// and qualified name resolution can fail.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception ConvertValueToSdk([CanBeNull] object value, [CanBeNull] out object sdkValue,
            [NotNull] out List<Exception> warnings)
        {
            // The warnings list is created fresh here; the array branch replaces it with the list
            // from ConvertAllWithWarnings.
            warnings = new List<Exception>();

            sdkValue = null;

            // If was null on the input, it stays as null on the output
            if (value == null)
                return null;

            // Check and convert
            var type = value.GetType();

            // Handle arrays first
            if (type.IsArray)
            {
                // We know type is an array, so it will succeed
                Array valueAsArray = (Array)value;
                // GetElementType is not null here, because type.IsArray holds.
                Type elementType = type.GetElementType();

                // Find SDK counterpart
                var sdkElementType = ConvertTypeToSdk(elementType) ?? elementType;

                // Convert the array
                Exception conversionException = valueAsArray.ConvertAllWithWarnings<object, object>(ConvertAndCheckValueToSdk,
                                sdkElementType,
                                delegate(Exception firstWarning, int warningCount)
                                {
                                    // The element warnings are merged into a single warning built
                                    // with code 2310 from the first warning and the total warning
                                    // count.
                                    return UAClientEngineException.Create(2310,
                                        firstWarning, warningCount);
                                }, out Array sdkArray, out warnings);

                // Check return value of conversion; in case of failure, do not overwrite warnings and return immediately
                if (conversionException != null)
                    return conversionException;

                // Only the converted array is returned. The original array is left as it was.
                sdkValue = sdkArray;

                // Fall through to successful return at the bottom
            }
            else
            {
                UALocalizedText localizedText = value as UALocalizedText;
                if (localizedText != null)
                {
                    // Only Text is carried over, so the SDK localized text has no locale.
                    LocalizedText sdkLocalizedText = new LocalizedText(localizedText.Text);
                    // performSdkAction is not needed; will never throw
                    sdkValue = sdkLocalizedText;

                    return null;
                }

                // The above code handled only the non-atomic types. Now for atomic types:

                var nodeClass = value as UANodeClass?;
                if (nodeClass.HasValue)
                {
                    // A node class is sent as its int value, matching the element mapping in
                    // ConvertTypeToSdk.
                    sdkValue = (int) nodeClass.Value;
                    return null;
                }

                // Check scalars

                UANodeId nodeId = value as UANodeId;
                if (nodeId != null)
                {
                    // Resolve namespace index
                    Exception resolveException;
                    // The namespace URI or index of the UANodeId is resolved against the session's
                    // namespace table. On failure, sdkValue stays null and the resolution
                    // exception is returned.
                    resolveException = ResolveNodeId(nodeId, out NodeId sdkNodeId);
                    if (resolveException != null)
                        return resolveException;

                    sdkValue = sdkNodeId;

                    return null;
                }

                UAQualifiedName qualifiedName = value as UAQualifiedName;
                if (qualifiedName != null)
                {
                    Exception resolveException;
                    // The qualified name's URI is mapped to an index through QualifiedName.Create.
                    resolveException = ResolveQualifiedName(qualifiedName, out QualifiedName sdkQualifiedName);
                    if (resolveException != null)
                        return resolveException;

                    sdkValue = sdkQualifiedName;

                    return null;
                }

                UAStatusCode uaStatusCode = value as UAStatusCode;
                if (uaStatusCode != null)
                {
                    StatusCode sdkStatusCode = UAStatusCode.ToStatusCode(uaStatusCode);
                    // performSdkAction is not needed; will never throw
                    sdkValue = sdkStatusCode;
                    
                    return null;
                }

                Guid? guid = value as Guid?;
                if (guid.HasValue)
                {
                    // A Guid becomes the SDK Uuid, mirroring the Uuid-to-Guid conversion in
                    // ConvertSdkValue.
                    Uuid uuid = new Uuid(guid.Value);
                    // performSdkAction is not needed; will never throw
                    sdkValue = uuid;
                    return null;
                }

                // Check for the other scalars of BuiltInType
                sdkValue = value;
            }

            // All happy
            return null;
        }

        /// <summary>
        /// Builds the DataValue for one write. The value goes through MakeSdkVariant, so it is
        /// coerced to the built-in type of the target attribute. The status code and both
        /// timestamps are copied from the attribute data.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        private Exception MakeSdkDataValue([NotNull] UAAttributeData attributeData, UAAttributeId attributeId,
            [CanBeNull] out DataValue sdkDataValue)
        {
            sdkDataValue = null;

            // Convert to SDK Variant
            Variant sdkVariant;
            // The attribute ID is passed as its numeric value so that MakeSdkVariant can look up
            // the attribute's built-in type.
            Exception resultException = MakeSdkVariant(attributeData.Value, (uint) attributeId, out sdkVariant);
            if (resultException != null)
                return resultException;

            DataValue sdkTempValue = null;
            StatusCode sdkStatusCode = UAStatusCode.ToStatusCode(attributeData.StatusCode);
            // The first two delegates format the inputs and the created DataValue into the call's
            // diagnostics details, and the third one builds the value.
            resultException = PerformSdkAction(UASdkCallType.Object, "new DataValue",
                delegate(Call diagnostics)
                {
                    diagnostics.Details = string.Format(CultureInfo.InvariantCulture,
                        "value = {{{0}}}, statusCode = {1}", sdkVariant, sdkStatusCode);
                },
                delegate(Call diagnostics)
                {
                    diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", sdkTempValue);
                },
                delegate
                {
                    sdkTempValue = new DataValue(sdkVariant, sdkStatusCode, attributeData.SourceTimestamp,
                        attributeData.ServerTimestamp);
                });

            // sdkTempValue is left null if the constructor delegate did not run to completion.
            sdkDataValue = sdkTempValue;
            return null;
        }

        /// <summary>
        /// Converts a library value into a Variant for a given attribute. The value goes through
        /// ConvertValueToSdk, and, unless the attribute's built-in type is Variant, it is changed
        /// to the exact system type for that attribute. Example: an int written to an attribute
        /// whose built-in type is Byte is changed to a byte before the Variant is built. Every
        /// failure returns the exception with a default Variant.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception MakeSdkVariant([CanBeNull] object value, uint sdkAttributeId, out Variant sdkVariant)
        {
            // Convert to SDK object as given by the specification
            object sdkNodeValue;
            List<Exception> warnings;
            // Warnings from the conversion are not passed on by this method.
            Exception result = ConvertValueToSdk(value, out sdkNodeValue, out warnings);
            if (result != null)
            {
                sdkVariant = new Variant();
                return result;
            }


            // The specification defines that different AttributeIds are represented by different BuiltInTypes.
            // If those do not match, problems can occur (WriteValue.Encode(), at least). Ensure the object is of precisely that BuiltInType.
            BuiltInType attributeBuiltInType = Attributes.GetBuiltInType(sdkAttributeId);

            object sdkChangedTypeValue = sdkNodeValue;
            if (attributeBuiltInType != BuiltInType.Variant)
            {
                // Only ArrayDimensions is taken as an array attribute (value rank 1), and every
                // other attribute gets a scalar system type.
                int valueRank = sdkAttributeId == Attributes.ArrayDimensions ? 1 : -1;
                Type sdkAttributeType = TypeInfo.GetSystemType(attributeBuiltInType, valueRank);

                // ObjectUtilities.ChangeType returns an exception instead of throwing when the
                // value cannot be changed to the attribute type.
                result = ObjectUtilities.ChangeType(sdkNodeValue, sdkAttributeType, out sdkChangedTypeValue);
                if (result != null)
                {
                    sdkVariant = new Variant();
                    return result;
                }
            }

            Variant tempSdkVariant = new Variant();
            // The Variant is constructed inside PerformSdkAction, and its result is checked before
            // the Variant is used.
            result = PerformSdkAction(UASdkCallType.Method, "new Variant/1",
                delegate
                {
                    tempSdkVariant = new Variant(sdkChangedTypeValue);
                });
            if (result != null)
            {
                sdkVariant = new Variant();
                return result;
            }

            sdkVariant = tempSdkVariant;
            return null;
        }

        /// <summary>
        /// Builds one WriteValue from a write entry and an already resolved local node ID. Only the
        /// DataValue conversion can make it return an exception.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception MakeSdkWriteValue([NotNull] UAWriteEntry writeEntry, [NotNull] NodeId sdkNodeId,
            [CanBeNull] out WriteValue sdkWriteValue)
        {
            sdkWriteValue = null;

            // Convert value to SDK counterpart
            DataValue sdkDataValue;
            Exception result = MakeSdkDataValue(writeEntry.AttributeData, writeEntry.AttributeId, out sdkDataValue);
            if (result != null)
                return result;

            WriteValue sdkTempValue = null;
            result = PerformSdkAction(UASdkCallType.Object, "new WriteValue",
                delegate
                {
                    sdkTempValue = new WriteValue();
                });

            sdkTempValue.NodeId = sdkNodeId;
            // The attribute ID enumeration is cast to the numeric ID that the service expects.
            sdkTempValue.AttributeId = (uint)writeEntry.AttributeId;
            // The entry's index range list is turned into the SDK's index range string.
            sdkTempValue.IndexRange = writeEntry.IndexRangeList.ToSdkIndexRangeString();
            sdkTempValue.Value = sdkDataValue;

            sdkWriteValue = sdkTempValue;
            return null;
        }

        /// <summary>
        /// Used when a DataValue arrives nested inside a variant. Unlike MakeAttributeData, it does
        /// not check that requested timestamps are present.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception MakeValueFromSdkDataValue([NotNull] DataValue sdkDataValue, [CanBeNull] out object value,
            [NotNull] out List<Exception> warnings)
        {
            value = null;
            object innerValue;
            // The inner variant is converted recursively, so nested arrays and special types get
            // the same treatment as top-level values.
            Exception resultException = MakeValueFromSdkVariant(sdkDataValue.WrappedValue, out
                innerValue, out warnings);
            if (resultException != null)
                return resultException;

            value = new UAAttributeData(
                innerValue,
                UAStatusCode.FromSdkStatusCode(sdkDataValue.StatusCode),
                sdkDataValue.SourceTimestamp, sdkDataValue.ServerTimestamp
                );

            return null;
        }

        /// <summary>
        /// Converts an ExpandedNodeId to UANodeId while holding the Serialize lock and after
        /// CheckConnect has passed, because MakeNodeId reads the current session's namespace table.
        /// The warnings list created here is replaced by MakeNodeId's own list.
        /// </summary>
        [CanBeNull]
        private Exception MakeValueFromSdkExpandedNodeId([NotNull] ExpandedNodeId sdkExpandedNodeId,
            [CanBeNull] out object value, [NotNull] out List<Exception> warnings)
        {
            value = null;
            warnings = new List<Exception>();

            lock (Serialize)
            {
                // Ensure connection
                var exception = CheckConnect();
                // Without a connection there is no namespace table, so the connection error is
                // returned and value stays null.
                if (exception != null)
                    return exception;

                // Rebase with the current session's namespace URIs
                exception = MakeNodeId(sdkExpandedNodeId, out UANodeId nodeId, out warnings);
                if (exception != null)
                    return exception;
                
#pragma warning disable CC0004
#pragma warning disable CC0007
                // Done
                value = nodeId;
                return null;
#pragma warning restore CC0007
#pragma warning restore CC0004
            }
        }

        /// <summary>
        /// Wraps a local NodeId in an ExpandedNodeId and reuses the ExpandedNodeId path, so both
        /// forms convert through the same namespace lookup.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception MakeValueFromSdkNodeId([NotNull] NodeId sdkNodeId, [CanBeNull] out object value,
            [NotNull] out List<Exception> warnings)
        {
            ExpandedNodeId sdkExpandedNodeId = null;
            Exception exception = PerformSdkAction(UASdkCallType.Object, "new ExpandedNodeId",
                    delegate(Call diagnostics)
                    {
                        diagnostics.Details = string.Format(CultureInfo.InvariantCulture,
                            "nodeId = \"{0}\"", sdkNodeId);
                    },
                    delegate (Call diagnostics)
                    {
                        diagnostics.Details = string.Format(CultureInfo.InvariantCulture,
                            "@ = \"{0}\"", sdkExpandedNodeId);
                    },
                    delegate
                    {
                        sdkExpandedNodeId = new ExpandedNodeId(sdkNodeId);
                    });

            return MakeValueFromSdkExpandedNodeId(sdkExpandedNodeId, out value, out warnings);
        }

        /// <summary>
        /// Converts a QualifiedName to UAQualifiedName while holding the Serialize lock and after a
        /// connection check, because MakeQualifiedName maps the namespace index through the
        /// session's namespace table.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception MakeValueFromSdkQualifiedName([NotNull] QualifiedName sdkQualifiedName,
            [CanBeNull] out object value, [NotNull] out List<Exception> warnings)
        {
            value = null;
            warnings = new List<Exception>();

            lock (Serialize)
            {
                // Ensure connection
                var exception = CheckConnect();
                if (exception != null)
                    return exception;

                var sessionRecord = GetSessionRecord();

                // Make the name
                exception = MakeQualifiedName(sdkQualifiedName, out UAQualifiedName qualifiedName, out warnings);
                // An index that is not in the namespace table fails here, and value stays null.
                if (exception != null)
                    return exception;

#pragma warning disable CC0004
#pragma warning disable CC0007
                // Done
                value = qualifiedName;
                return null;
#pragma warning restore CC0007
#pragma warning restore CC0004
            }
        }

        /// <summary>
        /// Converts an SDK Variant to a library value. Arrays, meaning value rank one or higher,
        /// are converted element by element into an array typed by ConvertSdkBuiltInType, and
        /// scalars go through ConvertAndCheckSdkValue. Example: a Double array holding a NaN gives
        /// a double[] plus one merged warning built with code 2310. The result is finally passed
        /// through Cls.ConvertToClsType.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception MakeValueFromSdkVariant(Variant sdkVariant, [CanBeNull] out object value,
            [NotNull] out List<Exception> warnings)
        {
            value = null;
            TypeInfo sdkTypeInfo = sdkVariant.TypeInfo;
            object sdkValue = sdkVariant.Value;

            // A variant with no type info is taken as BuiltInType.Null and converted as a scalar.
            BuiltInType sdkBuiltInType = sdkTypeInfo?.BuiltInType ?? BuiltInType.Null;

            // Any rank of one or more takes the array branch, so the value is expected to be a
            // System.Array.
            if (sdkTypeInfo != null && sdkTypeInfo.ValueRank >= ValueRanks.OneDimension)
            {
                var valueAsArray = sdkValue as Array;
                // When the built-in type has no mapping, including Null, the elements are stored
                // in an object array.
                var sdkElementType = ConvertSdkBuiltInType(sdkBuiltInType) ?? typeof (object);

                // Convert the array
                Exception conversionException = valueAsArray.ConvertAllWithWarnings<object, object>(
                    delegate(object input, out object output, out List<Exception> elementWarnings)
                    {
                        // Each element is converted with the array's built-in type, so NaN checks
                        // and the unwrapping of special types apply to every element.
                        return ConvertAndCheckSdkValue(input, sdkBuiltInType, out output, out elementWarnings);
                    },
                    sdkElementType,
                    delegate (Exception firstWarning, int warningCount)
                    {
                        return UAClientEngineException.Create(2310, firstWarning,
                            warningCount);
                    }, out Array nativeArray, out warnings);

                if (conversionException != null)
                    return conversionException;

                // The converted array replaces sdkValue, which then goes through the same final
                // conversion as a scalar.
                sdkValue = nativeArray;
            }
            else
            {
                // Scalar value
                Exception resultException = ConvertAndCheckSdkValue(sdkValue, sdkBuiltInType, out sdkValue,
                    out warnings);
                if (resultException != null)
                    return resultException;
            }

            // The final step applies Cls.ConvertToClsType to the converted value, whether scalar
            // or array.
            value = BriviNex.BaseLib.Cls.ConvertToClsType(sdkValue);
            return null;
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public UAClientSession([NotNull] UAEndpointDescriptor endpointDescriptor)
            : base(endpointDescriptor)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);

            // The cache starts empty and is filled by the resolution methods below.
            _browsePathAssociations = new UABrowsePathAssociations();
        }

        /// <summary>
        /// The base handling runs first; clearing the cache afterwards makes every browse path
        /// resolve again on the new connection.
        /// </summary>
        protected override void OnConnected()
        {
            base.OnConnected();
            _browsePathAssociations.Clear();
        }

        #region Diagnostics

        /// <summary>
        /// Adds BadInvalidTimestamp warnings to the read results in three cases. First, when the
        /// whole call took longer than max(maxAge, 2000) ms, every item gets a warning. Second,
        /// when a requested, non-MinValue timestamp is older than max(maxAge, 5) ms. Third, when a
        /// requested timestamp is more than 23 hours ahead of now. A maxAge equal to int.MaxValue
        /// turns off the first two cases only. warningsArray must have a list for every element of
        /// sdkDataValueArray.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static void CheckSdkReadTimestamps([NotNull] DataValue[] sdkDataValueArray, double maxAge,
            TimestampsToReturn sdkTimestampsToReturn, TimeSpan callTime,
            [NotNull] List<Exception>[] warningsArray)
        {
            int count = sdkDataValueArray.Length;
            bool callTooLong = false;
            TimeSpan maximumAge;
            // Example: maxAge 500 gives a limit of 2000 ms, so a call that took 2.5 s is too long.
            // maxAge 10000 gives a limit of 10 s.
            if (maxAge != int.MaxValue)
            {
                maximumAge = TimeSpan.FromMilliseconds(Math.Max(1.0*maxAge, 2000));
                callTooLong = callTime > maximumAge;
            }

            // The message is built once and shared by every item's warning.
            string actualCallTimeMessageText = null;
            if (callTooLong)
            {
                actualCallTimeMessageText = string.Format(CultureInfo.CurrentCulture,
                    "Physically stale timestamp (response) detected by the client. The Read service call took {0}, while the maximum age requested was {1} milliseconds. This diagnostics is a requirement of UA client certification.",
                    callTime, maxAge);
            }

            // 23 × 3600 × 1000 = 82,800,000 ms, that is, 23 hours.
            double excessiveFutureTimestampInterval = 23*3600*1000.0;
            // The current time is taken once, so every item is compared against the same instant.
            DateTime now = DateTime.UtcNow;
            DateTime latestReasonableTimestamp = now.AddMilliseconds(excessiveFutureTimestampInterval);

            for (int i = 0; i < count; i++)
            {
                List<Exception> warnings = warningsArray[i];

                // A call that took too long flags every item, whatever its own timestamps are.
                if (callTooLong)
                {
#pragma warning disable CC0004
#pragma warning disable CC0007
                    var serviceResult = new UAServiceResult((ServiceResult)StatusCodes.BadInvalidTimestamp)
                    {
                        AdditionalInfo = actualCallTimeMessageText,
                    };
#pragma warning restore CC0007
#pragma warning restore CC0004
                    warnings.Add(new UAServiceException(serviceResult));
                }

                DataValue sdkDataValue = sdkDataValueArray[i];

                if (maxAge != int.MaxValue)
                {
                    // The per-item limit has a 5 ms floor. Example: maxAge 0 gives 5 ms, so a
                    // server timestamp 1 s old produces a warning.
                    TimeSpan workingMaximumAge = TimeSpan.FromMilliseconds(Math.Max(1.0 * maxAge, 5.0));

                    // A timestamp equal to DateTime.MinValue counts as not returned and is never
                    // flagged as stale.
                    if (sdkTimestampsToReturn.Contains(TimestampsToReturn.Server)
                        && (sdkDataValue.ServerTimestamp != DateTime.MinValue)
                        && ((now - sdkDataValue.ServerTimestamp) > workingMaximumAge))
                    {
                        string serverTimestampMessageText = string.Format(CultureInfo.CurrentCulture,
                            "Logically stale server timestamp returned from the Read service detected by the client. The timestamp is {0} and the current UTC date and time is {1}, while the maximum age requested was {2} milliseconds. This diagnostics is a requirement of UA client certification.",
                            sdkDataValue.ServerTimestamp, now, maxAge);
                        UAServiceResult serviceResult = new UAServiceResult((ServiceResult)StatusCodes.BadInvalidTimestamp)
                        {
                            AdditionalInfo = serverTimestampMessageText,
                        };
                        warnings.Add(new UAServiceException(serviceResult));
                    }

                    if (sdkTimestampsToReturn.Contains(TimestampsToReturn.Source)
                        && (sdkDataValue.SourceTimestamp != DateTime.MinValue)
                        && ((now - sdkDataValue.SourceTimestamp) > workingMaximumAge))
                    {
                        string sourceTimestampMessageText = string.Format(CultureInfo.CurrentCulture,
                            "Logically stale source timestamp returned from the Read service detected by the client. The timestamp is {0} and the current UTC date and time is {1}, while the maximum age requested was {2} milliseconds. This diagnostics is a requirement of UA client certification.",
                            sdkDataValue.SourceTimestamp, now, maxAge);
                        UAServiceResult serviceResult = new UAServiceResult((ServiceResult)StatusCodes.BadInvalidTimestamp)
                        {
                            AdditionalInfo = sourceTimestampMessageText,
                        };
                        warnings.Add(new UAServiceException(serviceResult));
                    }
                }

                // The checks for future timestamps run for every maxAge, including int.MaxValue.
                if (sdkTimestampsToReturn.Contains(TimestampsToReturn.Source)
                    && (sdkDataValue.SourceTimestamp > latestReasonableTimestamp))
                {
                    string sourceTimestampMessageText = string.Format(CultureInfo.CurrentCulture,
                        "Source timestamp returned from the Read service too much ahead detected by the client. The timestamp is {0} and the current UTC date and time is {1}. This diagnostics is a requirement of UA client certification.",
                        sdkDataValue.SourceTimestamp, now);
                    var serviceResult = new UAServiceResult((ServiceResult)StatusCodes.BadInvalidTimestamp)
                    {
                        AdditionalInfo = sourceTimestampMessageText,
                    };
                    warnings.Add(new UAServiceException(serviceResult));
                }

                if (sdkTimestampsToReturn.Contains(TimestampsToReturn.Server)
                    && (sdkDataValue.ServerTimestamp > latestReasonableTimestamp))
                {
                    string serverTimestampMessageText = string.Format(CultureInfo.CurrentCulture,
                        "Server timestamp returned from the Read service too much ahead detected by the client. The timestamp is {0} and the current UTC date and time is {1}. This diagnostics is a requirement of UA client certification.",
                        sdkDataValue.ServerTimestamp, now);
                    var serviceResult = new UAServiceResult((ServiceResult)StatusCodes.BadInvalidTimestamp)
                    {
                        AdditionalInfo = serverTimestampMessageText,
                    };
                    warnings.Add(new UAServiceException(serviceResult));
                }
            }
        }

        /// <summary>
        /// Does nothing when every exception is null. Otherwise it passes the whole sequence to
        /// SetServiceExceptionsStackTrace, together with the part of Environment.StackTrace that
        /// SubstringFromOccurrence selects with the newline separator and a count of 3.
        /// </summary>
        private static void SetExceptionsStackTrace([NotNull] IEnumerable<Exception> exceptionEnumerable)
        {
            // Check at least one non-null exception is found
            bool exceptionFound = exceptionEnumerable.Any(delegate(Exception exception)
            {
                return exception != null;
            });
            if (!exceptionFound)
                return;

            // Set exceptions
            UAClientSessionBase.SetServiceExceptionsStackTrace(exceptionEnumerable,
                Environment.StackTrace.SubstringFromOccurrence(Environment.NewLine, 3, StringComparison.Ordinal));
        }

        #endregion

        #region Node Resolution

        /// <summary>
        /// Converts one read result into UAAttributeData. A null DataValue is an error built with
        /// code 2301. The value goes through MakeValueFromSdkVariant. A requested timestamp that
        /// comes back as default(DateTime) is an error when RequireTimestampsAsRequested is set and
        /// a warning otherwise. Example: Both requested, server timestamp missing, flag off: a 2315
        /// warning is added and the data keeps the default server timestamp.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        internal Exception MakeAttributeData([CanBeNull] DataValue sdkDataValue, TimestampsToReturn sdkTimestampsExpected,
            [CanBeNull] out UAAttributeData attributeData, [NotNull] out List<Exception> warnings)
        {
            attributeData = null;
            warnings = new List<Exception>();

            if (sdkDataValue == null)
                return UAClientEngineException.Create(2301);

            // Convert the value
            object value;
            // The warnings list is replaced by the one from the value conversion, and the
            // timestamp warnings are added to it.
            Exception exception = MakeValueFromSdkVariant(sdkDataValue.WrappedValue, out value, out warnings);
            if (exception != null)
                return exception;

            // Check that the timestamps requested have been returned
            if (sdkTimestampsExpected.Contains(TimestampsToReturn.Source)
                && sdkDataValue.SourceTimestamp == default(DateTime))
            {
                exception = UAClientEngineException.Create(2314, "Session.RequireTimestampsAsRequested",
                    null, sdkTimestampsExpected);
                // With the setting on, the missing timestamp fails the entry and any converted
                // value is discarded.
                if (ClientSessionParameters.RequireTimestampsAsRequested)
                    return exception;
                warnings.Add(exception);
            }

            if (sdkTimestampsExpected.Contains(TimestampsToReturn.Server)
                && sdkDataValue.ServerTimestamp == default(DateTime))
            {
                exception = UAClientEngineException.Create(2315, "Session.RequireTimestampsAsRequested",
                    null, sdkTimestampsExpected);
                if (ClientSessionParameters.RequireTimestampsAsRequested)
                    return exception;
                warnings.Add(exception);
            }

            // The data is built even when warnings were added, and both timestamps are copied as
            // received.
            attributeData = new UAAttributeData(value, UAStatusCode.FromSdkStatusCode(sdkDataValue.StatusCode),
                sdkDataValue.SourceTimestamp, sdkDataValue.ServerTimestamp);
            return null;
        }

        /// <summary>
        /// Resolves descriptors to ExpandedNodeIds. A descriptor with a node ID uses it directly. A
        /// descriptor with only a browse path uses the cached association, and otherwise the path
        /// is translated, once per distinct path. Example: four descriptors, two with the same node
        /// ID and two with the same uncached path, give one translation, and both path entries get
        /// its result. This overload does not record associations.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal void ResolveNodeDescriptorArray([NotNull] UANodeDescriptor[] nodeDescriptorArray,
            [NotNull] out Exception[] exceptionArray, [NotNull] out ExpandedNodeId[] sdkExpandedNodeIdArray,
            [NotNull] out List<Exception>[] warningsArray)
        {
            int count = nodeDescriptorArray.Length;

            exceptionArray = new Exception[count];
            sdkExpandedNodeIdArray = new ExpandedNodeId[count];

            // Every entry gets its own warnings list, even when no work follows.
            warningsArray = new List<Exception>[count];
            for (int index = 0; index < count; index++)
                warningsArray[index] = new List<Exception>();

            // An empty input returns empty arrays without touching the session.
            if (count == 0)
                return;

            // Group the descriptors by node ID or by browse path
            var nodeIdIndicesDictionary = new Dictionary<UANodeId, List<int>>();
            var browsePathIndicesDictionary = new Dictionary<UABrowsePath, List<int>>();
            for (int index = 0; index < count; index++)
            {
                UANodeDescriptor nodeDescriptor = nodeDescriptorArray[index];
                // A node ID takes precedence, so a descriptor that has both is never translated.
                if (nodeDescriptor.HasNodeId)
                {
                    UANodeId nodeId = nodeDescriptor.NodeId;
                    List<int> indices;
                    if (!nodeIdIndicesDictionary.TryGetValue(nodeId, out indices))
                    {
                        indices = new List<int>();
                        nodeIdIndicesDictionary.Add(nodeId, indices);
                    }
                    indices.Add(index);
                }
                else
                {
                    UABrowsePath browsePath = nodeDescriptor.BrowsePath;
                    List<int> indices;
                    if (!browsePathIndicesDictionary.TryGetValue(browsePath, out indices))
                    {
                        indices = new List<int>();
                        browsePathIndicesDictionary.Add(browsePath, indices);
                    }
                    indices.Add(index);
                }
            }

            // Use the browse path associations known so far; the remaining browse paths need to be translated
            var browsePathsToTranslateDictionary = new Dictionary<UABrowsePath, List<int>>();
            foreach (KeyValuePair<UABrowsePath, List<int>> pair in browsePathIndicesDictionary)
            {
                UABrowsePath browsePath = pair.Key;
                List<int> indices = pair.Value;

                Exception associatedException;
                UANodeId associatedNodeId;
                // FindNodeId returns false when no association exists. When it returns true,
                // either a cached exception or a node ID is set.
                if (!_browsePathAssociations.FindNodeId(browsePath, out associatedException, out associatedNodeId))
                {
                    browsePathsToTranslateDictionary.AddNew(browsePath, indices);
                }
                else
                {
                    // A cached failure is given to every index that shares the path, without
                    // asking the server again.
                    if (associatedException != null)
                    {
                        foreach (int index in indices)
                            exceptionArray[index] = associatedException;
                        continue;
                    }

                    List<int> nodeIdIndices;
                    if (!nodeIdIndicesDictionary.TryGetValue(associatedNodeId, out nodeIdIndices))
                    {
                        nodeIdIndices = new List<int>();
                        nodeIdIndicesDictionary.Add(associatedNodeId, nodeIdIndices);
                    }
                    // The cached node ID joins the direct node IDs, so it is converted by the same
                    // loop below.
                    nodeIdIndices.AddRange(indices);
                }
            }

            // Convert the node IDs
            foreach (KeyValuePair<UANodeId, List<int>> pair in nodeIdIndicesDictionary)
            {
                UANodeId nodeId = pair.Key;
                List<int> indices = pair.Value;
                // Each distinct node ID is converted once, and that ExpandedNodeId instance is
                // shared by all indices that use it.
                ExpandedNodeId sdkExpandedNodeId = nodeId.ToSdkExpandedNodeId();
                foreach (int index in indices)
                    sdkExpandedNodeIdArray[index] = sdkExpandedNodeId;
            }

            // Translate the browse paths
            int translateCount = browsePathsToTranslateDictionary.Count;
            // When every path was handled directly or from the cache, no translation service call
            // is made.
            if (translateCount == 0)
                return;

            // Two parallel arrays: position i holds a path and the result indices that wait for
            // it.
            var browsePathArray = new UABrowsePath[translateCount];
            var indicesArray = new List<int>[translateCount];
            int translateIndex = 0;
            foreach (KeyValuePair<UABrowsePath, List<int>> pair in browsePathsToTranslateDictionary)
            {
                browsePathArray[translateIndex] = pair.Key;
                indicesArray[translateIndex] = pair.Value;
                translateIndex++;
            }

            Exception[] translateExceptionArray;
            ExpandedNodeId[] translateSdkExpandedNodeIdArray;
            List<Exception>[] translateWarningsArray;
            // TranslateBrowsePaths returns results aligned with browsePathArray.
            TranslateBrowsePaths(browsePathArray, out translateExceptionArray, out translateSdkExpandedNodeIdArray,
                out translateWarningsArray);

            for (translateIndex = 0; translateIndex < translateCount; translateIndex++)
            {
                Exception exception = translateExceptionArray[translateIndex];
                ExpandedNodeId sdkExpandedNodeId = translateSdkExpandedNodeIdArray[translateIndex];
                List<Exception> warnings = translateWarningsArray[translateIndex];
                foreach (int index in indicesArray[translateIndex])
                {
                    // Translation results overwrite the entries, and the warnings are appended to
                    // the lists created at the start.
                    exceptionArray[index] = exception;
                    sdkExpandedNodeIdArray[index] = sdkExpandedNodeId;
                    warningsArray[index].AddRange(warnings);
                }
            }
        }

        /// <summary>
        /// Turns the ExpandedNodeIds of the other overload into NodeIds that are local to the
        /// session. A non-zero ServerIndex is an error built with code 2302. A namespace URI that
        /// the session's table cannot map gives a null NodeId and an error built with code 2303.
        /// The results are then recorded in the browse path cache, so only callers of this overload
        /// fill the cache.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal void ResolveNodeDescriptorArray([NotNull] UANodeDescriptor[] nodeDescriptorArray,
            [NotNull] out Exception[] exceptionArray, [NotNull] out NodeId[] sdkNodeIdArray,
            [NotNull] out List<Exception>[] warningsArray)
        {
            UASessionRecord sessionRecord = GetSessionRecord();

            ExpandedNodeId[] sdkExpandedNodeIdArray;
            ResolveNodeDescriptorArray(nodeDescriptorArray, out exceptionArray, out sdkExpandedNodeIdArray,
                out warningsArray);

            int count = nodeDescriptorArray.Length;
            sdkNodeIdArray = new NodeId[count];
            for (int index = 0; index < count; index++)
            {
                Exception exception = exceptionArray[index];
                ExpandedNodeId sdkExpandedNodeId = sdkExpandedNodeIdArray[index];
                NodeId sdkNodeId = null;
                if (exception == null)
                {
                    // A node on another server cannot be addressed through this session's
                    // services.
                    if (sdkExpandedNodeId.ServerIndex != 0)
                    {
                        exceptionArray[index] = UAClientEngineException.Create(2302);
                    }
                    else
                    {
                        // The URI of the ExpandedNodeId is mapped through the session's namespace
                        // table to a local index.
                        sdkNodeId = ExpandedNodeId.ToNodeId(sdkExpandedNodeId, sessionRecord.SdkSession.NamespaceUris);
                        if (sdkNodeId == null)
                            exceptionArray[index] = UAClientEngineException.Create(2303);
                    }
                }
                sdkNodeIdArray[index] = sdkNodeId;
            }

            // The ExpandedNodeIds of failed entries are cleared so that
            // RecordBrowsePathAssociations stores those entries with a null node ID and their
            // exception.
            for (int index = 0; index < count; index++)
            {
                if (exceptionArray[index] != null)
                    sdkExpandedNodeIdArray[index] = null;
            }

            // Recording happens after the local conversion, so a 2302 or 2303 failure is also
            // cached for the browse path.
            RecordBrowsePathAssociations(nodeDescriptorArray, exceptionArray, sdkExpandedNodeIdArray);
        }

        /// <summary>
        /// Converts a UANodeId to a local NodeId. A long identifier is converted to uint; a value
        /// outside the uint range makes Convert.ToUInt32 throw OverflowException here, outside any
        /// PerformSdkAction. A non-empty namespace URI is mapped through the session's namespace
        /// table, and otherwise the stored namespace index is used.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        internal Exception ResolveNodeId([NotNull] UANodeId nodeId, [CanBeNull] out NodeId sdkNodeId)
        {
            UASessionRecord sessionRecord = GetSessionRecord();
            sdkNodeId = null;

            object identifier = nodeId.Identifier;
            object sdkIdentifier = (identifier is long)
                ? Convert.ToUInt32(identifier, CultureInfo.InvariantCulture)
                : identifier;

            NodeId sdkTempNodeId = null;
            Exception exception;
            // A null or empty URI falls back to the namespace index stored on the UANodeId.
            if (!string.IsNullOrEmpty(nodeId.NamespaceUriString))
            {
                exception = PerformSdkAction(UASdkCallType.Method, "NodeId.Create",
                    delegate
                    {
                        // NodeId.Create maps the URI to an index using the session's namespace
                        // table.
                        sdkTempNodeId = NodeId.Create(sdkIdentifier, nodeId.NamespaceUriString,
                            sessionRecord.SdkSession.NamespaceUris);
                    });
            }
            else
            {
                exception = PerformSdkAction(UASdkCallType.Method, "new NodeId",
                    delegate
                    {
                        // The namespace index is cast to ushort, which is the SDK's index type.
                        sdkTempNodeId = new NodeId(sdkIdentifier, (ushort)nodeId.NamespaceIndex);
                    });
            }
            // On failure, sdkNodeId stays null and the caller's entry gets this exception.
            if (exception != null)
                return exception;

            sdkNodeId = sdkTempNodeId;
            return null;
        }

        /// <summary>
        /// Converts a UAQualifiedName to an SDK QualifiedName by mapping its namespace URI through
        /// the session's namespace table.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        internal Exception ResolveQualifiedName([NotNull] UAQualifiedName qualifiedName,
            [CanBeNull] out QualifiedName sdkQualifiedName)
        {
            UASessionRecord sessionRecord = GetSessionRecord();
            sdkQualifiedName = null;

            QualifiedName sdkTempQualifiedName = null;
            Exception exception = PerformSdkAction(UASdkCallType.Method, "QualifiedName.Create",
                delegate
                {
                    sdkTempQualifiedName = QualifiedName.Create(qualifiedName.Name, qualifiedName.NamespaceUriString,
                        sessionRecord.SdkSession.NamespaceUris);
                });
            if (exception != null)
                return exception;

            sdkQualifiedName = sdkTempQualifiedName;
            return null;
        }

        /// <summary>
        /// Converts an SDK QualifiedName to UAQualifiedName by looking up the URI for its namespace
        /// index. An index not in the table fails with the exception built with code 2304. A null
        /// name becomes an empty string.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected Exception MakeQualifiedName([NotNull] QualifiedName sdkQualifiedName,
            [CanBeNull] out UAQualifiedName qualifiedName, [NotNull] out List<Exception> warnings)
        {
            Contract.Requires<ArgumentNullException>(sdkQualifiedName != null);

            GetSessionRecord();
            qualifiedName = null;
            warnings = new List<Exception>();

            string namespaceUriString;
            // The lookup goes through GetNamespaceUriString, which reads the current session's
            // table.
            Exception exception = GetNamespaceUriString(sdkQualifiedName.NamespaceIndex, out namespaceUriString);
            if (exception != null)
                return exception;

            qualifiedName = new UAQualifiedName(namespaceUriString, sdkQualifiedName.Name ?? string.Empty);
            return null;
        }

        /// <summary>
        /// Converts an ExpandedNodeId to UANodeId. It uses the URI the ExpandedNodeId carries, or,
        /// when that is null, the URI found in the session's table for its index. The UANodeId
        /// keeps both the index and the URI along with the identifier.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [CLSCompliant(false)]
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        protected Exception MakeNodeId([NotNull] ExpandedNodeId sdkExpandedNodeId, [CanBeNull] out UANodeId nodeId,
            [NotNull] out List<Exception> warnings)
        {
            Contract.Requires<ArgumentNullException>(sdkExpandedNodeId != null);

            nodeId = null;
            warnings = new List<Exception>();

            string namespaceUriString = sdkExpandedNodeId.NamespaceUri;
            // Only a null URI triggers the lookup, so an ExpandedNodeId that already carries a URI
            // never fails here.
            if (namespaceUriString == null)
            {
                Exception exception = GetNamespaceUriString(sdkExpandedNodeId.NamespaceIndex, out namespaceUriString);
                if (exception != null)
                    return exception;
            }

            nodeId = new UANodeId(sdkExpandedNodeId.NamespaceIndex, namespaceUriString, sdkExpandedNodeId.Identifier);
            return null;
        }

        #endregion

        #region Call Methods

        /// <summary>
        /// Calls methods in one Call request. Object and method descriptors are resolved per entry.
        /// Entries that fail resolution or argument conversion keep their own exception and are not
        /// sent. The output arguments of good results are converted back into library values. Each
        /// array has one element per call entry, and valueArrayArray elements stay null for failed
        /// entries.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public void CallMethods([NotNull] UACallEntry[] callEntryArray,
            [NotNull] out Exception[] exceptionArray,
            [NotNull] out object[][] valueArrayArray,
            [NotNull] out List<Exception>[] warningsArray)
        {
            Contract.Requires<ArgumentNullException>(callEntryArray != null);
            Contract.Requires<ArgumentException>(
                (callEntryArray == null) || Contract.ForAll(callEntryArray, descriptor => descriptor != null),
                "At least one UACallDescriptor is a null reference.");

            int count = callEntryArray.Length;

            // Value arrays are filled only by postprocessing, so every early return leaves them
            // null.
            valueArrayArray = new object[count][];

            warningsArray = new List<Exception>[count];
            for (int index = 0; index < count; index++)
                warningsArray[index] = new List<Exception>();

            Exception tempException;
            // The using block disposes the returned object on every return inside it.
            using (ExternalConnectAndLock(out tempException))
            {
                // A connection failure is copied to every entry, and nothing is resolved or
                // called.
                if (tempException != null)
                {
                    exceptionArray = new Exception[count];
                    for (int index = 0; index < count; index++)
                        exceptionArray[index] = tempException;
                    return;
                }

                // Do preprocessing
                CallMethodsPreprocess(callEntryArray, out exceptionArray, out CallMethodRequestCollection
                    sdkCallMethodRequestCollection, out int[] indicesToCallArray, out warningsArray);
                // An empty request collection means every entry failed before the call; those
                // exceptions are already in exceptionArray.
                if (sdkCallMethodRequestCollection.Count == 0)
                    return;

                UASessionRecord sessionRecord = GetSessionRecord();

                // Perform the call operation

                // Invoke the service
                var requestHeader = MakeSdkRequestHeader();
                // These are set by the Call delegate and stay null if it fails.
                CallMethodResultCollection sdkResults = null;
                DiagnosticInfoCollection sdkDiagnosticInfos = null;
                ResponseHeader sdkResponseHeader = null;

                // ValidateSdkResponse runs inside the same delegate as the call, so an exception
                // it raises is reported the same way as a failure of the call itself.
                Exception operationException = PerformSdkAction(UASdkCallType.Target,
                    "Session.Call",
                    string.Format(CultureInfo.InvariantCulture,
                        "Count = {0}", sdkCallMethodRequestCollection.Count),
                    delegate
                    {
                        sdkResponseHeader = sessionRecord.SdkSession.Call(requestHeader, sdkCallMethodRequestCollection, out sdkResults, out sdkDiagnosticInfos);
                        UAClientSessionBase.ValidateSdkResponse(sdkResults, sdkCallMethodRequestCollection,
                            sdkDiagnosticInfos, false, false);
                    });

                // Handle operation error
                if (operationException != null)
                {
                    // An operation failure is copied only to the entries that were sent, and the
                    // errors found before the call stay in place.
                    foreach (int index in indicesToCallArray)
                    {
                        exceptionArray[index] = operationException;
                    }
                    return;
                }

                // Convert the three arrays
                CallMethodResult[] sdkResultArray = sdkResults.ToArray();
                // Position i of each result array matches indicesToCallArray[i], because requests
                // were added to the collection in that order.
                this.MakeSdkResultArrays(sdkResponseHeader, sdkResultArray, sdkDiagnosticInfos, delegate(CallMethodResult callMethodResult)
                {
                    return callMethodResult.StatusCode;
                }, out ServiceResult[] sdkErrorArray, out ServiceResult[] sdkSuccessArray, out List<Exception>[] resultWarningsArray);

                // Append the warnings of the called entries
                for (int callIndex = 0; callIndex < indicesToCallArray.Length; callIndex++)
                    warningsArray[indicesToCallArray[callIndex]].AddRange(resultWarningsArray[callIndex]);

                // Do postprocessing
                CallMethodsPostprocess(sdkResultArray, sdkErrorArray, indicesToCallArray, exceptionArray,
                    valueArrayArray);
            }
        }

        /// <summary>
        /// Writes each called entry's result back to its original position. A bad status becomes a
        /// UAServiceException and leaves no values. For a good status, the output arguments are
        /// converted one by one, and the first conversion failure becomes the entry's exception
        /// with a null value array. A good result with null OutputArguments gives a null value
        /// array and no exception.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CallMethodsPostprocess([NotNull] CallMethodResult[] sdkResultArray,
            [NotNull] ServiceResult[] sdkErrorArray, [NotNull] int[] indicesToCallArray,
            [NotNull] Exception[] exceptionArray, [NotNull] object[][] valueArrayArray)
        {
            for (int callIndex = 0; callIndex < indicesToCallArray.Length; callIndex++)
            {
                CallMethodResult sdkResult = sdkResultArray[callIndex];
                ServiceResult sdkError = sdkErrorArray[callIndex];
                // A null error means the status was good, as decided by MakeSdkResultArrays.
                Exception exception = (sdkError == null) ? null : UAServiceException.FromServiceResult(sdkError);
                object[] valueArray = null;
                VariantCollection sdkOutputArgumentsCollection = sdkResult.OutputArguments;
                if (exception == null && sdkOutputArgumentsCollection != null)
                {
                    valueArray = new object[sdkOutputArgumentsCollection.Count];
                    for (int valueIndex = 0; valueIndex < sdkOutputArgumentsCollection.Count; valueIndex++)
                    {
                        Variant sdkOutputArgument = sdkOutputArgumentsCollection[valueIndex];
                        object outputArgumentValue;
                        // The warnings from converting each output argument are not added to the
                        // entry's warnings.
                        exception = MakeValueFromSdkVariant(sdkOutputArgument, out outputArgumentValue,
                            out List<Exception> warnings);
                        // One argument that cannot be converted discards the values already
                        // converted for this entry.
                        if (exception != null)
                        {
                            valueArray = null;
                            break;
                        }
                        valueArray[valueIndex] = outputArgumentValue;
                    }
                }
                // callIndex runs over the sent requests, and sdkIndex is the matching position in
                // the caller's arrays.
                int sdkIndex = indicesToCallArray[callIndex];
                exceptionArray[sdkIndex] = exception;
                valueArrayArray[sdkIndex] = valueArray;
            }

            // Entries that failed before the call also get the stack trace here, because the whole
            // array is passed.
            SetExceptionsStackTrace(exceptionArray);
        }

        /// <summary>
        /// Prepares a Call request. Object and method descriptors are resolved in two separate
        /// batches, and when both fail, the object error is kept. Every input argument is then
        /// converted and wrapped in a Variant once as a test, so a bad argument fails only its own
        /// entry. Only entries without an error get a request, and the list of their indices is
        /// returned. The method resolution warnings are merged into the object resolution warnings.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void CallMethodsPreprocess([NotNull] UACallEntry[] callEntryArray,
            [NotNull] out Exception[] exceptionArray, [NotNull] out CallMethodRequestCollection
                sdkCallMethodRequestCollection, [NotNull] out int[] indicesToCallArray,
            [NotNull] out List<Exception> []warningsArray)
        {
            int count = callEntryArray.Length;

            CallMethodRequestCollection sdkTempMethodRequestCollection = null;
            Exception exception = PerformSdkAction(UASdkCallType.Object, "new CallMethodRequestCollection",
                delegate
                {
                    sdkTempMethodRequestCollection = new CallMethodRequestCollection();
                });

            // Resolve the node descriptors of methods ans objects
            Exception[] objectExceptionArray;
            NodeId[] sdkObjectNodeIdArray;
            // This resolution also supplies the warningsArray that is returned, so the method
            // warnings are merged into it later.
            ResolveNodeDescriptorArray(callEntryArray.Select(entry => entry.ObjectNodeDescriptor).ToArray(), out
                objectExceptionArray, out sdkObjectNodeIdArray, out warningsArray);
            Exception[] methodExceptionArray;
            NodeId[] sdkMethodNodeIdArray;
            // Each batch may make its own translation call, and both batches record browse path
            // associations.
            ResolveNodeDescriptorArray(callEntryArray.Select(entry => entry.MethodNodeDescriptor).ToArray(),
                out methodExceptionArray, out sdkMethodNodeIdArray, out List<Exception>[] warningsArray2);

            // Build combined arrays with pre-call errors 
            exceptionArray = new Exception[count];
            for (int index = 0; index < count; index++)
            {
                Exception resolveException = objectExceptionArray[index];
                // The object error takes precedence, so the method error is kept only when the
                // object resolved.
                if (resolveException != null)
                {
                    exceptionArray[index] = resolveException;
                }
                else
                {
                    exceptionArray[index] = methodExceptionArray[index];
                }
                // An input argument that cannot be converted to its stack type fails only its own
                // entry.
                if (exceptionArray[index] == null)
                {
                    foreach (object inputArgument in callEntryArray[index].InputArguments)
                    {
                        object sdkInputArgument;
                        List<Exception> argumentWarnings;
                        // The ?? operator runs the Variant test only after ConvertValueToSdk has
                        // succeeded, and the test Variant is discarded. This makes
                        // MakeSdkCallMethodRequest's own conversion succeed for the entries that
                        // reach it.
                        Exception argumentException = ConvertValueToSdk(inputArgument, out sdkInputArgument, out argumentWarnings)
                            ?? PerformSdkAction(UASdkCallType.Method, "new Variant/1",
                                delegate
                                {
                                    new Variant(sdkInputArgument);
                                });
                        // The first failing argument ends the check for that entry, and its
                        // exception replaces the null.
                        if (argumentException != null)
                        {
                            exceptionArray[index] = argumentException;
                            break;
                        }
                    }
                }
            }

            List<int> indicesToCallList = new List<int>();

            // Fill the method request the method request collection
            for (int index = 0; index < count; index++)
            {
                // Only entries still free of errors reach MakeSdkCallMethodRequest, whose
                // conversions were already checked above.
                if (exceptionArray[index] == null)
                {
                    UACallEntry callEntry = callEntryArray[index];
                    NodeId sdkObjectNodeId = sdkObjectNodeIdArray[index];
                    NodeId sdkMethodNodeId = sdkMethodNodeIdArray[index];
                    var sdkCallMethodRequest = MakeSdkCallMethodRequest(callEntry, sdkObjectNodeId, sdkMethodNodeId);
                    exception = PerformSdkAction(UASdkCallType.Object, "CallMethodRequestCollection.Add",
                        delegate
                        {
                            sdkTempMethodRequestCollection.Add(sdkCallMethodRequest);
                        });
                    // The index is added in the same order as the request, which keeps the two
                    // aligned for CallMethodsPostprocess.
                    indicesToCallList.Add(index);
                }
            }
            indicesToCallArray = indicesToCallList.ToArray();
            sdkCallMethodRequestCollection = sdkTempMethodRequestCollection;

            // Append all the individual warnings
            for (int index = 0; index < count; index++)
            {
                // The second list of each entry is appended to its first; the second array is not
                // returned.
                List<Exception> warnings = warningsArray[index];
                List<Exception> warnings2 = warningsArray2[index];
                warnings.AddRange(warnings2);
            }
        }

        /// <summary>
        /// Looks up the namespace URI for an index in the session's namespace table. A null result
        /// is reported as an error built with code 2304, and namespaceUriString stays null.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        private Exception GetNamespaceUriString(uint namespaceIndex, [CanBeNull] out string namespaceUriString)
        {
            UASessionRecord sessionRecord = GetSessionRecord();
            namespaceUriString = null;

            var sdkNamespaceUris = sessionRecord.SdkSession.NamespaceUris;

            string tempUriString = null;
            Exception exception = PerformSdkAction(UASdkCallType.Object, "NamespaceTable.GetString",
                delegate
                {
                    tempUriString = sdkNamespaceUris.GetString(namespaceIndex);
                });
            // The result is checked instead of the action's exception, so any failure that leaves
            // the string null gives the same 2304 error.
            if (tempUriString == null)
                return UAClientEngineException.Create(2304);

            namespaceUriString = tempUriString;
            return null;
        }

        /// <summary>
        /// Builds one request from the resolved object and method IDs. Each input argument is
        /// converted again with ConvertValueToSdk and wrapped in a Variant, keeping the order of
        /// the arguments.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private CallMethodRequest MakeSdkCallMethodRequest([NotNull] UACallEntry callEntry,
            [NotNull] NodeId sdkObjectNodeId, [NotNull] NodeId sdkMethodNodeId)
        {
            // Fill the method request
            VariantCollection sdkInputArgumentsCollection = null;
            Exception exception = PerformSdkAction(UASdkCallType.Object, "new VariantCollection",
                    delegate
                    {
                        sdkInputArgumentsCollection = new VariantCollection();
                    });
            foreach (object inputArgument in callEntry.InputArguments)
            {
                // Input arguments are converted with ConvertValueToSdk, so library types such as
                // UANodeId reach the Variant as their stack types.
                object sdkInputArgument;
                List<Exception> argumentWarnings;
                // CallMethodsPreprocess already rejected entries whose arguments fail this
                // conversion or the Variant construction, so only successful conversions reach
                // here.
                ConvertValueToSdk(inputArgument, out sdkInputArgument, out argumentWarnings);
                Variant sdkVariant = new Variant(sdkInputArgument);
                sdkInputArgumentsCollection.Add(sdkVariant);
            }

            CallMethodRequest sdkCallMethodRequest = null;
            exception = PerformSdkAction(UASdkCallType.Object, "new CallMethodRequest",
                delegate
                {
                    sdkCallMethodRequest = new CallMethodRequest();
                });
            // The object and method IDs come from the NodeId overload of
            // ResolveNodeDescriptorArray, so they are local to the session.
            sdkCallMethodRequest.ObjectId = sdkObjectNodeId;
            sdkCallMethodRequest.MethodId = sdkMethodNodeId;
            sdkCallMethodRequest.InputArguments = sdkInputArgumentsCollection;
            return sdkCallMethodRequest;
        }

        /// <summary>
        /// For each result, builds a ServiceResult from its status code, its position, the
        /// diagnostic infos and the response's string table. A Good status puts it in the success
        /// array and any other status in the error array; the other array keeps null at that
        /// position. Example: GoodClamped goes to success, while an Uncertain code goes to error. A
        /// non-good result with no diagnostic infos at all also gets the warning built with code
        /// 2311.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void MakeSdkResultArrays<TSdkResult>([NotNull] ResponseHeader sdkResponseHeader,
            [NotNull] TSdkResult[] sdkResultArray, [CanBeNull] DiagnosticInfoCollection sdkDiagnosticInfos,
            [NotNull] Func<TSdkResult, StatusCode> sdkStatusCodeFunc,
            [NotNull] out ServiceResult[] sdkErrorArray, [NotNull] out ServiceResult[] sdkSuccessArray,
            [NotNull] out List<Exception>[] warningsArray)
        {
            int count = sdkResultArray.Length;

            sdkErrorArray = new ServiceResult[count];
            sdkSuccessArray = new ServiceResult[count];

            warningsArray = new List<Exception>[count];
            for (int index = 0; index < count; index++)
            {
                ServiceResult sdkError = null;
                ServiceResult sdkSuccess = null;
                List<Exception> warnings = new List<Exception>();

                var sdkResult = sdkResultArray[index];
                // The selector picks the status code from each kind of result: a CallMethodResult,
                // a DataValue, a BrowsePathResult or a bare StatusCode.
                StatusCode sdkStatusCode = sdkStatusCodeFunc.Invoke(sdkResult);
                ServiceResult sdkServiceResult = null;
                // A copy of the loop index, captured by the delegates below.
                var sdkIndex = index;
                Exception exception = PerformSdkAction(UASdkCallType.Object, "new ServiceResult",
                    delegate(Call diagnostics)
                    {
                        diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "code = \"{0}\", index = {1}",
                            sdkStatusCode, sdkIndex);
                    },
                    delegate (Call diagnostics)
                    {
                        diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", sdkServiceResult);
                    },
                    delegate
                    {
                        // The position is passed so that the ServiceResult can pick the matching
                        // entry of the diagnostic info collection.
                        sdkServiceResult = new ServiceResult(sdkStatusCode, sdkIndex, sdkDiagnosticInfos, sdkResponseHeader.StringTable);
                    });

                var isGood = false;
                exception = PerformSdkAction(UASdkCallType.Object, "StatusCode.IsGood",
                    delegate(Call diagnostics)
                    {
                        diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "code = \"{0}\"",
                            sdkStatusCode);
                    },
                    delegate (Call diagnostics)
                    {
                        diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", isGood);
                    },
                    delegate
                    {
                        // StatusCode.IsGood is true only for codes of Good severity, so Uncertain
                        // codes are treated as errors here.
                        isGood = StatusCode.IsGood(sdkStatusCode);
                    });

                if (isGood)
                {
                    sdkSuccess = sdkServiceResult;
                }
                else
                {
                    sdkError = sdkServiceResult;
                    // The warning is added only when no diagnostic infos came back at all, not
                    // when the collection lacks an entry for this index.
                    if (sdkDiagnosticInfos == null  || sdkDiagnosticInfos.Count == 0)
                    {
                        warnings.Add(UAClientEngineException.Create(2311));
                    }
                }

                sdkErrorArray[index] = sdkError;
                sdkSuccessArray[index] = sdkSuccess;
                warningsArray[index] = warnings;
            }
        }

        #endregion

        #region ReadAttributes

        /// <summary>
        /// Reads attributes in one Read request, passing maximumAge and the requested timestamps to
        /// the server. Entries that fail resolution keep their own exception. Results are converted
        /// by MakeAttributeData, with timestamp and staleness warnings added per entry. The early
        /// returns inside the using block skip the SetExceptionsStackTrace call at the end.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void ReadAttributes([NotNull] UAReadEntry[] readEntryArray, double maximumAge,
            TimestampsToReturn sdkTimestampsToReturn,
            [NotNull] out Exception[] exceptionArray,
            [NotNull] out UAAttributeData[] attributeDataArray,
            [NotNull] out List<Exception>[] warningsArray)
        {
            Contract.Requires<ArgumentNullException>(readEntryArray != null);
            Contract.Requires<ArgumentException>(
                (readEntryArray == null) || Contract.ForAll(readEntryArray, descriptor => descriptor != null),
                "At least one UACallDescriptor is a null reference.");

            int count = readEntryArray.Length;

            // Attribute data is filled only for entries that were read successfully, and stays
            // null elsewhere.
            attributeDataArray = new UAAttributeData[count];

            warningsArray = new List<Exception>[count];
            for (int index = 0; index < count; index++)
                warningsArray[index] = new List<Exception>();

            Exception tempException;
            using (ExternalConnectAndLock(out tempException))
            {
                // A connection failure is copied to every entry.
                if (tempException != null)
                {
                    exceptionArray = new Exception[count];
                    for (int index = 0; index < count; index++)
                        exceptionArray[index] = tempException;
                    return;
                }

                // Do preprocessing
                int[] indicesToReadArray;
                ReadValueIdCollection sdkReadValueIdCollection;
                // Preprocessing replaces both exceptionArray and warningsArray with the results of
                // resolution.
                ReadAttributesPreprocess(readEntryArray, out exceptionArray, out indicesToReadArray,
                    out sdkReadValueIdCollection, out warningsArray);
                // When nothing resolved, the resolution errors are returned without calling Read.
                if (sdkReadValueIdCollection.Count == 0)
                    return;

                // Perform the read operation
                DataValue[] sdkDataValueArray;
                ServiceResult[] sdkErrorArray;
                List<Exception>[] readWarningsArray;
                // ReadDataValues returns one exception for the whole service call. Its per-item
                // errors are not read below, because MakeAttributeData converts each status code
                // into the attribute data.
                Exception readException = ReadDataValues(maximumAge, sdkTimestampsToReturn, sdkReadValueIdCollection,
                    out sdkDataValueArray, out sdkErrorArray, out readWarningsArray);
                // A failed Read is copied only to the entries that were sent.
                if (readException != null)
                {
                    foreach (int index in indicesToReadArray)
                    {
                        exceptionArray[index] = readException;
                    }
                    return;
                }

                // Do postprocessing
                int readIndex = 0;
                // readIndex follows the order of the requests. Example: with four entries where
                // entry 1 failed, the indices are [0, 2, 3], and results 0, 1 and 2 go to entries
                // 0, 2 and 3.
                foreach (int index in indicesToReadArray)
                {
                    DataValue sdkDataValue = sdkDataValueArray[readIndex];
                    List<Exception> readWarnings = readWarningsArray[readIndex];
                    readIndex++;

                    UAAttributeData attributeData;
                    List<Exception> attributeWarnings;
                    // The requested timestamps are passed on, so MakeAttributeData can flag the
                    // ones that are missing.
                    Exception exception = MakeAttributeData(sdkDataValue, sdkTimestampsToReturn, out attributeData,
                        out attributeWarnings);
                    // The conversion warnings are added to the read warnings of this item, and the
                    // combined list is appended to the entry's warnings.
                    readWarnings.AddRange(attributeWarnings);

                    exceptionArray[index] = exception;
                    attributeDataArray[index] = attributeData;
                    warningsArray[index].AddRange(readWarnings);
                }
            }

            SetExceptionsStackTrace(exceptionArray);
        }

        /// <summary>
        /// Resolves the read entries and builds a ReadValueId for each one that resolved, using its
        /// attribute and index range. The index array returned lists those entries in the order
        /// their requests were added.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
 private void ReadAttributesPreprocess([NotNull] UAReadEntry[] readEntryArray, [NotNull] out Exception[]
             exceptionArray, [NotNull] out int[] indicesToReadArray, [NotNull] out ReadValueIdCollection
             sdkReadValueIdCollection, [NotNull] out List<Exception>[] warningsArray)
        {
            int count = readEntryArray.Length;

            // Resolve node descriptors; this gives exceptions for individual entries
            NodeId[] sdkNodeIdArray;
            // Resolution also records browse path associations, and it sets the exception and
            // warnings arrays that are returned.
            ResolveNodeDescriptorArray(readEntryArray.Select(entry => entry.NodeDescriptor).ToArray(),
                out exceptionArray, out sdkNodeIdArray, out warningsArray);

            // Prepare actually executed list
            List<int> btroIndices = new List<int>();

            Exception exception;

            // Fill the value collection
            ReadValueIdCollection sdkCollection = null;
            exception = PerformSdkAction(UASdkCallType.Object, "new ReadValueIdCollection",
                delegate
                {
                    sdkCollection = new ReadValueIdCollection();
                });
            for (int index = 0; index < count; index++)
            {
                UAReadEntry btroEntry = readEntryArray[index];
                Exception nodeIdException = exceptionArray[index];
                NodeId sdkNodeId = sdkNodeIdArray[index];
                // Entries with a resolution error get no request and no index.
                if (nodeIdException == null)
                {
                    ReadValueId sdkReadValueId = null;
                    exception = PerformSdkAction(UASdkCallType.Object, "new ReadValueId",
                        delegate
                        {
                            sdkReadValueId = new ReadValueId();
                        });
                    sdkReadValueId.NodeId = sdkNodeId;
                    sdkReadValueId.AttributeId = (uint)btroEntry.AttributeId;
                    sdkReadValueId.IndexRange = btroEntry.IndexRangeList.ToSdkIndexRangeString();
                    // A null DataEncoding asks for the default encoding.
                    sdkReadValueId.DataEncoding = null;
                    exception = PerformSdkAction(UASdkCallType.Object, "ReadValueIdCollection.Add",
                        delegate(Call diagnostics)
                        {
                            diagnostics.Details = string.Format(CultureInfo.InvariantCulture,
                                "item.NodeId = \"{0}\", item.AttributeId = {1}, item.IndexRange = \"{2}\", item.DataEncoding = \"{3}\"",
                                sdkReadValueId.NodeId, sdkReadValueId.AttributeId, sdkReadValueId.IndexRange, sdkReadValueId.DataEncoding);
                        },
                        delegate(Call diagnostics)
                        {
                            diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "Count = {0}",
                                sdkCollection.Count);
                        },
                        delegate
                        {
                            sdkCollection.Add(sdkReadValueId);
                        });
                    // The index is added right after its request, so position k of
                    // indicesToReadArray matches request k.
                    btroIndices.Add(index);
                }
            }
            indicesToReadArray = btroIndices.ToArray();
            sdkReadValueIdCollection = sdkCollection;
        }

        /// <summary>
        /// Calls Read once and measures how long it takes. Fewer results than requests is an error.
        /// Otherwise the results are split into error and success arrays with per-item warnings,
        /// and CheckSdkReadTimestamps then adds timestamp warnings. On every error return, all
        /// three output arrays stay null.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Exception ReadDataValues(double maxAge, TimestampsToReturn sdkTimestampsToReturn,
            [NotNull] ReadValueIdCollection sdkValuesToRead, [CanBeNull] out DataValue[] sdkDataValueArray,
            [CanBeNull] out ServiceResult[] sdkErrorArray, [CanBeNull] out List<Exception>[] warningsArray)
        {
            UASessionRecord sessionRecord = GetSessionRecord();

            sdkDataValueArray = null;
            sdkErrorArray = null;
            warningsArray = null;

            // Invoke the service
            var requestHeader = MakeSdkRequestHeader();
            DataValueCollection sdkResults = null;
            DiagnosticInfoCollection sdkDiagnosticInfos = null;
            ResponseHeader sdkResponseHeader = null;

            TimeSpan callTime = TimeSpan.Zero;
            Exception exception = PerformSdkAction(UASdkCallType.Target, "Session.Read",
                delegate(Call diagnostics)
                {
                    diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "Count = {0}", sdkValuesToRead.Count);
                    // MeasureCall makes the diagnostics record CallTime, which the second delegate
                    // copies into callTime for the staleness check.
                    diagnostics.MeasureCall = true;
                },
                delegate(Call diagnostics)
                {
                    callTime = diagnostics.CallTime;
                },
                delegate
                {
                    sdkResponseHeader = sessionRecord.SdkSession.Read(requestHeader, maxAge, sdkTimestampsToReturn,
                        sdkValuesToRead, out sdkResults, out sdkDiagnosticInfos);
                    // ValidateSdkResponse runs inside the delegate, so an exception it raises is
                    // returned like one from Read.
                    UAClientSessionBase.ValidateSdkResponse(sdkResults, sdkValuesToRead, sdkDiagnosticInfos, true, false);
                });
            if (exception != null)
                return exception;

            // Only a shortfall is tested here. Example: 3 results for 4 requests gives the error
            // built with code 2312, carrying both counts.
            if (sdkResults.Count < sdkValuesToRead.Count)
            {
                return UAClientEngineException.Create(2312, null, sdkResults.Count, sdkValuesToRead.Count);
            }

            // Convert the three arrays
            sdkDataValueArray = sdkResults.ToArray();
            this.MakeSdkResultArrays(sdkResponseHeader, sdkDataValueArray, sdkDiagnosticInfos,
                delegate(DataValue dataValue) { return dataValue.StatusCode; }, out sdkErrorArray, out ServiceResult[] sdkSuccessArray, out warningsArray);

            // callTime stays TimeSpan.Zero if the second delegate did not run, so no call-time
            // warning can arise in that case.
            CheckSdkReadTimestamps(sdkDataValueArray, maxAge, sdkTimestampsToReturn, callTime, warningsArray);

            return null;
        }

        /// <summary>
        /// Stores the resolution outcome of every descriptor that has a browse path. A success
        /// stores the node ID, converted through MakeNodeId. An exception that is not a
        /// UAServiceException is always stored, while a UAServiceException is stored only when its
        /// code bits are in a fixed list of eight values. Other service exceptions are not stored,
        /// so that path is resolved again next time. A descriptor with both a node ID and a browse
        /// path stores its node ID for the path.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void RecordBrowsePathAssociations([NotNull] UANodeDescriptor[] nodeDescriptorArray, [NotNull]
            Exception[] exceptionArray, [NotNull] ExpandedNodeId[] sdkExpandedNodeIdArray)
        {
            int count = nodeDescriptorArray.Length;
            for (int index = 0; index < count; index++)
            {
                UANodeDescriptor descriptor = nodeDescriptorArray[index];
                UABrowsePath nodeBrowsePath = descriptor.BrowsePath;
                if (!nodeBrowsePath.IsNull)
                {
                    Exception exception = exceptionArray[index];
                    ExpandedNodeId sdkExpandedNodeId = sdkExpandedNodeIdArray[index];

                    bool isNodeIdFailure = false;
                    var serviceException = exception as UAServiceException;
                    if (serviceException != null)
                    {
                        // Only the code bits are compared, so the severity and sub-code flags of
                        // the status do not matter.
                        int statusCodeToCheck = serviceException.ServiceResult.StatusCode.CodeBits;
                        if (statusCodeToCheck == 0x8033
                            || statusCodeToCheck == 0x8034
                            || statusCodeToCheck == 0x800F
                            || statusCodeToCheck == 0x8060
                            || statusCodeToCheck == 0x406C
                            || statusCodeToCheck == 0x806D
                            || statusCodeToCheck == 0x806E
                            || statusCodeToCheck == 0x806F
                        )
                        {
                            isNodeIdFailure = true;
                        }
                    }

                    // A null exception also takes this branch, because serviceException is then
                    // null.
                    if ((serviceException == null) || isNodeIdFailure)
                    {
                        UANodeId nodeId = null;

                        // The MakeNodeId exception, if any, replaces the null exception and is
                        // stored with a null node ID.
                        if (exception == null)
                        {
                            List<Exception> warnings;
                            exception = MakeNodeId(sdkExpandedNodeId, out nodeId, out warnings);
                        }

                        // The association records either an exception or a node ID for the path.
                        _browsePathAssociations.SetAssociation(exception, nodeId, nodeBrowsePath);
                    }
                }
            }
        }

        /// <summary>
        /// Translates browse paths in one TranslateBrowsePathsToNodeIds request. It checks the
        /// connection, converts each path to an SDK BrowsePath, sends the valid ones, and takes the
        /// first target of each good result. Output arrays are aligned with browsePathArray; failed
        /// paths have a null ExpandedNodeId and their exception, and per-result warnings are added
        /// only for paths that were sent.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void TranslateBrowsePaths([NotNull] UABrowsePath[] browsePathArray, [NotNull] out Exception[]
                exceptionArray, [NotNull] out ExpandedNodeId[] sdkExpandedNodeIdArray,
            [NotNull] out List<Exception>[] warningsArray)
        {
            int count = browsePathArray.Length;

            exceptionArray = new Exception[count];
            sdkExpandedNodeIdArray = new ExpandedNodeId[count];

            warningsArray = new List<Exception>[count];
            for (int i = 0; i < count; i++)
                warningsArray[i] = new List<Exception>();

            // Without a connection, every path gets the same exception and the ExpandedNodeIds
            // stay null.
            Exception exception = CheckConnect();
            if (exception != null)
            {
                for (int i = 0; i < count; i++)
                {
                    exceptionArray[i] = exception;
                }
                return;
            }
            UASessionRecord sessionRecord = GetSessionRecord();

            int[] indicesToTranslate;
            BrowsePathCollection sdkBrowsePathCollection;
            // Preprocessing replaces exceptionArray with one that holds the per-path conversion
            // errors.
            TranslateBrowsePathsPreprocess(browsePathArray, out exceptionArray, out indicesToTranslate,
                out sdkBrowsePathCollection);

            // When no path could be converted, only the preprocessing errors are returned.
            if (sdkBrowsePathCollection.Count == 0)
                return;

            var requestHeader = MakeSdkRequestHeader();
            BrowsePathResultCollection sdkResults = null;
            DiagnosticInfoCollection sdkDiagnosticInfoCollection = null;
            ResponseHeader sdkResponseHeader = null;

            // ValidateSdkResponse runs inside the same delegate, so its exceptions are reported
            // like a failed translation.
            exception = PerformSdkAction(UASdkCallType.Target,
                "Session.TranslateBrowsePathsToNodeIds",
                string.Format(CultureInfo.CurrentCulture,
                    "Count = {0}", sdkBrowsePathCollection.Count),
                delegate
                {
                    sdkResponseHeader = sessionRecord.SdkSession.TranslateBrowsePathsToNodeIds(requestHeader,
                        sdkBrowsePathCollection, out sdkResults, out sdkDiagnosticInfoCollection);
                    UAClientSessionBase.ValidateSdkResponse(sdkResults, sdkBrowsePathCollection,
                        sdkDiagnosticInfoCollection, false, false);
                });
            // A failed call is copied only to the paths that were sent.
            if (exception != null)
            {
                foreach (int index in indicesToTranslate)
                {
                    exceptionArray[index] = exception;
                }
                return;
            }

            BrowsePathResult[] sdkResultArray = sdkResults.ToArray();
            // Position i of each result array matches indicesToTranslate[i], because paths were
            // added in that order.
            this.MakeSdkResultArrays(sdkResponseHeader, sdkResultArray, sdkDiagnosticInfoCollection,
                delegate(BrowsePathResult browsePathResult) { return browsePathResult.StatusCode; }, out ServiceResult[]
                sdkErrorArray, out ServiceResult[] sdkSuccessArray, out List<Exception>[] resultWarningsArray);

            // Append the warnings of the translated browse paths
            for (int translateIndex = 0; translateIndex < indicesToTranslate.Length; translateIndex++)
                warningsArray[indicesToTranslate[translateIndex]].AddRange(resultWarningsArray[translateIndex]);

            TranslateBrowsePathsPostprocess(exceptionArray, sdkExpandedNodeIdArray, indicesToTranslate, 
                sdkResultArray, sdkErrorArray);
        }

        /// <summary>
        /// Turns each translation result into an ExpandedNodeId or an exception. An error status
        /// becomes a UAServiceException. An empty target list gives the error built with code 2305.
        /// A first target with a remaining path index other than uint.MaxValue is incomplete and
        /// gives code 2306 or 2316, depending on the result's status code.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void TranslateBrowsePathsPostprocess([NotNull] Exception[] exceptionArray,
            [NotNull] ExpandedNodeId[] sdkExpandedNodeIdArray, [NotNull] int[] indicesToTranslateArray,
            [NotNull] BrowsePathResult[] sdkResultArray, [NotNull] ServiceResult[] sdkErrorArray)
        {
            for (int translateIndex = 0; translateIndex < indicesToTranslateArray.Length; translateIndex++)
            {
                BrowsePathResult sdkResult = sdkResultArray[translateIndex];
                ServiceResult sdkError = sdkErrorArray[translateIndex];
                Exception exception = (sdkError == null) ? null : UAServiceException.FromServiceResult(sdkError);
                ExpandedNodeId sdkExpandedNodeId = null;
                BrowsePathTargetCollection sdkTargetCollection = null;
                if (exception == null)
                {
                    // Targets are read only for results that MakeSdkResultArrays did not put into
                    // the error array.
                    sdkTargetCollection = sdkResult.Targets;
                    if (sdkTargetCollection.Count == 0)
                        exception = UAClientEngineException.Create(2305);
                }
                BrowsePathTarget sdkTarget = null;
                if (exception == null)
                {
                    // Only the first target is used, so a path that matches several nodes resolves
                    // to the first one returned.
                    sdkTarget = sdkTargetCollection[0];
                    // A remaining path index of uint.MaxValue marks a target that matched the
                    // whole relative path.
                    if (sdkTarget.RemainingPathIndex != uint.MaxValue)
                    {
                        if (sdkResult.StatusCode == StatusCodes.UncertainReferenceOutOfServer)
                        {
                            exception = UAClientEngineException.Create(2306);
                        }
                        else
                        {
                            exception = UAClientEngineException.Create(2316);
                        }
                    }
                }
                if (exception == null)
                {
                    // Assemble a NodeId from the sdk target
                    sdkExpandedNodeId = sdkTarget.TargetId;
                }
                // translateIndex counts the sent paths, and sdkTranslateIndex is the path's
                // position in the caller's arrays.
                int sdkTranslateIndex = indicesToTranslateArray[translateIndex];
                exceptionArray[sdkTranslateIndex] = exception;
                sdkExpandedNodeIdArray[sdkTranslateIndex] = sdkExpandedNodeId;
            }
            // The whole exception array is passed, so preprocessing errors also get the stack
            // trace.
            SetExceptionsStackTrace(exceptionArray);
        }

        /// <summary>
        /// Converts each browse path into an SDK BrowsePath by resolving its starting node, and
        /// each element's reference type and target name, against the session's namespaces. The
        /// first failure in a path becomes that path's exception, and the path is skipped. Indices
        /// of paths that were added are returned in the order they were added.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void TranslateBrowsePathsPreprocess([NotNull] UABrowsePath[] browsePathArray,
            [NotNull] out Exception[] exceptionArray,
            [NotNull] out int[] indicesToTranslateArray,
            [NotNull] out BrowsePathCollection sdkBrowsePathCollection)
        {
            int count = browsePathArray.Length;

            exceptionArray = new Exception[count];

            List<int> indicesToTranslateList = new List<int>();

            BrowsePathCollection sdkTempPathCollection = null;
            Exception exception = PerformSdkAction(UASdkCallType.Object, "new BrowsePathCollection",
                delegate
                {
                    sdkTempPathCollection = new BrowsePathCollection();
                });

            for (int index = 0; index < count; index++)
            {
                UABrowsePath browsePath = browsePathArray[index];

                BrowsePath sdkBrowsePath;
                // A starting node that cannot be resolved skips the path before any element is
                // built.
                Exception resolveException = ResolveNodeId(browsePath.StartingNodeId, out NodeId sdkObjectNodeId);
                if (resolveException != null)
                {
                    exceptionArray[index] = resolveException;
                    continue;
                }
                RelativePath sdkRelativePath = new RelativePath();
                // Elements are added to the collection that the new RelativePath holds, so the
                // relative path is filled in place.
                RelativePathElementCollection sdkCollection = sdkRelativePath.Elements;

                // Holds the first element failure, because the break only leaves the inner loop;
                // the check after it then skips the path.
                Exception resolveException2 = null;
                foreach (var abpElement in browsePath.Elements)
                {
                    resolveException = ResolveNodeId(abpElement.ReferenceTypeId, out NodeId sdkReferenceTypeId);
                    if (resolveException != null)
                    {
                        resolveException2 = resolveException;
                        break;
                    }

                    resolveException = ResolveQualifiedName(abpElement.TargetName, out QualifiedName
                        sdkBrowseName);
                    if (resolveException != null)
                    {
                        resolveException2 = resolveException;
                        break;
                    }

                    // The element copies IncludeSubtypes and the inverse flag from the library
                    // element, together with the resolved reference type and target name.
                    RelativePathElement sdkRelativePathElement = new RelativePathElement
                    {
                        IncludeSubtypes = abpElement.IncludeSubtypes,
                        IsInverse = abpElement.ReferenceIsInverse,
                        ReferenceTypeId = sdkReferenceTypeId,
                        TargetName = sdkBrowseName,
                    };
                    sdkCollection.Add(sdkRelativePathElement);
                }
                if (resolveException2 != null)
                {
                    exceptionArray[index] = resolveException2;
                    continue;
                }

                sdkBrowsePath = new BrowsePath
                {
                    StartingNode = sdkObjectNodeId,
                    RelativePath = sdkRelativePath,
                };
                exception = PerformSdkAction(UASdkCallType.Object, "BrowsePathCollection.Add",
                    delegate
                    {
                        sdkTempPathCollection.Add(sdkBrowsePath);
                    });
                // The index is added right after its BrowsePath, keeping it aligned with the
                // request collection.
                indicesToTranslateList.Add(index);
            }
            indicesToTranslateArray = indicesToTranslateList.ToArray();
            sdkBrowsePathCollection = sdkTempPathCollection;
        }

        #endregion

        #region WriteAttributes

        /// <summary>
        /// Writes attributes in one Write request. Entries that fail resolution or value conversion
        /// keep their own exception and are not sent. Every entry gets a UAWriteOutcome, even a
        /// failed one. For good results, the outcome records whether the server returned
        /// GoodClamped or GoodCompletesAsynchronously. The early returns inside the using block
        /// skip the final SetExceptionsStackTrace call.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void WriteAttributes([NotNull] UAWriteEntry[] writeEntryArray,
            [NotNull] out Exception[] exceptionArray,
            [NotNull] out UAWriteOutcome[] outcomeArray,
            [NotNull] out List<Exception>[] warningsArray)
        {
            Contract.Requires<ArgumentNullException>(writeEntryArray != null);
            Contract.Requires<ArgumentException>(
                (writeEntryArray == null) || Contract.ForAll(writeEntryArray, descriptor => descriptor != null),
                "At least one UACallDescriptor is a null reference.");

            int count = writeEntryArray.Length;

            exceptionArray = new Exception[count];
            outcomeArray = new UAWriteOutcome[count];

            warningsArray = new List<Exception>[count];
            for (int index = 0; index < count; index++)
            {
                // Outcomes are created for every entry before any work, so failed entries return
                // an outcome with default flags instead of null.
                outcomeArray[index] = new UAWriteOutcome();
                warningsArray[index] = new List<Exception>();
            }

            Exception tempException;
            using (ExternalConnectAndLock(out tempException))
            {
                // A connection failure is copied to every entry.
                if (tempException != null)
                {
                    for (int index = 0; index < count; index++)
                        exceptionArray[index] = tempException;
                    return;
                }

                UASessionRecord sessionRecord = GetSessionRecord();

                // Do preprocessing
                int[] indicesToWriteArray;
                WriteValueCollection sdkWriteValueCollection;
                // Preprocessing replaces the exception and warnings arrays with resolution and
                // conversion results.
                WriteAttributesPreprocess(writeEntryArray, out exceptionArray, out indicesToWriteArray,
                    out sdkWriteValueCollection, out warningsArray);
                // When nothing could be written, the errors found before the call are returned
                // without calling Write.
                if (sdkWriteValueCollection.Count == 0)
                    return;

                // Invoke the service
                var requestHeader = MakeSdkRequestHeader();
                StatusCodeCollection sdkResults = null;
                DiagnosticInfoCollection sdkDiagnosticInfos = null;
                ResponseHeader sdkResponseHeader = null;

                // Write and ValidateSdkResponse run in one delegate, so a failure of either is
                // reported as one operation exception.
                Exception operationException = PerformSdkAction(UASdkCallType.Target,
                    "Session.Write",
                    string.Format(CultureInfo.CurrentCulture,
                        "Count = {0}", sdkWriteValueCollection.Count),
                    delegate
                    {
                        sdkResponseHeader = sessionRecord.SdkSession.Write(requestHeader, sdkWriteValueCollection,
                            out sdkResults, out sdkDiagnosticInfos);
                        UAClientSessionBase.ValidateSdkResponse(sdkResults, sdkWriteValueCollection,
                            sdkDiagnosticInfos, false, false);
                    });

                // Handle operation error
                if (operationException != null)
                {
                    // The operation exception is copied only to the entries that were sent.
                    foreach (int index in indicesToWriteArray)
                    {
                        exceptionArray[index] = operationException;
                    }
                    return;
                }

                // Convert the three arrays
                StatusCode[] sdkResultArray = sdkResults.ToArray();
                ServiceResult[] sdkErrorArray;
                ServiceResult[] sdkSuccessArray;
                List<Exception>[] resultWarningsArray;
                // The write results are bare status codes, so the selector returns each code
                // unchanged.
                this.MakeSdkResultArrays(sdkResponseHeader, sdkResultArray, sdkDiagnosticInfos,
                    delegate(StatusCode statusCode) { return statusCode; }, out sdkErrorArray, out sdkSuccessArray,
                    out resultWarningsArray);

                // Do postprocessing
                for (int writeIndex = 0; writeIndex < indicesToWriteArray.Length; writeIndex++)
                {
                    // writeIndex follows the order of the requests, and index is the entry's
                    // position in the caller's arrays.
                    int index = indicesToWriteArray[writeIndex];

                    ServiceResult sdkError = sdkErrorArray[writeIndex];
                    exceptionArray[index] = (sdkError == null) ? null : UAServiceException.FromServiceResult(sdkError);

                    ServiceResult sdkSuccess = sdkSuccessArray[writeIndex];
                    // Outcome flags are set only for good results. Example: a GoodClamped result
                    // sets Clamped to true and CompletesAsynchronously to false.
                    if (sdkSuccess != null)
                    {
                        UAWriteOutcome outcome = outcomeArray[index];
                        outcome.Clamped = sdkSuccess.Code == StatusCodes.GoodClamped;
                        outcome.CompletesAsynchronously = sdkSuccess.Code == StatusCodes.GoodCompletesAsynchronously;
                    }

                    warningsArray[index].AddRange(resultWarningsArray[writeIndex]);
                }
            }

            // Runs only after a successful Write; every early return inside the using block skips
            // it.
            SetExceptionsStackTrace(exceptionArray);
        }

        /// <summary>
        /// Resolves the write entries and builds a WriteValue for each one that resolved. A failure
        /// in MakeSdkWriteValue, which means the value could not be converted to the attribute's
        /// type, becomes that entry's exception. Only entries whose WriteValue was built get an
        /// index.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void
            WriteAttributesPreprocess(
            [NotNull] UAWriteEntry[] writeEntryArray, [NotNull] out Exception[] exceptionArray,
                [NotNull] out int[] indicesToWriteArray, [NotNull] out WriteValueCollection
                sdkWriteValueCollection,
            [NotNull] out List<Exception>[] warningsArray)
        {
            int count = writeEntryArray.Length;

            // Resolve node IDs; this gives exceptions for individual entries
            NodeId[] sdkNodeIdArray;
            // Resolution also records browse path associations and sets the arrays that are
            // returned.
            ResolveNodeDescriptorArray(writeEntryArray.Select(entry => entry.NodeDescriptor).ToArray(),
                out exceptionArray, out sdkNodeIdArray, out warningsArray);

            // Prepare actually executed list
            List<int> btwoIndices = new List<int>();

            // Fill the value collection
            Exception exception;
            WriteValueCollection sdkTempValueCollection = null;
            exception = PerformSdkAction(UASdkCallType.Object, "new WriteValueCollection",
                delegate
                {
                    sdkTempValueCollection = new WriteValueCollection();
                });
            for (int index = 0; index < count; index++)
            {
                if (exceptionArray[index] == null)
                {
                    UAWriteEntry btwoEntry = writeEntryArray[index];
                    NodeId sdkNodeId = sdkNodeIdArray[index];
                    WriteValue sdkWriteValue;
                    // The conversion here makes the value match the built-in type of the target
                    // attribute, so an unconvertible value fails only this entry.
                    Exception resultException = MakeSdkWriteValue(btwoEntry, sdkNodeId, out sdkWriteValue);
                    if (resultException == null)
                    {
                        exception = PerformSdkAction(UASdkCallType.Object, "WriteValueCollection.Add",
                            delegate(Call diagnostics)
                            {
                                diagnostics.Details = string.Format(CultureInfo.InvariantCulture,
                                    "item.NodeId = \"{0}\", item.AttributeId = {1}, item.IndexRange = \"{2}\", item.Value = {{{3}}}",
                                    sdkWriteValue.NodeId, sdkWriteValue.AttributeId,
                                    sdkWriteValue.IndexRange, sdkWriteValue.Value);
                            },
                            delegate(Call diagnostics)
                            {
                                diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "Count = {0}",
                                    sdkTempValueCollection.Count);
                            },
                            delegate
                            {
                                sdkTempValueCollection.Add(sdkWriteValue);
                            });
                        btwoIndices.Add(index);
                    }
                    else
                    {
                        // The conversion error replaces the null exception, and the entry is not
                        // written.
                        exceptionArray[index] = resultException;
                    }
                }
            }
            // Position k of this array matches request k of the collection.
            indicesToWriteArray = btwoIndices.ToArray();
            sdkWriteValueCollection = sdkTempValueCollection;
        }

        #endregion
    }
}
