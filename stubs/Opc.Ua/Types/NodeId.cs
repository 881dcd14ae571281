// Stand-in for the OPC UA .NET stack (Opc.Ua.NodeId, ExpandedNodeId, QualifiedName, LocalizedText,
// NamespaceTable, StringTable): node identifiers and names with the standard text forms
// ("ns=2;s=Name", "nsu=Uri;i=5", "2:Name").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Opc.Ua
{
    public enum IdType
    {
        Numeric = 0,
        String = 1,
        Guid = 2,
        Opaque = 3
    } // IdType

    public class NodeId : IComparable, IEquatable<NodeId>
    {
        public static readonly NodeId Null = new NodeId(0u, 0);

        public NodeId() : this(0u, 0) { }
        public NodeId(uint value) : this(value, 0) { }
        public NodeId(uint value, ushort namespaceIndex) { Identifier = value; NamespaceIndex = namespaceIndex; IdType = IdType.Numeric; }
        public NodeId(string value, ushort namespaceIndex) { Identifier = value; NamespaceIndex = namespaceIndex; IdType = IdType.String; }
        public NodeId(Guid value, ushort namespaceIndex) { Identifier = value; NamespaceIndex = namespaceIndex; IdType = IdType.Guid; }
        public NodeId(byte[] value, ushort namespaceIndex) { Identifier = value; NamespaceIndex = namespaceIndex; IdType = IdType.Opaque; }
        public NodeId(NodeId value) { Identifier = value.Identifier; NamespaceIndex = value.NamespaceIndex; IdType = value.IdType; }

        /// <summary>Makes a node id from an identifier object of any of the four kinds.</summary>
        public NodeId(object value, ushort namespaceIndex)
        {
            NamespaceIndex = namespaceIndex;
            switch (value)
            {
                case null: Identifier = 0u; IdType = IdType.Numeric; break;
                case uint u: Identifier = u; IdType = IdType.Numeric; break;
                case int i when i >= 0: Identifier = (uint)i; IdType = IdType.Numeric; break;
                case string s: Identifier = s; IdType = IdType.String; break;
                case Guid g: Identifier = g; IdType = IdType.Guid; break;
                case byte[] b: Identifier = b; IdType = IdType.Opaque; break;
                default: throw new ArgumentException("Identifier type not supported: " + value.GetType(), nameof(value));
            }
        }

        public ushort NamespaceIndex { get; private set; }
        public IdType IdType { get; private set; }
        public object Identifier { get; private set; }

        public bool IsNullNodeId
        {
            get
            {
                if (NamespaceIndex != 0) return false;
                switch (IdType)
                {
                    case IdType.Numeric: return (uint)Identifier == 0;
                    case IdType.String: return string.IsNullOrEmpty((string)Identifier);
                    case IdType.Guid: return (Guid)Identifier == Guid.Empty;
                    default: return Identifier == null || ((byte[])Identifier).Length == 0;
                }
            }
        }

        public static bool IsNull(NodeId nodeId) { return nodeId == null || nodeId.IsNullNodeId; }
        public static bool IsNull(ExpandedNodeId nodeId) { return nodeId == null || nodeId.IsNull; }

        public static NodeId Create(object identifier, string namespaceUri, NamespaceTable namespaceTable)
        {
            int index = namespaceTable == null ? -1 : namespaceTable.GetIndex(namespaceUri);
            if (index < 0) throw new ServiceResultException(StatusCodes.BadNodeIdInvalid, "Namespace URI not in the table: " + namespaceUri);
            return new NodeId(identifier, (ushort)index);
        }

        public static NodeId Parse(string text)
        {
            ExpandedNodeId expanded = ExpandedNodeId.Parse(text);
            if (expanded.NamespaceUri != null || expanded.ServerIndex != 0)
                throw new ServiceResultException(StatusCodes.BadNodeIdInvalid, "Not a local node id: " + text);
            return expanded.InnerNodeId;
        }

        public static implicit operator NodeId(uint value) { return new NodeId(value); }
        public static implicit operator NodeId(string text) { return text == null ? null : Parse(text); }

        public static bool operator ==(NodeId a, NodeId b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null)) return b.IsNullNodeId;
            return a.Equals(b);
        }
        public static bool operator !=(NodeId a, NodeId b) { return !(a == b); }

        public bool Equals(NodeId other)
        {
            if (ReferenceEquals(other, null)) return IsNullNodeId;
            if (other.NamespaceIndex != NamespaceIndex || other.IdType != IdType) return IsNullNodeId && other.IsNullNodeId;
            return IdentifierEquals(Identifier, other.Identifier);
        }

        internal static bool IdentifierEquals(object a, object b)
        {
            if (a is byte[] x && b is byte[] y)
            {
                if (x.Length != y.Length) return false;
                for (int i = 0; i < x.Length; i++) if (x[i] != y[i]) return false;
                return true;
            }
            return Equals(a, b);
        }

        public override bool Equals(object obj)
        {
            if (obj is NodeId n) return Equals(n);
            if (obj is ExpandedNodeId e) return e.NamespaceUri == null && e.ServerIndex == 0 && Equals(e.InnerNodeId);
            if (obj is uint u) return NamespaceIndex == 0 && IdType == IdType.Numeric && (uint)Identifier == u;
            return obj == null && IsNullNodeId;
        }

        public override int GetHashCode()
        {
            int h = Identifier is byte[] b ? Convert.ToBase64String(b).GetHashCode() : (Identifier ?? 0).GetHashCode();
            return h ^ (NamespaceIndex << 16);
        }

        public int CompareTo(object obj)
        {
            NodeId other = obj as NodeId ?? (obj as ExpandedNodeId)?.InnerNodeId;
            if (other == null) return IsNullNodeId ? 0 : 1;
            if (NamespaceIndex != other.NamespaceIndex) return NamespaceIndex.CompareTo(other.NamespaceIndex);
            if (IdType != other.IdType) return IdType.CompareTo(other.IdType);
            return string.CompareOrdinal(FormatIdentifier(IdType, Identifier), FormatIdentifier(other.IdType, other.Identifier));
        }

        internal static string FormatIdentifier(IdType idType, object identifier)
        {
            switch (idType)
            {
                case IdType.Numeric: return "i=" + Convert.ToString(identifier, CultureInfo.InvariantCulture);
                case IdType.String: return "s=" + identifier;
                case IdType.Guid: return "g=" + identifier;
                default: return "b=" + Convert.ToBase64String((byte[])identifier ?? new byte[0]);
            }
        }

        public string Format() { return ToString(); }

        public override string ToString()
        {
            string id = FormatIdentifier(IdType, Identifier);
            return NamespaceIndex == 0 ? id : "ns=" + NamespaceIndex.ToString(CultureInfo.InvariantCulture) + ";" + id;
        }
    } // NodeId

    public class ExpandedNodeId : IComparable
    {
        public static readonly ExpandedNodeId Null = new ExpandedNodeId(NodeId.Null);

        public ExpandedNodeId() : this(NodeId.Null) { }
        public ExpandedNodeId(NodeId nodeId) { InnerNodeId = nodeId ?? NodeId.Null; }
        public ExpandedNodeId(NodeId nodeId, string namespaceUri) : this(nodeId) { NamespaceUri = string.IsNullOrEmpty(namespaceUri) ? null : namespaceUri; }
        public ExpandedNodeId(uint value) : this(new NodeId(value)) { }
        public ExpandedNodeId(object identifier, ushort namespaceIndex, string namespaceUri, uint serverIndex)
        {
            InnerNodeId = new NodeId(identifier, namespaceIndex);
            NamespaceUri = string.IsNullOrEmpty(namespaceUri) ? null : namespaceUri;
            ServerIndex = serverIndex;
        }
        public ExpandedNodeId(object identifier, string namespaceUri) : this(identifier, 0, namespaceUri, 0) { }
        /// <summary>A node id with the string identifier (not parsed) in the namespace of the URI.</summary>
        public ExpandedNodeId(string identifier, string namespaceUri) : this(identifier, 0, namespaceUri, 0) { }

        internal NodeId InnerNodeId { get; private set; }
        public ushort NamespaceIndex { get { return InnerNodeId.NamespaceIndex; } }
        public IdType IdType { get { return InnerNodeId.IdType; } }
        public object Identifier { get { return InnerNodeId.Identifier; } }
        public string NamespaceUri { get; private set; }
        public uint ServerIndex { get; private set; }
        public bool IsAbsolute { get { return NamespaceUri != null || ServerIndex != 0; } }
        public bool IsNull { get { return NamespaceUri == null && ServerIndex == 0 && InnerNodeId.IsNullNodeId; } }

        public static bool IsNullOrEmpty(ExpandedNodeId nodeId) { return nodeId == null || nodeId.IsNull; }

        public static implicit operator ExpandedNodeId(NodeId nodeId) { return nodeId == null ? null : new ExpandedNodeId(nodeId); }
        public static implicit operator ExpandedNodeId(uint value) { return new ExpandedNodeId(value); }

        /// <summary>Resolves the namespace URI (if any) through the table; null when the URI is not in it.</summary>
        public static NodeId ToNodeId(ExpandedNodeId nodeId, NamespaceTable namespaceTable)
        {
            if (nodeId == null) return null;
            if (nodeId.ServerIndex != 0) return null;
            if (nodeId.NamespaceUri == null) return nodeId.InnerNodeId;
            int index = namespaceTable == null ? -1 : namespaceTable.GetIndex(nodeId.NamespaceUri);
            if (index < 0) return null;
            return new NodeId(nodeId.Identifier, (ushort)index);
        }

        public static ExpandedNodeId Parse(string text)
        {
            if (text == null) throw new ArgumentNullException(nameof(text));
            string rest = text.Trim();
            uint serverIndex = 0;
            string namespaceUri = null;
            ushort namespaceIndex = 0;
            if (rest.StartsWith("svr=", StringComparison.Ordinal))
            {
                int semi = rest.IndexOf(';');
                if (semi < 0) throw Invalid(text);
                serverIndex = uint.Parse(rest.Substring(4, semi - 4), CultureInfo.InvariantCulture);
                rest = rest.Substring(semi + 1);
            }
            if (rest.StartsWith("nsu=", StringComparison.Ordinal))
            {
                int semi = rest.IndexOf(';');
                if (semi < 0) throw Invalid(text);
                namespaceUri = Unescape(rest.Substring(4, semi - 4));
                rest = rest.Substring(semi + 1);
            }
            if (rest.StartsWith("ns=", StringComparison.Ordinal))
            {
                int semi = rest.IndexOf(';');
                if (semi < 0 || !ushort.TryParse(rest.Substring(3, semi - 3), NumberStyles.None, CultureInfo.InvariantCulture, out namespaceIndex))
                    throw Invalid(text);
                rest = rest.Substring(semi + 1);
            }
            if (rest.Length < 2 || rest[1] != '=') throw Invalid(text);
            string value = rest.Substring(2);
            object identifier;
            switch (rest[0])
            {
                case 'i':
                    if (!uint.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out uint u)) throw Invalid(text);
                    identifier = u; break;
                case 's': identifier = value; break;
                case 'g':
                    if (!Guid.TryParse(value, out Guid g)) throw Invalid(text);
                    identifier = g; break;
                case 'b':
                    try { identifier = Convert.FromBase64String(value); }
                    catch (FormatException) { throw Invalid(text); }
                    break;
                default: throw Invalid(text);
            }
            return new ExpandedNodeId(identifier, namespaceIndex, namespaceUri, serverIndex);
        }

        private static ServiceResultException Invalid(string text)
        {
            return new ServiceResultException(StatusCodes.BadNodeIdInvalid, "Invalid node id text: " + text);
        }

        private static string Escape(string s) { return s.Replace("%", "%25").Replace(";", "%3B"); }
        private static string Unescape(string s) { return s.Replace("%3B", ";").Replace("%3b", ";").Replace("%25", "%"); }

        public static void Format(StringBuilder buffer, object identifier, IdType identifierType, ushort namespaceIndex, string namespaceUri, uint serverIndex)
        {
            var nodeId = new ExpandedNodeId(new NodeId(identifier, namespaceIndex), namespaceUri) { ServerIndex = serverIndex };
            buffer.Append(nodeId.Format());
        }

        public string Format()
        {
            var builder = new StringBuilder();
            if (ServerIndex != 0) builder.Append("svr=").Append(ServerIndex.ToString(CultureInfo.InvariantCulture)).Append(';');
            if (NamespaceUri != null) builder.Append("nsu=").Append(Escape(NamespaceUri)).Append(';');
            if (NamespaceIndex != 0) builder.Append("ns=").Append(NamespaceIndex.ToString(CultureInfo.InvariantCulture)).Append(';');
            builder.Append(NodeId.FormatIdentifier(IdType, Identifier));
            return builder.ToString();
        }

        public override string ToString() { return Format(); }

        public override bool Equals(object obj)
        {
            if (obj is ExpandedNodeId e) return e.NamespaceUri == NamespaceUri && e.ServerIndex == ServerIndex && InnerNodeId.Equals(e.InnerNodeId);
            if (obj is NodeId n) return NamespaceUri == null && ServerIndex == 0 && InnerNodeId.Equals(n);
            return obj == null && IsNull;
        }
        public override int GetHashCode() { return InnerNodeId.GetHashCode() ^ (NamespaceUri ?? "").GetHashCode(); }
        public static bool operator ==(ExpandedNodeId a, ExpandedNodeId b) { return ReferenceEquals(a, null) ? (ReferenceEquals(b, null) || b.IsNull) : a.Equals(b); }
        public static bool operator !=(ExpandedNodeId a, ExpandedNodeId b) { return !(a == b); }
        public int CompareTo(object obj) { return string.CompareOrdinal(Format(), obj?.ToString()); }
    } // ExpandedNodeId

    public class QualifiedName : IEquatable<QualifiedName>
    {
        public static readonly QualifiedName Null = new QualifiedName();

        public QualifiedName() : this(null, 0) { }
        public QualifiedName(string name) : this(name, 0) { }
        public QualifiedName(string name, ushort namespaceIndex) { Name = name; NamespaceIndex = namespaceIndex; }

        public string Name { get; private set; }
        public ushort NamespaceIndex { get; private set; }

        public static bool IsNull(QualifiedName value) { return value == null || (value.NamespaceIndex == 0 && string.IsNullOrEmpty(value.Name)); }

        public static QualifiedName Create(string name, string namespaceUri, NamespaceTable namespaceTable)
        {
            if (string.IsNullOrEmpty(namespaceUri)) return new QualifiedName(name);
            int index = namespaceTable == null ? -1 : namespaceTable.GetIndex(namespaceUri);
            if (index < 0) throw new ServiceResultException(StatusCodes.BadBrowseNameInvalid, "Namespace URI not in the table: " + namespaceUri);
            return new QualifiedName(name, (ushort)index);
        }

        public static QualifiedName Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) return Null;
            int colon = text.IndexOf(':');
            if (colon > 0 && ushort.TryParse(text.Substring(0, colon), NumberStyles.None, CultureInfo.InvariantCulture, out ushort index))
                return new QualifiedName(text.Substring(colon + 1), index);
            return new QualifiedName(text);
        }

        public static implicit operator QualifiedName(string name) { return new QualifiedName(name); }

        public bool Equals(QualifiedName other) { return !ReferenceEquals(other, null) && other.NamespaceIndex == NamespaceIndex && (other.Name ?? "") == (Name ?? ""); }
        public override bool Equals(object obj) { return Equals(obj as QualifiedName); }
        public override int GetHashCode() { return (Name ?? "").GetHashCode() ^ NamespaceIndex; }
        public static bool operator ==(QualifiedName a, QualifiedName b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(QualifiedName a, QualifiedName b) { return !(a == b); }

        public override string ToString()
        {
            return NamespaceIndex == 0 ? (Name ?? "") : NamespaceIndex.ToString(CultureInfo.InvariantCulture) + ":" + Name;
        }
    } // QualifiedName

    public class LocalizedText
    {
        public static readonly LocalizedText Null = new LocalizedText(null, null);

        public LocalizedText(string text) : this(null, text) { }
        public LocalizedText(string locale, string text) { Locale = locale; Text = text; }

        public string Locale { get; private set; }
        public string Text { get; private set; }

        public static bool IsNullOrEmpty(LocalizedText value) { return value == null || string.IsNullOrEmpty(value.Text); }
        public static implicit operator LocalizedText(string text) { return new LocalizedText(text); }

        public override bool Equals(object obj)
        {
            if (obj is LocalizedText other) return other.Text == Text && (other.Locale ?? "") == (Locale ?? "");
            if (obj is string s) return s == Text;
            return obj == null && Text == null;
        }
        public override int GetHashCode() { return (Text ?? "").GetHashCode(); }
        public override string ToString() { return Text ?? ""; }
    } // LocalizedText

    /// <summary>An ordered list of URIs; the position is the index used in node ids.</summary>
    public class StringTable
    {
        private readonly List<string> _strings = new List<string>();

        public StringTable() { }
        public StringTable(IEnumerable<string> strings) { _strings.AddRange(strings); }

        public int Count { get { lock (_strings) return _strings.Count; } }
        public string GetString(uint index) { lock (_strings) return index < _strings.Count ? _strings[(int)index] : null; }
        public int GetIndex(string value) { lock (_strings) return value == null ? -1 : _strings.IndexOf(value); }
        public void Update(IEnumerable<string> strings) { lock (_strings) { _strings.Clear(); _strings.AddRange(strings); } }
        public string[] ToArray() { lock (_strings) return _strings.ToArray(); }
    } // StringTable

    public class NamespaceTable : StringTable
    {
        public const string OpcUa = "http://opcfoundation.org/UA/";

        public NamespaceTable() : base(new[] { OpcUa }) { }
        public NamespaceTable(IEnumerable<string> namespaceUris) : base(namespaceUris) { }
    } // NamespaceTable
}
