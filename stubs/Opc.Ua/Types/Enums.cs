// Stand-in for the OPC UA .NET stack (Opc.Ua.Attributes, ValueRanks, AccessLevels and the protocol enumerations
// NodeClass, BrowseDirection, BrowseResultMask, MessageSecurityMode, UserTokenType, ApplicationType,
// TimestampsToReturn, MonitoringMode, DataChangeTrigger, DeadbandType, DiagnosticsMasks), with the values of
// OPC UA Parts 3, 4 and 6.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Opc.Ua
{
    public static class Attributes
    {
        public const uint NodeId = 1;
        public const uint NodeClass = 2;
        public const uint BrowseName = 3;
        public const uint DisplayName = 4;
        public const uint Description = 5;
        public const uint WriteMask = 6;
        public const uint UserWriteMask = 7;
        public const uint IsAbstract = 8;
        public const uint Symmetric = 9;
        public const uint InverseName = 10;
        public const uint ContainsNoLoops = 11;
        public const uint EventNotifier = 12;
        public const uint Value = 13;
        public const uint DataType = 14;
        public const uint ValueRank = 15;
        public const uint ArrayDimensions = 16;
        public const uint AccessLevel = 17;
        public const uint UserAccessLevel = 18;
        public const uint MinimumSamplingInterval = 19;
        public const uint Historizing = 20;
        public const uint Executable = 21;
        public const uint UserExecutable = 22;

        public static bool IsValid(uint attributeId) { return attributeId >= NodeId && attributeId <= UserExecutable; }

        public static string GetBrowseName(uint attributeId)
        {
            foreach (FieldInfo field in typeof(Attributes).GetFields(BindingFlags.Public | BindingFlags.Static))
                if ((uint)field.GetValue(null) == attributeId) return field.Name;
            return null;
        }

        /// <summary>The built-in type of the attribute's value (Variant for Value).</summary>
        public static BuiltInType GetBuiltInType(uint attributeId)
        {
            switch (attributeId)
            {
                case Value: return BuiltInType.Variant;
                case DisplayName: case Description: case InverseName: return BuiltInType.LocalizedText;
                case WriteMask: case UserWriteMask: case ArrayDimensions: return BuiltInType.UInt32;
                case NodeId: case DataType: return BuiltInType.NodeId;
                case NodeClass: case ValueRank: return BuiltInType.Int32;
                case BrowseName: return BuiltInType.QualifiedName;
                case EventNotifier: case AccessLevel: case UserAccessLevel: return BuiltInType.Byte;
                case MinimumSamplingInterval: return BuiltInType.Double;
                case IsAbstract: case Symmetric: case ContainsNoLoops: case Historizing: case Executable: case UserExecutable:
                    return BuiltInType.Boolean;
                default: return BuiltInType.Null;
            }
        }
    } // Attributes

    public static class ValueRanks
    {
        public const int ScalarOrOneDimension = -3;
        public const int Any = -2;
        public const int Scalar = -1;
        public const int OneOrMoreDimensions = 0;
        public const int OneDimension = 1;
        public const int TwoDimensions = 2;
    } // ValueRanks

    public static class AccessLevels
    {
        public const byte None = 0;
        public const byte CurrentRead = 1;
        public const byte CurrentWrite = 2;
        public const byte CurrentReadOrWrite = 3;
    } // AccessLevels

    [Flags]
    public enum NodeClass
    {
        Unspecified = 0, Object = 1, Variable = 2, Method = 4, ObjectType = 8, VariableType = 16,
        ReferenceType = 32, DataType = 64, View = 128
    } // NodeClass

    public enum BrowseDirection { Forward = 0, Inverse = 1, Both = 2 } // BrowseDirection

    [Flags]
    public enum BrowseResultMask
    {
        None = 0, ReferenceTypeId = 1, IsForward = 2, NodeClass = 4, BrowseName = 8, DisplayName = 16,
        TypeDefinition = 32, All = 63, ReferenceTypeInfo = 3, TargetInfo = 60
    } // BrowseResultMask

    public enum MessageSecurityMode { Invalid = 0, None = 1, Sign = 2, SignAndEncrypt = 3 } // MessageSecurityMode

    public enum UserTokenType { Anonymous = 0, UserName = 1, Certificate = 2, IssuedToken = 3 } // UserTokenType

    /// <summary>Written as "Client_1" etc. in the stack's configuration XML.</summary>
    [DataContract(Namespace = Namespaces.OpcUaXsd)]
    public enum ApplicationType
    {
        [EnumMember(Value = "Server_0")] Server = 0,
        [EnumMember(Value = "Client_1")] Client = 1,
        [EnumMember(Value = "ClientAndServer_2")] ClientAndServer = 2,
        [EnumMember(Value = "DiscoveryServer_3")] DiscoveryServer = 3
    } // ApplicationType

    public enum TimestampsToReturn { Source = 0, Server = 1, Both = 2, Neither = 3 } // TimestampsToReturn

    public enum MonitoringMode { Disabled = 0, Sampling = 1, Reporting = 2 } // MonitoringMode

    public enum DataChangeTrigger { Status = 0, StatusValue = 1, StatusValueTimestamp = 2 } // DataChangeTrigger

    public enum DeadbandType { None = 0, Absolute = 1, Percent = 2 } // DeadbandType

    public enum ServerState { Running = 0, Failed = 1, NoConfiguration = 2, Suspended = 3, Shutdown = 4, Test = 5, CommunicationFault = 6, Unknown = 7 } // ServerState

    [Flags]
    public enum DiagnosticsMasks
    {
        None = 0,
        ServiceSymbolicId = 1, ServiceLocalizedText = 2, ServiceAdditionalInfo = 4, ServiceInnerStatusCode = 8, ServiceInnerDiagnostics = 16,
        ServiceSymbolicIdAndText = 3, ServiceNoInnerStatus = 15, All = 1023,
        OperationSymbolicId = 32, OperationLocalizedText = 64, OperationAdditionalInfo = 128, OperationInnerStatusCode = 256,
        OperationInnerDiagnostics = 512, OperationSymbolicIdAndText = 96, OperationAll = 992,
        SymbolicId = 33, SymbolicIdAndText = 99, NoInnerStatus = 495
    } // DiagnosticsMasks
}
