// Stand-in for an OPC UA server (no such server can be had here): the nodes of the simulated server's address
// space, with their attributes and references, and the standard part of namespace 0 (the Root, Objects,
// Types and Views folders, the Server object, and the reference, object, variable and data types).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua.Server
{
    internal sealed class ReferenceEntry
    {
        public ReferenceEntry(NodeId referenceTypeId, bool isForward, NodeId targetId)
        {
            ReferenceTypeId = referenceTypeId; IsForward = isForward; TargetId = targetId;
        }
        public NodeId ReferenceTypeId { get; private set; }
        public bool IsForward { get; private set; }
        public NodeId TargetId { get; private set; }
    } // ReferenceEntry

    internal class Node
    {
        public Node(NodeId nodeId, NodeClass nodeClass, QualifiedName browseName, string displayName)
        {
            NodeId = nodeId; NodeClass = nodeClass; BrowseName = browseName;
            DisplayName = new LocalizedText("en", displayName ?? browseName.Name);
        }
        public NodeId NodeId { get; private set; }
        public NodeClass NodeClass { get; private set; }
        public QualifiedName BrowseName { get; private set; }
        public LocalizedText DisplayName { get; set; }
        public LocalizedText Description { get; set; }
        public bool IsAbstract { get; set; }
        public bool Symmetric { get; set; }
        public LocalizedText InverseName { get; set; }
        public byte EventNotifier { get; set; }
        public List<ReferenceEntry> References { get; } = new List<ReferenceEntry>();
        public NodeId TypeDefinitionId
        {
            get { return References.Where(r => r.IsForward && r.ReferenceTypeId == ReferenceTypeIds.HasTypeDefinition).Select(r => r.TargetId).FirstOrDefault(); }
        }
    } // Node

    /// <summary>A variable; its value is held (static) or computed from the time (dynamic).</summary>
    internal sealed class VariableNode : Node
    {
        private readonly object _lock = new object();
        private object _value;
        private DateTime _sourceTimestamp = DateTime.UtcNow;

        public VariableNode(NodeId nodeId, QualifiedName browseName, string displayName, NodeId dataType, int valueRank, object value)
            : base(nodeId, NodeClass.Variable, browseName, displayName)
        {
            DataType = dataType; ValueRank = valueRank; _value = value; AccessLevel = AccessLevels.CurrentRead;
        }

        public NodeId DataType { get; private set; }
        public int ValueRank { get; private set; }
        public byte AccessLevel { get; set; }
        public double MinimumSamplingInterval { get; set; }
        /// <summary>Computes the value at a time; null for a static variable. A write makes the variable static.</summary>
        public Func<DateTime, object> Generator { get; set; }
        public bool Writable { get { return (AccessLevel & AccessLevels.CurrentWrite) != 0; } }

        public DataValue GetValue(DateTime now)
        {
            lock (_lock)
            {
                if (Generator != null) return new DataValue(new Variant(Generator(now)), StatusCodes.Good, now);
                return new DataValue(new Variant(_value), StatusCodes.Good, _sourceTimestamp);
            }
        }

        public void SetValue(object value, DateTime sourceTimestamp)
        {
            lock (_lock)
            {
                Generator = null;
                _value = value;
                _sourceTimestamp = sourceTimestamp <= DateTime.FromFileTimeUtc(0) ? DateTime.UtcNow : sourceTimestamp;
            }
        }
    } // VariableNode

    internal sealed class MethodNode : Node
    {
        public MethodNode(NodeId nodeId, QualifiedName browseName, string displayName)
            : base(nodeId, NodeClass.Method, browseName, displayName) { }
        public Argument[] InputArguments { get; set; } = new Argument[0];
        public Argument[] OutputArguments { get; set; } = new Argument[0];
        /// <summary>Computes the output arguments from input arguments already converted to the declared types.</summary>
        public Func<object[], object[]> Handler { get; set; }
    } // MethodNode

    internal sealed class AddressSpace
    {
        private readonly Dictionary<NodeId, Node> _nodes = new Dictionary<NodeId, Node>();

        public Node Find(NodeId nodeId)
        {
            if (NodeId.IsNull(nodeId)) return null;
            lock (_nodes) return _nodes.TryGetValue(nodeId, out Node node) ? node : null;
        }

        public T Add<T>(T node) where T : Node
        {
            lock (_nodes) _nodes.Add(node.NodeId, node);
            return node;
        }

        public void AddReference(NodeId source, NodeId referenceTypeId, NodeId target)
        {
            Find(source).References.Add(new ReferenceEntry(referenceTypeId, true, target));
            Node targetNode = Find(target);
            if (targetNode != null) targetNode.References.Add(new ReferenceEntry(referenceTypeId, false, source));
        }

        /// <summary>True when the reference type is the base type or (with subtypes) one of its subtypes.</summary>
        public bool IsTypeOf(NodeId referenceTypeId, NodeId baseTypeId, bool includeSubtypes)
        {
            if (referenceTypeId == baseTypeId) return true;
            if (!includeSubtypes) return false;
            NodeId current = referenceTypeId;
            for (int depth = 0; depth < 16 && current != null; depth++)
            {
                Node node = Find(current);
                current = node == null ? null
                    : node.References.Where(r => !r.IsForward && r.ReferenceTypeId == ReferenceTypeIds.HasSubtype).Select(r => r.TargetId).FirstOrDefault();
                if (current == baseTypeId) return true;
            }
            return false;
        }

        public Node Folder(NodeId parent, NodeId nodeId, string name)
        {
            return Object(parent, ReferenceTypeIds.Organizes, nodeId, name, ObjectTypeIds.FolderType);
        }

        public Node Object(NodeId parent, NodeId referenceTypeId, NodeId nodeId, string name, NodeId typeDefinition)
        {
            Node node = Add(new Node(nodeId, NodeClass.Object, new QualifiedName(name, nodeId.NamespaceIndex), name));
            if (parent != null) AddReference(parent, referenceTypeId, nodeId);
            AddReference(nodeId, ReferenceTypeIds.HasTypeDefinition, typeDefinition);
            return node;
        }

        public VariableNode Variable(NodeId parent, NodeId referenceTypeId, NodeId nodeId, string name, NodeId dataType, int valueRank, object value)
        {
            VariableNode node = Add(new VariableNode(nodeId, new QualifiedName(name, nodeId.NamespaceIndex), name, dataType, valueRank, value));
            if (parent != null) AddReference(parent, referenceTypeId, nodeId);
            AddReference(nodeId, ReferenceTypeIds.HasTypeDefinition,
                referenceTypeId == ReferenceTypeIds.HasProperty ? VariableTypeIds.PropertyType : VariableTypeIds.BaseDataVariableType);
            return node;
        }

        private void Type(NodeId parent, NodeId nodeId, NodeClass nodeClass, string name, bool isAbstract = false)
        {
            Add(new Node(nodeId, nodeClass, new QualifiedName(name), name) { IsAbstract = isAbstract });
            if (parent != null) AddReference(parent, ReferenceTypeIds.HasSubtype, nodeId);
        }

        private void ReferenceType(NodeId parent, NodeId nodeId, string name, string inverseName, bool isAbstract = false, bool symmetric = false)
        {
            Add(new Node(nodeId, NodeClass.ReferenceType, new QualifiedName(name), name)
            {
                IsAbstract = isAbstract, Symmetric = symmetric, InverseName = inverseName == null ? null : new LocalizedText("en", inverseName)
            });
            if (parent != null) AddReference(parent, ReferenceTypeIds.HasSubtype, nodeId);
        }

        /// <summary>The standard nodes of namespace 0 that the simulated server exposes.</summary>
        public void AddStandardNodes(Func<string[]> namespaceArray, DateTime startTime)
        {
            // Reference types first: every other node refers to them.
            ReferenceType(null, ReferenceTypeIds.References, "References", null, true, true);
            ReferenceType(ReferenceTypeIds.References, ReferenceTypeIds.HierarchicalReferences, "HierarchicalReferences", null, true);
            ReferenceType(ReferenceTypeIds.References, ReferenceTypeIds.NonHierarchicalReferences, "NonHierarchicalReferences", null, true, true);
            ReferenceType(ReferenceTypeIds.HierarchicalReferences, ReferenceTypeIds.HasChild, "HasChild", null, true);
            ReferenceType(ReferenceTypeIds.HierarchicalReferences, ReferenceTypeIds.Organizes, "Organizes", "OrganizedBy");
            ReferenceType(ReferenceTypeIds.HierarchicalReferences, ReferenceTypeIds.HasEventSource, "HasEventSource", "EventSourceOf");
            ReferenceType(ReferenceTypeIds.HasEventSource, ReferenceTypeIds.HasNotifier, "HasNotifier", "NotifierOf");
            ReferenceType(ReferenceTypeIds.HasChild, ReferenceTypeIds.Aggregates, "Aggregates", null, true);
            ReferenceType(ReferenceTypeIds.HasChild, ReferenceTypeIds.HasSubtype, "HasSubtype", "SubtypeOf");
            ReferenceType(ReferenceTypeIds.Aggregates, ReferenceTypeIds.HasComponent, "HasComponent", "ComponentOf");
            ReferenceType(ReferenceTypeIds.Aggregates, ReferenceTypeIds.HasProperty, "HasProperty", "PropertyOf");
            ReferenceType(ReferenceTypeIds.NonHierarchicalReferences, ReferenceTypeIds.HasTypeDefinition, "HasTypeDefinition", "TypeDefinitionOf");
            ReferenceType(ReferenceTypeIds.NonHierarchicalReferences, ReferenceTypeIds.HasModellingRule, "HasModellingRule", "ModellingRuleOf");
            ReferenceType(ReferenceTypeIds.NonHierarchicalReferences, ReferenceTypeIds.HasEncoding, "HasEncoding", "EncodingOf");
            ReferenceType(ReferenceTypeIds.NonHierarchicalReferences, ReferenceTypeIds.HasDescription, "HasDescription", "DescriptionOf");

            Type(null, ObjectTypeIds.BaseObjectType, NodeClass.ObjectType, "BaseObjectType");
            Type(ObjectTypeIds.BaseObjectType, ObjectTypeIds.FolderType, NodeClass.ObjectType, "FolderType");
            Type(ObjectTypeIds.BaseObjectType, ObjectTypeIds.ServerType, NodeClass.ObjectType, "ServerType");
            Type(null, VariableTypeIds.BaseVariableType, NodeClass.VariableType, "BaseVariableType", true);
            Type(VariableTypeIds.BaseVariableType, VariableTypeIds.BaseDataVariableType, NodeClass.VariableType, "BaseDataVariableType");
            Type(VariableTypeIds.BaseVariableType, VariableTypeIds.PropertyType, NodeClass.VariableType, "PropertyType");

            Type(null, DataTypeIds.BaseDataType, NodeClass.DataType, "BaseDataType", true);
            Type(DataTypeIds.BaseDataType, DataTypeIds.Boolean, NodeClass.DataType, "Boolean");
            Type(DataTypeIds.BaseDataType, DataTypeIds.Number, NodeClass.DataType, "Number", true);
            Type(DataTypeIds.Number, DataTypeIds.Integer, NodeClass.DataType, "Integer", true);
            Type(DataTypeIds.Number, DataTypeIds.UInteger, NodeClass.DataType, "UInteger", true);
            Type(DataTypeIds.Integer, DataTypeIds.SByte, NodeClass.DataType, "SByte");
            Type(DataTypeIds.Integer, DataTypeIds.Int16, NodeClass.DataType, "Int16");
            Type(DataTypeIds.Integer, DataTypeIds.Int32, NodeClass.DataType, "Int32");
            Type(DataTypeIds.Integer, DataTypeIds.Int64, NodeClass.DataType, "Int64");
            Type(DataTypeIds.UInteger, DataTypeIds.Byte, NodeClass.DataType, "Byte");
            Type(DataTypeIds.UInteger, DataTypeIds.UInt16, NodeClass.DataType, "UInt16");
            Type(DataTypeIds.UInteger, DataTypeIds.UInt32, NodeClass.DataType, "UInt32");
            Type(DataTypeIds.UInteger, DataTypeIds.UInt64, NodeClass.DataType, "UInt64");
            Type(DataTypeIds.Number, DataTypeIds.Float, NodeClass.DataType, "Float");
            Type(DataTypeIds.Number, DataTypeIds.Double, NodeClass.DataType, "Double");
            Type(DataTypeIds.BaseDataType, DataTypeIds.String, NodeClass.DataType, "String");
            Type(DataTypeIds.BaseDataType, DataTypeIds.DateTime, NodeClass.DataType, "DateTime");
            Type(DataTypeIds.BaseDataType, DataTypeIds.Guid, NodeClass.DataType, "Guid");
            Type(DataTypeIds.BaseDataType, DataTypeIds.ByteString, NodeClass.DataType, "ByteString");
            Type(DataTypeIds.BaseDataType, DataTypeIds.XmlElement, NodeClass.DataType, "XmlElement");
            Type(DataTypeIds.BaseDataType, DataTypeIds.NodeId, NodeClass.DataType, "NodeId");
            Type(DataTypeIds.BaseDataType, DataTypeIds.ExpandedNodeId, NodeClass.DataType, "ExpandedNodeId");
            Type(DataTypeIds.BaseDataType, DataTypeIds.StatusCode, NodeClass.DataType, "StatusCode");
            Type(DataTypeIds.BaseDataType, DataTypeIds.QualifiedName, NodeClass.DataType, "QualifiedName");
            Type(DataTypeIds.BaseDataType, DataTypeIds.LocalizedText, NodeClass.DataType, "LocalizedText");
            Type(DataTypeIds.BaseDataType, DataTypeIds.DataValue, NodeClass.DataType, "DataValue");
            Type(DataTypeIds.BaseDataType, DataTypeIds.DiagnosticInfo, NodeClass.DataType, "DiagnosticInfo");
            Type(DataTypeIds.BaseDataType, DataTypeIds.Structure, NodeClass.DataType, "Structure", true);
            Type(DataTypeIds.Structure, DataTypeIds.Argument, NodeClass.DataType, "Argument");
            Type(DataTypeIds.BaseDataType, DataTypeIds.Enumeration, NodeClass.DataType, "Enumeration", true);
            Type(DataTypeIds.Enumeration, DataTypeIds.NodeClass, NodeClass.DataType, "NodeClass");
            Type(DataTypeIds.Enumeration, DataTypeIds.ServerState, NodeClass.DataType, "ServerState");

            Add(new Node(ObjectIds.RootFolder, NodeClass.Object, new QualifiedName("Root"), "Root"));
            AddReference(ObjectIds.RootFolder, ReferenceTypeIds.HasTypeDefinition, ObjectTypeIds.FolderType);
            Folder(ObjectIds.RootFolder, ObjectIds.ObjectsFolder, "Objects");
            Folder(ObjectIds.RootFolder, ObjectIds.TypesFolder, "Types");
            Folder(ObjectIds.RootFolder, ObjectIds.ViewsFolder, "Views");
            Folder(ObjectIds.TypesFolder, ObjectIds.ObjectTypesFolder, "ObjectTypes");
            Folder(ObjectIds.TypesFolder, ObjectIds.VariableTypesFolder, "VariableTypes");
            Folder(ObjectIds.TypesFolder, ObjectIds.DataTypesFolder, "DataTypes");
            Folder(ObjectIds.TypesFolder, ObjectIds.ReferenceTypesFolder, "ReferenceTypes");
            AddReference(ObjectIds.ObjectTypesFolder, ReferenceTypeIds.Organizes, ObjectTypeIds.BaseObjectType);
            AddReference(ObjectIds.VariableTypesFolder, ReferenceTypeIds.Organizes, VariableTypeIds.BaseVariableType);
            AddReference(ObjectIds.DataTypesFolder, ReferenceTypeIds.Organizes, DataTypeIds.BaseDataType);
            AddReference(ObjectIds.ReferenceTypesFolder, ReferenceTypeIds.Organizes, ReferenceTypeIds.References);

            Node server = Object(ObjectIds.ObjectsFolder, ReferenceTypeIds.Organizes, ObjectIds.Server, "Server", ObjectTypeIds.ServerType);
            server.EventNotifier = 1;
            Variable(ObjectIds.Server, ReferenceTypeIds.HasProperty, VariableIds.Server_ServerArray, "ServerArray", DataTypeIds.String, ValueRanks.OneDimension, null)
                .Generator = now => new[] { namespaceArray()[1] };
            Variable(ObjectIds.Server, ReferenceTypeIds.HasProperty, VariableIds.Server_NamespaceArray, "NamespaceArray", DataTypeIds.String, ValueRanks.OneDimension, null)
                .Generator = now => namespaceArray();
            Variable(ObjectIds.Server, ReferenceTypeIds.HasProperty, VariableIds.Server_ServiceLevel, "ServiceLevel", DataTypeIds.Byte, ValueRanks.Scalar, (byte)255);
            Variable(ObjectIds.Server, ReferenceTypeIds.HasComponent, VariableIds.Server_ServerStatus, "ServerStatus", DataTypeIds.Structure, ValueRanks.Scalar, null);
            Variable(VariableIds.Server_ServerStatus, ReferenceTypeIds.HasComponent, VariableIds.Server_ServerStatus_StartTime, "StartTime", DataTypeIds.DateTime, ValueRanks.Scalar, startTime);
            Variable(VariableIds.Server_ServerStatus, ReferenceTypeIds.HasComponent, VariableIds.Server_ServerStatus_CurrentTime, "CurrentTime", DataTypeIds.DateTime, ValueRanks.Scalar, null)
                .Generator = now => now;
            Variable(VariableIds.Server_ServerStatus, ReferenceTypeIds.HasComponent, VariableIds.Server_ServerStatus_State, "State", DataTypeIds.ServerState, ValueRanks.Scalar, (int)ServerState.Running);
        }
    } // AddressSpace
}
