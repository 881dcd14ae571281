using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Defines %OPC UA node ids for well-known objects.
    /// </summary>
    public static partial class UAObjectIds
    {
        /// <summary>
        /// <see cref="UANodeId"/> of the <c>MethodNode_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MethodNode")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "MethodNode_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId MethodNode_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(32321);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>ViewNode_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ViewNode")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ViewNode_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ViewNode_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(33814);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>DataTypeNode_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DataTypeNode")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "DataTypeNode_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId DataTypeNode_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(32319);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>ReferenceNode_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ReferenceNode")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ReferenceNode_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ReferenceNode_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(32181);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>Argument_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Argument_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId Argument_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(298);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>EnumValueType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EnumValueType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "EnumValueType_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId EnumValueType_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(7594);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>TimeZoneDataType_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TimeZoneDataType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "TimeZoneDataType_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId TimeZoneDataType_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(8921);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>ApplicationDescription_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ApplicationDescription")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ApplicationDescription_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ApplicationDescription_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(351);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>RequestHeader_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RequestHeader")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "RequestHeader_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId RequestHeader_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(389);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>ResponseHeader_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ResponseHeader")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ResponseHeader_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ResponseHeader_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(392);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>ServiceFault_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ServiceFault")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ServiceFault_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ServiceFault_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(395);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>FindServersRequest_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "FindServersRequest")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "FindServersRequest_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId FindServersRequest_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(422);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>FindServersResponse_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "FindServersResponse")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "FindServersResponse_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId FindServersResponse_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(425);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>UserTokenPolicy_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UserTokenPolicy")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "UserTokenPolicy_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId UserTokenPolicy_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(306);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>EndpointDescription_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EndpointDescription")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "EndpointDescription_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId EndpointDescription_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(312);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>GetEndpointsRequest_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "GetEndpointsRequest")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "GetEndpointsRequest_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId GetEndpointsRequest_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(428);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>GetEndpointsResponse_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "GetEndpointsResponse")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "GetEndpointsResponse_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId GetEndpointsResponse_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(431);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>RegisteredServer_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RegisteredServer")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "RegisteredServer_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId RegisteredServer_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(434);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>RegisterServerRequest_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RegisterServerRequest")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "RegisterServerRequest_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId RegisterServerRequest_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(437);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>RegisterServerResponse_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RegisterServerResponse")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "RegisterServerResponse_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId RegisterServerResponse_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(440);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>ChannelSecurityToken_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ChannelSecurityToken")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ChannelSecurityToken_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId ChannelSecurityToken_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(443);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>OpenSecureChannelRequest_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "OpenSecureChannelRequest")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "OpenSecureChannelRequest_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpenSecureChannelRequest_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(446);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>OpenSecureChannelResponse_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "OpenSecureChannelResponse")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "OpenSecureChannelResponse_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId OpenSecureChannelResponse_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(449);
            }
        }

        /// <summary>
        /// <see cref="UANodeId"/> of the <c>CloseSecureChannelRequest_Encoding_DefaultBinary</c> object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CloseSecureChannelRequest")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Binary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "CloseSecureChannelRequest_Encoding_DefaultBinary")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "NodeId")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static UANodeId CloseSecureChannelRequest_Encoding_DefaultBinary
        {
            get
            {
                BriviNex.BaseLib.Contracts.ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId(452);
            }
        }
    }
}
