// Stand-in for the OPC UA .NET stack (Opc.Ua.BuiltInType, TypeInfo, Variant, DataValue, ExtensionObject,
// NumericRange, Range, EUInformation, Argument, Uuid): values as the protocol carries them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>A Guid value as the protocol carries it.</summary>
    public struct Uuid : IEquatable<Uuid>
    {
        public Uuid(Guid guid) { _guid = guid; }

        public static explicit operator Guid(Uuid uuid) { return uuid._guid; }
        public static implicit operator Uuid(Guid guid) { return new Uuid(guid); }

        public bool Equals(Uuid other) { return _guid == other._guid; }
        public override bool Equals(object obj) { return obj is Uuid other && Equals(other) || obj is Guid guid && _guid == guid; }
        public override int GetHashCode() { return _guid.GetHashCode(); }
        public override string ToString() { return _guid.ToString(); }

        private readonly Guid _guid;
    } // Uuid

    public enum BuiltInType
    {
        Null = 0, Boolean = 1, SByte = 2, Byte = 3, Int16 = 4, UInt16 = 5, Int32 = 6, UInt32 = 7, Int64 = 8, UInt64 = 9,
        Float = 10, Double = 11, String = 12, DateTime = 13, Guid = 14, ByteString = 15, XmlElement = 16, NodeId = 17,
        ExpandedNodeId = 18, StatusCode = 19, QualifiedName = 20, LocalizedText = 21, ExtensionObject = 22, DataValue = 23,
        Variant = 24, DiagnosticInfo = 25, Number = 26, Integer = 27, UInteger = 28, Enumeration = 29
    } // BuiltInType

    public class TypeInfo
    {
        public static readonly TypeInfo Unknown = new TypeInfo(BuiltInType.Null, ValueRanks.Any);

        public TypeInfo(BuiltInType builtInType, int valueRank) { BuiltInType = builtInType; ValueRank = valueRank; }

        public BuiltInType BuiltInType { get; private set; }
        public int ValueRank { get; private set; }

        private static readonly Dictionary<BuiltInType, Type> SystemTypes = new Dictionary<BuiltInType, Type>
        {
            { BuiltInType.Boolean, typeof(bool) }, { BuiltInType.SByte, typeof(sbyte) }, { BuiltInType.Byte, typeof(byte) },
            { BuiltInType.Int16, typeof(short) }, { BuiltInType.UInt16, typeof(ushort) }, { BuiltInType.Int32, typeof(int) },
            { BuiltInType.UInt32, typeof(uint) }, { BuiltInType.Int64, typeof(long) }, { BuiltInType.UInt64, typeof(ulong) },
            { BuiltInType.Float, typeof(float) }, { BuiltInType.Double, typeof(double) }, { BuiltInType.String, typeof(string) },
            { BuiltInType.DateTime, typeof(DateTime) }, { BuiltInType.Guid, typeof(Guid) }, { BuiltInType.ByteString, typeof(byte[]) },
            { BuiltInType.XmlElement, typeof(XmlElement) }, { BuiltInType.NodeId, typeof(NodeId) },
            { BuiltInType.ExpandedNodeId, typeof(ExpandedNodeId) }, { BuiltInType.StatusCode, typeof(StatusCode) },
            { BuiltInType.QualifiedName, typeof(QualifiedName) }, { BuiltInType.LocalizedText, typeof(LocalizedText) },
            { BuiltInType.ExtensionObject, typeof(ExtensionObject) }, { BuiltInType.DataValue, typeof(DataValue) },
            { BuiltInType.Variant, typeof(Variant) }, { BuiltInType.DiagnosticInfo, typeof(DiagnosticInfo) },
            { BuiltInType.Enumeration, typeof(int) },
        };

        /// <summary>The .NET type of a value of the built-in type and rank (arrays for rank 1 and more); null when there is none.</summary>
        public static Type GetSystemType(BuiltInType builtInType, int valueRank)
        {
            if (!SystemTypes.TryGetValue(builtInType, out Type type)) return null;
            if (valueRank < 1) return type;
            return valueRank == 1 ? type.MakeArrayType() : type.MakeArrayType(valueRank);
        }

        /// <summary>The built-in type and rank of a .NET value; null for a value the protocol cannot carry.</summary>
        public static TypeInfo Construct(object value)
        {
            if (value == null) return new TypeInfo(BuiltInType.Null, ValueRanks.Scalar);
            Type type = value.GetType();
            int rank = ValueRanks.Scalar;
            if (type.IsArray && type != typeof(byte[]))
            {
                rank = type.GetArrayRank();
                type = type.GetElementType();
            }
            else if (value is Variant[] == false && value is IList && type.IsGenericType)
            {
                rank = ValueRanks.OneDimension;
                type = type.GetGenericArguments()[0];
            }
            if (type.IsEnum) return new TypeInfo(BuiltInType.Enumeration, rank);
            if (type == typeof(Uuid)) return new TypeInfo(BuiltInType.Guid, rank);
            foreach (KeyValuePair<BuiltInType, Type> pair in SystemTypes)
                if (pair.Value == type && pair.Key != BuiltInType.Enumeration) return new TypeInfo(pair.Key, rank);
            if (typeof(XmlElement).IsAssignableFrom(type)) return new TypeInfo(BuiltInType.XmlElement, rank);
            if (typeof(IEncodeable).IsAssignableFrom(type)) return new TypeInfo(BuiltInType.ExtensionObject, rank);
            if (type == typeof(object)) return new TypeInfo(BuiltInType.Variant, rank);
            return null;
        }

        public override string ToString()
        {
            return ValueRank >= ValueRanks.OneDimension ? BuiltInType + "[]" : BuiltInType.ToString();
        }
    } // TypeInfo

    /// <summary>Marks the structures that travel inside an ExtensionObject.</summary>
    public interface IEncodeable { }

    public struct Variant
    {
        public static readonly Variant Null = new Variant();

        private readonly object _value;
        private readonly TypeInfo _typeInfo;

        public Variant(object value)
        {
            if (value is Variant v) { _value = v._value; _typeInfo = v._typeInfo; return; }
            if (value is IList list && !(value is Array))
            {
                Type elementType = value.GetType().IsGenericType ? value.GetType().GetGenericArguments()[0] : typeof(object);
                Array array = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(array, 0);
                value = array;
            }
            _typeInfo = TypeInfo.Construct(value);
            if (_typeInfo == null) throw new ServiceResultException(StatusCodes.BadTypeMismatch, "A variant cannot hold a value of type " + value.GetType());
            _value = value;
        }

        public Variant(object value, TypeInfo typeInfo) { _value = value; _typeInfo = typeInfo; }

        public object Value { get { return _value; } }
        public TypeInfo TypeInfo { get { return _typeInfo; } }

        public override bool Equals(object obj)
        {
            object other = obj is Variant v ? v._value : obj;
            return ValueEquals(_value, other);
        }

        internal static bool ValueEquals(object a, object b)
        {
            if (a is Array x && b is Array y)
                return x.Length == y.Length && x.Cast<object>().Zip(y.Cast<object>(), ValueEquals).All(e => e);
            return Equals(a, b);
        }

        public override int GetHashCode() { return _value == null ? 0 : _value.GetHashCode(); }
        public static bool operator ==(Variant a, Variant b) { return a.Equals(b); }
        public static bool operator !=(Variant a, Variant b) { return !a.Equals(b); }

        public override string ToString()
        {
            if (_value == null) return "(null)";
            if (_value is Array array && !(_value is byte[]))
                return "{" + string.Join("|", array.Cast<object>().Select(e => Convert.ToString(e, CultureInfo.InvariantCulture))) + "}";
            return Convert.ToString(_value, CultureInfo.InvariantCulture);
        }
    } // Variant

    public class DataValue
    {
        public DataValue() { }
        public DataValue(Variant value) { WrappedValue = value; }
        public DataValue(StatusCode statusCode) { StatusCode = statusCode; }
        public DataValue(Variant value, StatusCode statusCode) { WrappedValue = value; StatusCode = statusCode; }
        public DataValue(Variant value, StatusCode statusCode, DateTime sourceTimestamp)
            : this(value, statusCode) { SourceTimestamp = sourceTimestamp; }
        public DataValue(Variant value, StatusCode statusCode, DateTime sourceTimestamp, DateTime serverTimestamp)
            : this(value, statusCode, sourceTimestamp) { ServerTimestamp = serverTimestamp; }
        public DataValue(DataValue value)
        {
            WrappedValue = value.WrappedValue; StatusCode = value.StatusCode;
            SourceTimestamp = value.SourceTimestamp; SourcePicoseconds = value.SourcePicoseconds;
            ServerTimestamp = value.ServerTimestamp; ServerPicoseconds = value.ServerPicoseconds;
        }

        public Variant WrappedValue { get; set; }
        public object Value { get { return WrappedValue.Value; } set { WrappedValue = new Variant(value); } }
        public StatusCode StatusCode { get; set; }
        public DateTime SourceTimestamp { get; set; }
        public ushort SourcePicoseconds { get; set; }
        public DateTime ServerTimestamp { get; set; }
        public ushort ServerPicoseconds { get; set; }

        public static bool IsGood(DataValue value) { return value != null && StatusCode.IsGood(value.StatusCode); }
        public static bool IsBad(DataValue value) { return value == null || StatusCode.IsBad(value.StatusCode); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:o}", WrappedValue, StatusCode, SourceTimestamp);
        }
    } // DataValue

    public class ExtensionObject
    {
        public ExtensionObject() { }
        public ExtensionObject(object body) { Body = body; }
        public ExtensionObject(ExpandedNodeId typeId, object body) { TypeId = typeId; Body = body; }

        public ExpandedNodeId TypeId { get; set; }
        public object Body { get; set; }

        public static object ToEncodeable(ExtensionObject extension) { return extension == null ? null : extension.Body; }
        public static bool IsNull(ExtensionObject extension) { return extension == null || extension.Body == null; }

        public override string ToString() { return Body == null ? "(null)" : Body.ToString(); }
    } // ExtensionObject

    /// <summary>An index range ("2", "1:3", "0:1,2:4"): begin/end of the first dimension and the sub ranges of all.</summary>
    public struct NumericRange
    {
        public static readonly NumericRange Empty = new NumericRange(-1, -1);

        private NumericRange[] _subRanges;

        public NumericRange(int begin) : this(begin, -1) { }
        public NumericRange(int begin, int end) { Begin = begin; End = end; _subRanges = null; }

        public int Begin { get; set; }
        public int End { get; set; }
        public int Count { get { return Begin < 0 ? 0 : (End < 0 ? 1 : End - Begin + 1); } }
        public int Dimensions { get { return _subRanges != null ? _subRanges.Length : (Begin < 0 ? 0 : 1); } }
        public NumericRange[] SubRanges { get { return _subRanges; } set { _subRanges = value; } }

        public static ServiceResult Validate(string textToParse, out NumericRange range)
        {
            range = Empty;
            if (string.IsNullOrEmpty(textToParse)) return ServiceResult.Good;
            string[] parts = textToParse.Split(',');
            var subRanges = new NumericRange[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                string[] bounds = parts[i].Split(':');
                if (bounds.Length > 2) return new ServiceResult(StatusCodes.BadIndexRangeInvalid);
                if (!int.TryParse(bounds[0], NumberStyles.None, CultureInfo.InvariantCulture, out int begin))
                    return new ServiceResult(StatusCodes.BadIndexRangeInvalid);
                int end = -1;
                if (bounds.Length == 2)
                {
                    if (!int.TryParse(bounds[1], NumberStyles.None, CultureInfo.InvariantCulture, out end) || end <= begin)
                        return new ServiceResult(StatusCodes.BadIndexRangeInvalid);
                }
                subRanges[i] = new NumericRange(begin, end);
            }
            range = subRanges[0];
            if (subRanges.Length > 1) range.SubRanges = subRanges;
            return ServiceResult.Good;
        }

        public static NumericRange Parse(string textToParse)
        {
            ServiceResult result = Validate(textToParse, out NumericRange range);
            if (ServiceResult.IsBad(result)) throw new ServiceResultException(result);
            return range;
        }

        /// <summary>Cuts a one-dimensional array or a string down to the range (in place); a bad code when there is no data in it.</summary>
        public StatusCode ApplyRange(ref object value)
        {
            if (Begin < 0) return StatusCodes.Good;
            if (_subRanges != null && _subRanges.Length > 1) return StatusCodes.BadIndexRangeInvalid;
            if (value is string s)
            {
                if (Begin >= s.Length) return StatusCodes.BadIndexRangeNoData;
                int length = Math.Min(Count, s.Length - Begin);
                value = s.Substring(Begin, length);
                return StatusCodes.Good;
            }
            if (value is Array array && array.Rank == 1)
            {
                if (Begin >= array.Length) return StatusCodes.BadIndexRangeNoData;
                int length = Math.Min(Count, array.Length - Begin);
                Array result = Array.CreateInstance(array.GetType().GetElementType(), length);
                Array.Copy(array, Begin, result, 0, length);
                value = result;
                return StatusCodes.Good;
            }
            return StatusCodes.BadIndexRangeInvalid;
        }

        /// <summary>Writes the elements of source into the range of destination (one-dimensional arrays of one element type).</summary>
        public StatusCode UpdateRange(ref object destination, object source)
        {
            if (Begin < 0) { destination = source; return StatusCodes.Good; }
            if (!(destination is Array target) || !(source is Array part) || target.Rank != 1
                || target.GetType() != part.GetType()) return StatusCodes.BadIndexRangeInvalid;
            if (part.Length != Count || Begin + Count > target.Length) return StatusCodes.BadIndexRangeNoData;
            Array copy = (Array)target.Clone();
            Array.Copy(part, 0, copy, Begin, part.Length);
            destination = copy;
            return StatusCodes.Good;
        }

        public override string ToString()
        {
            if (_subRanges != null && _subRanges.Length > 1) return string.Join(",", _subRanges.Select(r => r.ToString()));
            if (Begin < 0) return string.Empty;
            return End < 0 ? Begin.ToString(CultureInfo.InvariantCulture)
                : Begin.ToString(CultureInfo.InvariantCulture) + ":" + End.ToString(CultureInfo.InvariantCulture);
        }
    } // NumericRange

    public class Range : IEncodeable
    {
        public Range() { }
        public Range(double high, double low) { High = high; Low = low; }
        public double Low { get; set; }
        public double High { get; set; }
    } // Range

    public class EUInformation : IEncodeable
    {
        public EUInformation() { }
        public EUInformation(string shortName, string longName, string namespaceUri)
        {
            DisplayName = new LocalizedText(shortName); Description = new LocalizedText(longName); NamespaceUri = namespaceUri; UnitId = -1;
        }
        public string NamespaceUri { get; set; }
        public int UnitId { get; set; }
        public LocalizedText DisplayName { get; set; }
        public LocalizedText Description { get; set; }
    } // EUInformation

    public class Argument : IEncodeable
    {
        public Argument() { }
        public Argument(string name, NodeId dataType, int valueRank, string description)
        {
            Name = name; DataType = dataType; ValueRank = valueRank; Description = new LocalizedText(description);
        }
        public string Name { get; set; }
        public NodeId DataType { get; set; }
        public int ValueRank { get; set; } = ValueRanks.Scalar;
        public uint[] ArrayDimensions { get; set; }
        public LocalizedText Description { get; set; }
        public override string ToString() { return Name; }
    } // Argument
}
