// Stand-in for an OPC UA server (no such server can be had here): one session of the simulated server and
// its services - Browse/BrowseNext (continuation points, direction, reference type with subtypes, node class
// mask, result mask), TranslateBrowsePathsToNodeIds, Read (all attributes, index ranges), Write, Call, and
// the subscription services with Publish.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>What one Publish call gives: a message of a subscription (or none), and the acknowledge results.</summary>
    internal sealed class PublishResult
    {
        public uint SubscriptionId { get; set; }
        public UInt32Collection AvailableSequenceNumbers { get; set; } = new UInt32Collection();
        public NotificationMessage Message { get; set; }
        public StatusCodeCollection AcknowledgeResults { get; set; } = new StatusCodeCollection();
    } // PublishResult

    internal sealed partial class ServerSession
    {
        private const int MaxContinuationPoints = 20;

        private readonly SimulatedServer _server;
        private readonly Dictionary<string, List<ReferenceDescription>> _continuationPoints = new Dictionary<string, List<ReferenceDescription>>();
        private readonly Dictionary<uint, ServerSubscription> _subscriptions = new Dictionary<uint, ServerSubscription>();
        private readonly object _publishLock = new object();
        private bool _closed;

        public ServerSession(SimulatedServer server, NodeId sessionId, string sessionName)
        {
            _server = server; SessionId = sessionId; SessionName = sessionName;
        }

        public NodeId SessionId { get; private set; }
        public string SessionName { get; private set; }
        public bool Activated { get; set; }
        private AddressSpace Nodes { get { return _server.AddressSpace; } }

        public void Close()
        {
            lock (_publishLock)
            {
                _closed = true;
                foreach (ServerSubscription subscription in _subscriptions.Values) subscription.Dispose();
                _subscriptions.Clear();
                Monitor.PulseAll(_publishLock);
            }
        }

        public ServerState KeepAlive(out DateTime currentTime)
        {
            CheckOpen();
            currentTime = DateTime.UtcNow;
            return ServerState.Running;
        }

        private void CheckOpen()
        {
            if (_closed) throw new ServiceResultException(StatusCodes.BadSessionClosed, "The session is closed.");
        }

        #region Browse

        public BrowseResultCollection Browse(ViewDescription view, uint maxReferencesPerNode, BrowseDescriptionCollection nodesToBrowse)
        {
            CheckOpen();
            if (nodesToBrowse == null || nodesToBrowse.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            if (view != null && !NodeId.IsNull(view.ViewId)) throw new ServiceResultException(StatusCodes.BadNodeNotInView, "The server has no views.");
            var results = new BrowseResultCollection();
            foreach (BrowseDescription description in nodesToBrowse)
            {
                var result = new BrowseResult();
                StatusCode status = BrowseNode(description, out List<ReferenceDescription> references);
                result.StatusCode = status;
                if (StatusCode.IsGood(status)) result.ContinuationPoint = TakeBatch(references, maxReferencesPerNode, result.References, out status);
                if (StatusCode.IsBad(status)) { result.StatusCode = status; result.References.Clear(); }
                results.Add(result);
            }
            return results;
        }

        public BrowseResultCollection BrowseNext(bool releaseContinuationPoints, ByteStringCollection continuationPoints)
        {
            CheckOpen();
            if (continuationPoints == null || continuationPoints.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            var results = new BrowseResultCollection();
            foreach (byte[] point in continuationPoints)
            {
                var result = new BrowseResult();
                string key = point == null ? "" : Convert.ToBase64String(point);
                List<ReferenceDescription> rest;
                lock (_continuationPoints)
                {
                    if (_continuationPoints.TryGetValue(key, out rest)) _continuationPoints.Remove(key);
                }
                if (rest == null) result.StatusCode = StatusCodes.BadContinuationPointInvalid;
                else if (releaseContinuationPoints) BatchSizeOf(key);
                else
                {
                    result.ContinuationPoint = TakeBatch(rest, BatchSizeOf(key), result.References, out StatusCode status);
                    result.StatusCode = status;
                }
                results.Add(result);
            }
            return results;
        }

        private readonly Dictionary<string, uint> _batchSizes = new Dictionary<string, uint>();

        private uint BatchSizeOf(string key)
        {
            lock (_batchSizes)
            {
                _batchSizes.TryGetValue(key, out uint size);
                _batchSizes.Remove(key);
                return size;
            }
        }

        /// <summary>Moves up to max references (all for 0) to the result; a continuation point for the rest.</summary>
        private byte[] TakeBatch(List<ReferenceDescription> references, uint max, ReferenceDescriptionCollection target, out StatusCode status)
        {
            status = StatusCodes.Good;
            if (max == 0 || references.Count <= max)
            {
                target.AddRange(references);
                return null;
            }
            lock (_continuationPoints)
            {
                if (_continuationPoints.Count >= MaxContinuationPoints)
                {
                    status = StatusCodes.BadNoContinuationPoints;
                    return null;
                }
                target.AddRange(references.Take((int)max));
                byte[] point = Guid.NewGuid().ToByteArray();
                string key = Convert.ToBase64String(point);
                _continuationPoints.Add(key, references.Skip((int)max).ToList());
                lock (_batchSizes) _batchSizes[key] = max;
                return point;
            }
        }

        private StatusCode BrowseNode(BrowseDescription description, out List<ReferenceDescription> references)
        {
            references = new List<ReferenceDescription>();
            Node node = Nodes.Find(description.NodeId);
            if (node == null) return NodeId.IsNull(description.NodeId) ? StatusCodes.BadNodeIdInvalid : StatusCodes.BadNodeIdUnknown;
            if (description.BrowseDirection < BrowseDirection.Forward || description.BrowseDirection > BrowseDirection.Both)
                return StatusCodes.BadBrowseDirectionInvalid;
            bool anyType = NodeId.IsNull(description.ReferenceTypeId);
            if (!anyType)
            {
                Node referenceType = Nodes.Find(description.ReferenceTypeId);
                if (referenceType == null || referenceType.NodeClass != NodeClass.ReferenceType) return StatusCodes.BadReferenceTypeIdInvalid;
            }
            var mask = (BrowseResultMask)description.ResultMask;
            foreach (ReferenceEntry reference in node.References)
            {
                if (description.BrowseDirection == BrowseDirection.Forward && !reference.IsForward) continue;
                if (description.BrowseDirection == BrowseDirection.Inverse && reference.IsForward) continue;
                if (!anyType && !Nodes.IsTypeOf(reference.ReferenceTypeId, description.ReferenceTypeId, description.IncludeSubtypes)) continue;
                Node target = Nodes.Find(reference.TargetId);
                if (target == null) continue;
                if (description.NodeClassMask != 0 && ((uint)target.NodeClass & description.NodeClassMask) == 0) continue;
                references.Add(Describe(reference, target, mask));
            }
            return StatusCodes.Good;
        }

        private static ReferenceDescription Describe(ReferenceEntry reference, Node target, BrowseResultMask mask)
        {
            var description = new ReferenceDescription { NodeId = target.NodeId };
            if ((mask & BrowseResultMask.ReferenceTypeId) != 0) description.ReferenceTypeId = reference.ReferenceTypeId;
            if ((mask & BrowseResultMask.IsForward) != 0) description.IsForward = reference.IsForward;
            if ((mask & BrowseResultMask.NodeClass) != 0) description.NodeClass = target.NodeClass;
            if ((mask & BrowseResultMask.BrowseName) != 0) description.BrowseName = target.BrowseName;
            if ((mask & BrowseResultMask.DisplayName) != 0) description.DisplayName = target.DisplayName;
            if ((mask & BrowseResultMask.TypeDefinition) != 0 && (target.NodeClass == NodeClass.Object || target.NodeClass == NodeClass.Variable))
                description.TypeDefinition = target.TypeDefinitionId;
            return description;
        }

        public BrowsePathResultCollection TranslateBrowsePaths(BrowsePathCollection browsePaths)
        {
            CheckOpen();
            if (browsePaths == null || browsePaths.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            var results = new BrowsePathResultCollection();
            foreach (BrowsePath path in browsePaths)
            {
                var result = new BrowsePathResult();
                results.Add(result);
                if (Nodes.Find(path.StartingNode) == null) { result.StatusCode = StatusCodes.BadNodeIdUnknown; continue; }
                RelativePathElementCollection elements = path.RelativePath == null ? null : path.RelativePath.Elements;
                if (elements == null || elements.Count == 0) { result.StatusCode = StatusCodes.BadNothingToDo; continue; }
                var current = new List<NodeId> { path.StartingNode };
                foreach (RelativePathElement element in elements)
                {
                    if (QualifiedName.IsNull(element.TargetName)) { current.Clear(); result.StatusCode = StatusCodes.BadBrowseNameInvalid; break; }
                    NodeId referenceTypeId = NodeId.IsNull(element.ReferenceTypeId) ? ReferenceTypeIds.HierarchicalReferences : element.ReferenceTypeId;
                    bool includeSubtypes = NodeId.IsNull(element.ReferenceTypeId) || element.IncludeSubtypes;
                    var next = new List<NodeId>();
                    foreach (NodeId nodeId in current)
                        foreach (ReferenceEntry reference in Nodes.Find(nodeId).References)
                        {
                            if (reference.IsForward == element.IsInverse) continue;
                            if (!Nodes.IsTypeOf(reference.ReferenceTypeId, referenceTypeId, includeSubtypes)) continue;
                            Node target = Nodes.Find(reference.TargetId);
                            if (target != null && target.BrowseName == element.TargetName && !next.Contains(target.NodeId)) next.Add(target.NodeId);
                        }
                    current = next;
                    if (current.Count == 0) break;
                }
                if (current.Count == 0)
                {
                    if (result.StatusCode == StatusCodes.Good) result.StatusCode = StatusCodes.BadNoMatch;
                    continue;
                }
                foreach (NodeId nodeId in current)
                    result.Targets.Add(new BrowsePathTarget { TargetId = nodeId, RemainingPathIndex = uint.MaxValue });
            }
            return results;
        }

        #endregion

        #region Read, Write, Call

        public DataValueCollection Read(double maxAge, TimestampsToReturn timestampsToReturn, ReadValueIdCollection nodesToRead)
        {
            CheckOpen();
            if (nodesToRead == null || nodesToRead.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            if (maxAge < 0) throw new ServiceResultException(StatusCodes.BadMaxAgeInvalid);
            DateTime now = DateTime.UtcNow;
            var results = new DataValueCollection();
            foreach (ReadValueId item in nodesToRead)
                results.Add(ApplyTimestamps(ReadAttribute(item.NodeId, item.AttributeId, item.IndexRange, item.DataEncoding, now), timestampsToReturn, now));
            return results;
        }

        internal static DataValue ApplyTimestamps(DataValue value, TimestampsToReturn timestamps, DateTime now)
        {
            value.ServerTimestamp = timestamps == TimestampsToReturn.Server || timestamps == TimestampsToReturn.Both ? now : DateTime.MinValue;
            if (timestamps == TimestampsToReturn.Server || timestamps == TimestampsToReturn.Neither) value.SourceTimestamp = DateTime.MinValue;
            return value;
        }

        internal DataValue ReadAttribute(NodeId nodeId, uint attributeId, string indexRange, QualifiedName dataEncoding, DateTime now)
        {
            Node node = Nodes.Find(nodeId);
            if (node == null) return new DataValue(NodeId.IsNull(nodeId) ? StatusCodes.BadNodeIdInvalid : StatusCodes.BadNodeIdUnknown);
            if (!QualifiedName.IsNull(dataEncoding)) return new DataValue(StatusCodes.BadDataEncodingInvalid);
            ServiceResult rangeResult = NumericRange.Validate(indexRange, out NumericRange range);
            if (ServiceResult.IsBad(rangeResult)) return new DataValue(StatusCodes.BadIndexRangeInvalid);
            if (attributeId != Attributes.Value && range.Begin >= 0) return new DataValue(StatusCodes.BadIndexRangeNoData);

            var variable = node as VariableNode;
            var method = node as MethodNode;
            object value;
            switch (attributeId)
            {
                case Attributes.NodeId: value = node.NodeId; break;
                case Attributes.NodeClass: value = (int)node.NodeClass; break;
                case Attributes.BrowseName: value = node.BrowseName; break;
                case Attributes.DisplayName: value = node.DisplayName; break;
                case Attributes.Description: value = node.Description ?? new LocalizedText(""); break;
                case Attributes.WriteMask:
                case Attributes.UserWriteMask: value = 0u; break;
                case Attributes.IsAbstract:
                    if (node.NodeClass != NodeClass.ObjectType && node.NodeClass != NodeClass.VariableType && node.NodeClass != NodeClass.DataType
                        && node.NodeClass != NodeClass.ReferenceType) return new DataValue(StatusCodes.BadAttributeIdInvalid);
                    value = node.IsAbstract; break;
                case Attributes.Symmetric:
                case Attributes.InverseName:
                    if (node.NodeClass != NodeClass.ReferenceType) return new DataValue(StatusCodes.BadAttributeIdInvalid);
                    value = attributeId == Attributes.Symmetric ? node.Symmetric : node.InverseName ?? new LocalizedText(""); break;
                case Attributes.EventNotifier:
                    if (node.NodeClass != NodeClass.Object && node.NodeClass != NodeClass.View) return new DataValue(StatusCodes.BadAttributeIdInvalid);
                    value = node.EventNotifier; break;
                case Attributes.Value:
                    if (variable == null) return new DataValue(StatusCodes.BadAttributeIdInvalid);
                    if ((variable.AccessLevel & AccessLevels.CurrentRead) == 0) return new DataValue(StatusCodes.BadNotReadable);
                    DataValue dataValue = variable.GetValue(now);
                    if (range.Begin >= 0)
                    {
                        object ranged = dataValue.WrappedValue.Value;
                        StatusCode status = range.ApplyRange(ref ranged);
                        if (StatusCode.IsBad(status)) return new DataValue(status);
                        dataValue.WrappedValue = new Variant(ranged);
                    }
                    return dataValue;
                case Attributes.DataType:
                case Attributes.ValueRank:
                case Attributes.ArrayDimensions:
                case Attributes.AccessLevel:
                case Attributes.UserAccessLevel:
                case Attributes.MinimumSamplingInterval:
                case Attributes.Historizing:
                    if (variable == null) return new DataValue(StatusCodes.BadAttributeIdInvalid);
                    switch (attributeId)
                    {
                        case Attributes.DataType: value = variable.DataType; break;
                        case Attributes.ValueRank: value = variable.ValueRank; break;
                        case Attributes.ArrayDimensions:
                            value = variable.ValueRank == ValueRanks.OneDimension ? new[] { 0u } : null; break;
                        case Attributes.AccessLevel:
                        case Attributes.UserAccessLevel: value = variable.AccessLevel; break;
                        case Attributes.MinimumSamplingInterval: value = variable.MinimumSamplingInterval; break;
                        default: value = false; break;
                    }
                    break;
                case Attributes.Executable:
                case Attributes.UserExecutable:
                    if (method == null) return new DataValue(StatusCodes.BadAttributeIdInvalid);
                    value = true; break;
                default: return new DataValue(StatusCodes.BadAttributeIdInvalid);
            }
            return new DataValue(new Variant(value), StatusCodes.Good);
        }

        public StatusCodeCollection Write(WriteValueCollection nodesToWrite)
        {
            CheckOpen();
            if (nodesToWrite == null || nodesToWrite.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            var results = new StatusCodeCollection();
            foreach (WriteValue item in nodesToWrite) results.Add(WriteAttribute(item));
            return results;
        }

        private StatusCode WriteAttribute(WriteValue item)
        {
            Node node = Nodes.Find(item.NodeId);
            if (node == null) return NodeId.IsNull(item.NodeId) ? StatusCodes.BadNodeIdInvalid : StatusCodes.BadNodeIdUnknown;
            if (!Attributes.IsValid(item.AttributeId)) return StatusCodes.BadAttributeIdInvalid;
            var variable = node as VariableNode;
            if (item.AttributeId != Attributes.Value)
                return ReadAttribute(item.NodeId, item.AttributeId, null, null, DateTime.UtcNow).StatusCode == StatusCodes.BadAttributeIdInvalid
                    ? StatusCodes.BadAttributeIdInvalid : StatusCodes.BadNotWritable;
            if (variable == null) return StatusCodes.BadAttributeIdInvalid;
            if (!variable.Writable) return StatusCodes.BadNotWritable;
            if (ServiceResult.IsBad(NumericRange.Validate(item.IndexRange, out NumericRange range))) return StatusCodes.BadIndexRangeInvalid;
            DataValue value = item.Value ?? new DataValue();
            // As on the wire, where a time at or before 1601 travels as no time at all.
            if (value.ServerTimestamp > DateTime.FromFileTimeUtc(0)) return StatusCodes.BadWriteNotSupported;
            object newValue = value.WrappedValue.Value;
            TypeInfo typeInfo = value.WrappedValue.TypeInfo ?? TypeInfo.Construct(newValue);
            if (newValue == null || typeInfo == null) return StatusCodes.BadTypeMismatch;
            BuiltInType expected = BuiltInTypeOf(variable.DataType);
            bool isArray = typeInfo.ValueRank >= ValueRanks.OneDimension;
            if (typeInfo.BuiltInType != expected || isArray != (variable.ValueRank >= ValueRanks.OneDimension)) return StatusCodes.BadTypeMismatch;
            if (range.Begin >= 0)
            {
                object current = variable.GetValue(DateTime.UtcNow).WrappedValue.Value;
                StatusCode status = range.UpdateRange(ref current, newValue);
                if (StatusCode.IsBad(status)) return status;
                newValue = current;
            }
            variable.SetValue(newValue, value.SourceTimestamp);
            return StatusCodes.Good;
        }

        internal static BuiltInType BuiltInTypeOf(NodeId dataType)
        {
            if (dataType != null && dataType.NamespaceIndex == 0 && dataType.IdType == IdType.Numeric)
            {
                uint id = (uint)dataType.Identifier;
                if (id >= 1 && id <= 25) return (BuiltInType)id;
                if (dataType == DataTypeIds.ServerState || dataType == DataTypeIds.NodeClass) return BuiltInType.Int32;
                if (dataType == DataTypeIds.Argument || dataType == DataTypeIds.Structure) return BuiltInType.ExtensionObject;
            }
            return BuiltInType.Variant;
        }

        public CallMethodResultCollection Call(CallMethodRequestCollection methodsToCall)
        {
            CheckOpen();
            if (methodsToCall == null || methodsToCall.Count == 0) throw new ServiceResultException(StatusCodes.BadNothingToDo);
            var results = new CallMethodResultCollection();
            foreach (CallMethodRequest request in methodsToCall) results.Add(CallMethod(request));
            return results;
        }

        private CallMethodResult CallMethod(CallMethodRequest request)
        {
            var result = new CallMethodResult();
            Node owner = Nodes.Find(request.ObjectId);
            if (owner == null) { result.StatusCode = StatusCodes.BadNodeIdUnknown; return result; }
            var method = Nodes.Find(request.MethodId) as MethodNode;
            if (method == null || !owner.References.Any(r => r.IsForward && r.ReferenceTypeId == ReferenceTypeIds.HasComponent && r.TargetId == method.NodeId))
            {
                result.StatusCode = StatusCodes.BadMethodInvalid;
                return result;
            }
            VariantCollection inputs = request.InputArguments ?? new VariantCollection();
            if (inputs.Count < method.InputArguments.Length) { result.StatusCode = StatusCodes.BadArgumentsMissing; return result; }
            if (inputs.Count > method.InputArguments.Length) { result.StatusCode = StatusCodes.BadTooManyArguments; return result; }
            var converted = new object[inputs.Count];
            bool bad = false;
            for (int i = 0; i < inputs.Count; i++)
            {
                StatusCode status = StatusCodes.Good;
                try
                {
                    Type type = TypeInfo.GetSystemType(BuiltInTypeOf(method.InputArguments[i].DataType), ValueRanks.Scalar);
                    object value = inputs[i].Value;
                    if (value == null || value is Array || value is string || value is bool) throw new InvalidCastException();
                    converted[i] = Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
                {
                    status = StatusCodes.BadTypeMismatch;
                    bad = true;
                }
                result.InputArgumentResults.Add(status);
            }
            if (bad) { result.StatusCode = StatusCodes.BadInvalidArgument; return result; }
            result.InputArgumentResults.Clear();
            result.OutputArguments = new VariantCollection(method.Handler(converted).Select(v => new Variant(v)));
            result.StatusCode = StatusCodes.Good;
            return result;
        }

        #endregion
    } // ServerSession
}
