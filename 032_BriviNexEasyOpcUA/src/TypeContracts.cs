/*
 * Declares Code Contracts contract classes, each marked with ContractClassFor so that the
 * contracts rewriter attaches its preconditions and postconditions to every implementation of the
 * matching underscore-named interface. All the classes are abstract and internal, so none of them
 * is used directly. Members that state a condition call Contract.Requires or the ContractUtils
 * helpers, and they return a default value only so the body compiles. Members with no condition
 * either throw NotImplementedException or are left abstract. The rules are non-null arguments,
 * numeric ranges (such as the bit-field widths of a status code) and promised results for strings,
 * node ids, status codes and clones. Each class also maps its interface's GetType member to the
 * object's runtime type.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Security;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Parsing;

#pragma warning disable 1591
// ReSharper disable InconsistentNaming

#region Implementations

namespace BriviNex.EasyOpc.UA
{
    // ----------------------------------------------------------------------
    //   class _UANodeDescriptor 
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UANodeDescriptor))]
    internal abstract class _UANodeDescriptorContract : _UANodeDescriptor
    {
        /// <summary>
        /// Left abstract so the class satisfies the interface without adding any contract to this
        /// property.
        /// </summary>
        public abstract string DisplayString { get; }

        public string ArgumentString
        {
            get
            {
                // The EnsuresNotNullResult call is the postcondition that implementers inherit for
                // this getter. The default(string) return below only lets the contract body
                // compile and is not a promised value.
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
        }

        /// <summary>
        /// Contract pair: the getter carries an EnsuresNotNullResult postcondition and the setter a
        /// RequiresNotNull precondition on value. A null assignment is therefore rejected at the
        /// start of the rewritten setter, before any implementation code runs.
        /// </summary>
        public AddressSpace.UABrowsePath BrowsePath
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<AddressSpace.UABrowsePath>();
                return default(AddressSpace.UABrowsePath);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// No contract is stated for this getter. The rewriter copies only the Contract calls of a
        /// contract class, so this throwing body never becomes part of an implementation.
        /// </summary>
        public bool HasBrowsePath
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool HasNodeId
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same pairing as BrowsePath: the getter's result condition and the setter's non-null
        /// precondition apply to the node id in both directions.
        /// </summary>
        public AddressSpace.UANodeId NodeId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<AddressSpace.UANodeId>();
                return default(AddressSpace.UANodeId);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        // ----

        public bool Match(object other)
        {
            // The only rule on Match is a non-null argument. The bool result has no postcondition,
            // so implementers may return either value for any non-null input.
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        /// <summary>
        /// Explicit implementation of the interface's own GetType member. Inside it, this.GetType()
        /// binds to object.GetType, because an explicit member cannot be reached through this. The
        /// call therefore returns the runtime type instead of recursing.
        /// </summary>
        Type _UANodeDescriptor.GetType()
        {
            return this.GetType();
        }

    }
}

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    // ----------------------------------------------------------------------
    //   class _UABrowsePath
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UABrowsePath))]
    internal abstract partial class _UABrowsePathContract : _UABrowsePath
    {
        /// <summary>
        /// Abstract, so no condition on the display text of a browse path.
        /// </summary>
        public abstract string DisplayString { get; }

        // ----

        public void AppendElement(object element)
        {
            // AppendElement takes object, so this precondition rules out only null. Which element
            // types are accepted is left to the implementation.
            ContractUtils.RequiresNotNull(element, "element");
        }

        public UABrowsePath Clone()
        {
            // Clone's result is covered by the EnsuresNotNullResult postcondition, so callers can
            // use the copy without a null check.
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();
            return default(UABrowsePath);
        }

        /// <summary>
        /// Combine states no contract, and neither do TryAppendRelative and TryCombine below. None
        /// of the three constrains its string arguments at this level.
        /// </summary>
        public void Combine(string more, string defaultNamespaceUriString)
        {
            throw new NotImplementedException();
        }

        public UABrowsePathElement GetLastElement()
        {
            // Two preconditions guard the last-element lookup: IsEmpty must be false, and Elements
            // must yield at least one item. Both throw InvalidOperationException rather than an
            // argument exception because they test the path's own state, and only the first
            // carries a message. For a path with zero elements, a rewritten call fails here before
            // the implementation is reached.
            Contract.Requires<InvalidOperationException>(!IsEmpty, "The OPC-UA browse path must not be empty.");
            Contract.Requires<InvalidOperationException>(Elements.Any());
            // When both preconditions hold, the returned element falls under the
            // EnsuresNotNullResult postcondition.
            ContractUtils.EnsuresNotNullResult<UABrowsePathElement>();
            return default(UABrowsePathElement);
        }

        /// <summary>
        /// The starting node id is guarded both ways: assignments must be non-null and reads carry
        /// the result postcondition.
        /// </summary>
        public UANodeId StartingNodeId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Converting a browse path into a descriptor carries the EnsuresNotNullResult
        /// postcondition on the produced descriptor.
        /// </summary>
        public UANodeDescriptor ToUANodeDescriptor()
        {
            ContractUtils.EnsuresNotNullResult<UANodeDescriptor>();
            return default(UANodeDescriptor);
        }

        /// <summary>
        /// IsEmpty is referenced by GetLastElement's precondition above, but it states no contract
        /// of its own. The same goes for IsNull.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool IsNull
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Neither Try method declares a precondition, so null or malformed strings are not
        /// rejected by a contract. The StringParsingError return has no postcondition either.
        /// </summary>
        public StringParsingError TryAppendRelative(UABrowsePathParsingFlags parsingFlags, string more, string defaultNamespaceUriString)
        {
            throw new NotImplementedException();
        }

        public StringParsingError TryCombine(UABrowsePathParsingFlags parsingFlags, string more, string defaultNamespaceUriString)
        {
            throw new NotImplementedException();
        }

        // ----

        Type _UABrowsePath.GetType()
        {
            // Routes the interface's GetType member to object.GetType; the explicit member is not
            // reachable through this, so there is no self-call.
            return this.GetType();
        }
    }
}

namespace BriviNex.EasyOpc.UA.Parsing
{
    // ----------------------------------------------------------------------
    //   class _UABrowsePathFormatException
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UABrowsePathFormatException))]
    internal abstract class _UABrowsePathFormatExceptionContract : _UABrowsePathFormatException
    {
        /// <summary>
        /// FormatError is promised through EnsuresNotNullResult, so a caught format exception
        /// exposes its parsing error under that postcondition.
        /// </summary>
        public StringParsingError FormatError
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<StringParsingError>();
                return default(StringParsingError);
            }
        }

        /// <summary>
        /// This and the Exception-shaped members below are abstract, so the class matches the
        /// interface without adding conditions to them. They mirror System.Exception's public
        /// members, including GetObjectData from serialization.
        /// </summary>
        public abstract string DisplayString { get; }

        public abstract string Message { get; }

        public abstract string StackTrace { get; }

        public abstract string HelpLink { get; set; }

        public abstract string Source { get; set; }

        public abstract Exception InnerException { get; }

        public abstract MethodBase TargetSite { get; }

        public abstract Exception GetBaseException();

        public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

        // ---

        Type _UABrowsePathFormatException.GetType()
        {
            // Maps the interface's GetType to the runtime type via object.GetType.
            return this.GetType();
        }
    }
}

namespace BriviNex.EasyOpc.UA
{
    // ----------------------------------------------------------------------
    //   class _UAAttributeData
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAAttributeData))]
    internal abstract class _UAAttributeDataContract : _UAAttributeData
    {
        /// <summary>
        /// Display text of attribute data is abstract, with no condition.
        /// </summary>
        public abstract string DisplayString { get; }

        /// <summary>
        /// None of the four timestamp properties carries a contract. Any DateTime, including
        /// default(DateTime), passes both accessors, and the Local variants add no rule linking
        /// them to their UTC counterparts.
        /// </summary>
        public DateTime ServerTimestamp
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public DateTime ServerTimestampLocal
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public DateTime SourceTimestamp
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public DateTime SourceTimestampLocal
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Unlike the timestamps and Value, the status code is guarded in both directions: setting
        /// null fails the precondition, and the getter carries the result postcondition.
        /// </summary>
        public UAStatusCode StatusCode
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAStatusCode>();
                return default(UAStatusCode);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Value has no null rule in this contract, and HasValue below states nothing either, so
        /// nothing here ties the two together.
        /// </summary>
        public object Value
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// DisplayValue's string result is under the EnsuresNotNullResult postcondition, even when
        /// Value itself is null.
        /// </summary>
        public string DisplayValue()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        public bool HasValue
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The three status checks carry no contract, and nothing here makes them mutually
        /// exclusive.
        /// </summary>
        public bool HasBadStatus
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool HasGoodStatus
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool HasUncertainStatus
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ValueType is abstract, so no condition is added to it.
        /// </summary>
        public abstract Type ValueType { get; }

        /// <summary>
        /// Interface GetType mapped to object.GetType, which returns the concrete runtime type.
        /// </summary>
        Type _UAAttributeData.GetType()
        {
            return this.GetType();
        }

    }

    // ----------------------------------------------------------------------
    //   class _UAServiceResult
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAServiceResult))]
    internal abstract class _UAServiceResultContract : _UAServiceResult
    {
        /// <summary>
        /// Asymmetric contract: the getter carries the result postcondition, but the setter has no
        /// precondition. How a null assignment is handled is therefore not fixed here.
        /// </summary>
        public string AdditionalInfo
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public abstract string DisplayString { get; }

        /// <summary>
        /// Description and InnerResult below carry no contract, so null is not ruled out for either
        /// by this class.
        /// </summary>
        public string Description
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public UAServiceResult InnerResult
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The qualified symbolic id follows the usual pair: a non-null precondition on assignment
        /// and the result postcondition on reads.
        /// </summary>
        public AddressSpace.UAQualifiedName QualifiedSymbolicId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<AddressSpace.UAQualifiedName>();
                return default(AddressSpace.UAQualifiedName);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Text is read-only and carries only the result postcondition.
        /// </summary>
        public string Text
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
        }

        /// <summary>
        /// Same two-way guard as the attribute data's StatusCode.
        /// </summary>
        public UAStatusCode StatusCode
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAStatusCode>();
                return default(UAStatusCode);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// GetType mapping for the service result interface.
        /// </summary>
        Type _UAServiceResult.GetType()
        {
            return this.GetType();
        }

    }

    // ----------------------------------------------------------------------
    //   class _UAStatusCode
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAStatusCode))]
    internal abstract class _UAStatusCodeContract : _UAStatusCode
    {
        /// <summary>
        /// Sixteen-bit field: values 0 through 0xFFFF (65535) are accepted. For example, 0x10000
        /// (65536) or -1 fails, and Contract.Requires&lt;ArgumentOutOfRangeException&gt; raises
        /// that exception type. Only a setter appears here, so reads have no condition.
        /// </summary>
        public int CodeBits
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && (value <= 0xFFFF), "value");
            }
        }

        public abstract string DisplayString { get; }

        /// <summary>
        /// Condition is a short limited to 0 through 0xFFF (4095), which is twelve bits and
        /// narrower than CodeBits. 4096 fails, as does any negative short.
        /// </summary>
        public short Condition
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && (value <= 0xFFF), "value");
            }
        }

        /// <summary>
        /// Same 0 to 0xFFFF range as CodeBits, so a value needing a seventeenth bit, such as 65536,
        /// is rejected.
        /// </summary>
        public int FlagBits
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && (value <= 0xFFFF), "value");
            }
        }

        /// <summary>
        /// No contract is given for HasDataValueInfo.
        /// </summary>
        public bool HasDataValueInfo
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The enum is bounded through its underlying integer. value &gt;= 0 compares against the
        /// enum's zero, and the cast limits it to at most 3, so only underlying values 0 to 3 pass.
        /// A value cast from 4 is rejected even though C# allows such enum values to exist.
        /// </summary>
        public UAInfoType InfoType
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && ((int)value <= 3), "value");
            }
        }

        /// <summary>
        /// InternalValue has no range rule in either accessor, unlike the field setters around it.
        /// </summary>
        public int InternalValue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// LimitInfo uses the same 0 to 3 bound as InfoType, checked on the cast integer.
        /// </summary>
        public UALimitInfo LimitInfo
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && ((int)value <= 3), "value");
            }
        }

        /// <summary>
        /// Overflow, SemanticsChanged and StructureChanged below are plain bools with no contract
        /// on either accessor.
        /// </summary>
        public bool Overflow
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Severity also accepts only underlying values 0 to 3. For example, (UASeverity)3 passes
        /// and (UASeverity)4 fails.
        /// </summary>
        public UASeverity Severity
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0) && ((int)value <= 3), "value");
            }
        }

        public bool SemanticsChanged
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// StatusInfo, IsBad, IsGood and IsUncertain state no contract, so no relation between them
        /// is enforced here.
        /// </summary>
        public StatusInfo StatusInfo
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool StructureChanged
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool IsBad
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool IsGood
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool IsUncertain
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// GetType mapping for the status code interface.
        /// </summary>
        Type _UAStatusCode.GetType()
        {
            return this.GetType();
        }

    }

    // ----------------------------------------------------------------------
    //   class _UADataChangeFilter 
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UADataChangeFilter))]
    internal abstract class _UADataChangeFilterContract : _UADataChangeFilter
    {
        /// <summary>
        /// DisplayString and StandardName are abstract and carry no conditions.
        /// </summary>
        public abstract string DisplayString { get; }

        public abstract string StandardName { get; set; }

        /// <summary>
        /// DeadbandType states no contract, so it is not tied to the DeadbandValue rule below.
        /// </summary>
        public UADeadbandType DeadbandType
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Whether a value is valid is decided entirely by UAUtilities.IsValidDeadbandValue, and a
        /// rejected value raises ArgumentOutOfRangeException. Only assignment is checked, because
        /// no getter contract is given.
        /// </summary>
        public double DeadbandValue
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidDeadbandValue(value));
            }
        }

        /// <summary>
        /// The trigger is unconstrained here.
        /// </summary>
        public UADataChangeTrigger Trigger
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        Type _UADataChangeFilter.GetType()
        {
            return this.GetType();
        }

    }

    // ----------------------------------------------------------------------
    //   class _UAReadParameters 
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAReadParameters))]
    internal abstract class _UAReadParametersContract : _UAReadParameters
    {
        public abstract string DisplayString { get; }

        public abstract string StandardName { get; set; }

        /// <summary>
        /// The check here is an ordinary call to UAUtilities.ValidateMaximumAge, passing the string
        /// "value", rather than a Contract.Requires. The accepted range therefore lives wholly in
        /// that helper.
        /// </summary>
        public double MaximumAge
        {
            set
            {
                UAUtilities.ValidateMaximumAge(value, "value");
            }
        }

        /// <summary>
        /// Clone of the read parameters carries the EnsuresNotNullResult postcondition.
        /// </summary>
        public UAReadParameters Clone()
        {
            ContractUtils.EnsuresNotNullResult<UAReadParameters>();
            return default(UAReadParameters);
        }

        Type _UAReadParameters.GetType()
        {
            return this.GetType();
        }

    }

    // ----------------------------------------------------------------------
    //   class _UASubscriptionParameters 
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UASubscriptionParameters))]
    internal abstract class _UASubscriptionParametersContract : _UASubscriptionParameters
    {
        public abstract string DisplayString { get; }

        public abstract string StandardName { get; set; }

        /// <summary>
        /// byte already bounds Priority to 0 through 255, and no narrower rule is added.
        /// </summary>
        public byte Priority
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The publishing interval is accepted only when UAUtilities.IsValidPublishingInterval
        /// returns true; otherwise ArgumentOutOfRangeException is raised.
        /// </summary>
        public int PublishingInterval
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(value));
            }
        }

        Type _UASubscriptionParameters.GetType()
        {
            return this.GetType();
        }

    }

    // ----------------------------------------------------------------------
    //   class _UAEndpointSelectionPolicy 
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAEndpointSelectionPolicy))]
    internal abstract class _UAEndpointSelectionPolicyContract : _UAEndpointSelectionPolicy
    {
        public abstract string DisplayString { get; }

        public abstract string StandardName { get; set; }

        /// <summary>
        /// None of the endpoint selection settings below carries a contract in either accessor.
        /// </summary>
        public bool AllowZeroSecurityLevel
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public UAMessageSecurityModes AllowedMessageSecurityModes
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool EnforceSameSite
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public Sign MessageSecurityPreference
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// GetType mapping for the endpoint selection policy interface.
        /// </summary>
        Type _UAEndpointSelectionPolicy.GetType()
        {
            return this.GetType();
        }

    }
}

namespace BriviNex.EasyOpc.UA.Engine
{
    // ----------------------------------------------------------------------
    //   class _UAEndpointDescriptionChecks_
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAEndpointDescriptionChecks))]
    internal abstract class _UAEndpointDescriptionChecksContract : _UAEndpointDescriptionChecks
    {
        public abstract string DisplayString { get; }

        public abstract string StandardName { get; set; }

        /// <summary>
        /// None of the check switches below states a contract; each one is a bool whose accessors
        /// have no conditions.
        /// </summary>
        public bool CheckEndpointUrl
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool CheckServerApplication
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool CheckServerCertificate
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool CheckSecurityMode
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool CheckSecurityPolicyUri
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool CheckUserIdentityTokens
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool CheckTransportProfileUri
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool RequireHostMatchCertificate
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool RequireValidDiscoveryUrls
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool UseStrictUrlMatch
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// GetType mapping for the endpoint description checks interface.
        /// </summary>
        Type _UAEndpointDescriptionChecks.GetType()
        {
            return this.GetType();
        }

    }
}

namespace BriviNex.EasyOpc.UA
{
    // ----------------------------------------------------------------------
    //   class _UABrowseParameters 
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UABrowseParameters))]
    internal abstract class _UABrowseParametersContract : _UABrowseParameters
    {
        public abstract string DisplayString { get; }

        public abstract string StandardName { get; set; }

        /// <summary>
        /// IncludeSubtypes and NodeClasses carry no contract, so any combination of node class
        /// flags is accepted here.
        /// </summary>
        public bool IncludeSubtypes
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public AddressSpace.UANodeClass NodeClasses
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Combining browse parameters requires only a non-null other. Its type is object, so type
        /// checks are left to the implementation.
        /// </summary>
        public void CombineWith(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
        }

        Type _UABrowseParameters.GetType()
        {
            return this.GetType();
        }

    }
}

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    // ----------------------------------------------------------------------
    //   class _UANodeIdSet_
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UANodeIdSet))]
    internal abstract class _UANodeIdSetContract : _UANodeIdSet
    {
        /// <summary>
        /// Count and Clear are abstract and have no conditions. Every other set operation below
        /// takes object and requires only that the argument is not null.
        /// </summary>
        public abstract int Count { get; }

        public abstract void Clear();

        public bool Add(object item)
        {
            // The bool results of Add, Contains and Remove have no postcondition, so a duplicate
            // Add or a Remove of an absent item is not constrained by this contract.
            ContractUtils.RequiresNotNull(item, "item");
            return default(bool);
        }

        public bool Contains(object item)
        {
            ContractUtils.RequiresNotNull(item, "item");
            return default(bool);
        }

        public bool Remove(object item)
        {
            ContractUtils.RequiresNotNull(item, "item");
            return default(bool);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // The enumerator falls under the EnsuresNotNullResult postcondition, so a foreach over
            // an empty set is covered by this contract as well.
            ContractUtils.EnsuresNotNullResult<System.Collections.IEnumerator>();
            return default(System.Collections.IEnumerator);
        }

        public void UnionWith(object other)
        {
            // The four mutating set operations share one rule: other must not be null. An empty
            // other passes, because only null is checked.
            ContractUtils.RequiresNotNull(other, "other");
        }

        public void IntersectWith(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
        }

        public void ExceptWith(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
        }

        public void SymmetricExceptWith(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
        }

        public bool IsSubsetOf(object other)
        {
            // The comparison methods below repeat the same non-null precondition, and their bool
            // results carry no postcondition.
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        public bool IsSupersetOf(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        public bool IsProperSupersetOf(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        public bool IsProperSubsetOf(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        public bool Overlaps(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        public bool SetEquals(object other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

    }
}

namespace BriviNex.EasyOpc.UA
{
    // ----------------------------------------------------------------------
    //   class _UAIndexRange
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAIndexRange))]
    internal abstract class _UAIndexRangeContract : _UAIndexRange
    {
        /// <summary>
        /// Display text of an index range is abstract and carries no condition.
        /// </summary>
        public abstract string DisplayString { get; }

        /// <summary>
        /// IsSingle has no contract.
        /// </summary>
        public bool IsSingle
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public int Maximum
        {
            set
            {
                // Each bound must be non-negative: 0 is accepted and -1 fails. Only the setters
                // are checked.
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
            }
        }

        public int Minimum
        {
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
            }
        }

        public void SetRange(int minimum, int maximum)
        {
            // Each bound is checked on its own, with no ordering condition between minimum and
            // maximum in this contract. SetRange(-1, 4) fails on the first precondition, and
            // SetRange(2, -3) fails on the second.
            Contract.Requires<ArgumentOutOfRangeException>(minimum >= 0);
            Contract.Requires<ArgumentOutOfRangeException>(maximum >= 0);
        }

        Type _UAIndexRange.GetType()
        {
            // GetType mapping for the index range interface.
            return this.GetType();
        }

    }

    // ----------------------------------------------------------------------
    //   class _UAIndexRangeList
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAIndexRangeList))]
    internal abstract class _UAIndexRangeListContract : _UAIndexRangeList
    {
        public void Add(object item)
        {
            // The list members that take an item require only that it is non-null; Clear and the
            // enumerator are abstract.
            ContractUtils.RequiresNotNull(item, "item");
        }

        public abstract void Clear();

        public bool Contains(object item)
        {
            ContractUtils.RequiresNotNull(item, "item");
            return default(bool);
        }

        public abstract System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// IndexOf's int result has no postcondition, so the value returned for an item that is not
        /// found is not fixed by this contract.
        /// </summary>
        public int IndexOf(object item)
        {
            ContractUtils.RequiresNotNull(item, "item");
            return default(int);
        }

        /// <summary>
        /// Only item is checked. index has no precondition here, unlike the non-negative bounds of
        /// the index range setters.
        /// </summary>
        public void Insert(int index, object item)
        {
            ContractUtils.RequiresNotNull(item, "item");
        }

        public bool Remove(object item)
        {
            ContractUtils.RequiresNotNull(item, "item");
            return default(bool);
        }

        /// <summary>
        /// RemoveAt is abstract, so its index is not checked by this class.
        /// </summary>
        public abstract void RemoveAt(int index);

        /// <summary>
        /// ArrayLength and LongArrayLength are abstract, and no relation between them is stated.
        /// </summary>
        public abstract int ArrayLength { get; }

        public abstract string AsString { get; }

        public abstract long LongArrayLength { get; }

        // --

        public abstract UAIndexRange this[int index] { get; set; }

        /// <summary>
        /// Count, like the indexer above it, is abstract.
        /// </summary>
        public abstract int Count { get; }
    }

    // ----------------------------------------------------------------------
    //   class _UAEndpointDescriptor 
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UAEndpointDescriptor))]
    internal abstract class _UAEndpointDescriptorContract : _UAEndpointDescriptor
    {
        /// <summary>
        /// Nearly every URL part below is abstract, so implementers get no contract for them.
        /// UserIdentity is the one member with conditions.
        /// </summary>
        public abstract string DisplayString { get; }

        public abstract string Authority { get; set; }

        public abstract string PathAndQuery { get; set; }

        public abstract string SchemeAndAuthority { get; set; }

        public abstract string UserInfo { get; set; }

        public abstract string UrlString { get; set; }

        public abstract string Fragment { get; set; }

        public abstract string Host { get; set; }

        public abstract bool IsNull { get; }

        public abstract string Password { get; set; }

        public abstract string Path { get; set; }

        public abstract int Port { get; set; }

        public abstract string Prefix { get; }

        public abstract string Query { get; set; }

        public abstract string Scheme { get; set; }

        public abstract string UserName { get; set; }

        /// <summary>
        /// The user identity is guarded both ways: a null assignment fails the precondition, and
        /// reads carry the result postcondition.
        /// </summary>
        public UserIdentity UserIdentity
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UserIdentity>();
                return default(UserIdentity);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// NetworkSecurity is abstract, with no condition on either accessor.
        /// </summary>
        public abstract NetworkSecurity NetworkSecurity { get; set; }

        /// <summary>
        /// GetType mapping for the endpoint descriptor interface.
        /// </summary>
        Type _UAEndpointDescriptor.GetType()
        {
            return this.GetType();
        }

    }
}

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    // ----------------------------------------------------------------------
    //   class _UABrowsePathElement_
    // ----------------------------------------------------------------------

    [ContractClassFor(typeof(_UABrowsePathElement))]
    internal abstract class _UABrowsePathElementContract : _UABrowsePathElement
    {
        public abstract string DisplayString { get; }

        /// <summary>
        /// ElementType and IncludeSubtypes carry no contract.
        /// </summary>
        public UABrowsePathElementType ElementType
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool IncludeSubtypes
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// IsConfigured, IsNull and the two reference flags below are read-only and state no
        /// condition.
        /// </summary>
        public bool IsConfigured
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool IsNull
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool ReferenceIsInverse
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool ReferenceTypeImplied
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The reference type id is guarded in both directions: the setter requires non-null and
        /// the getter carries the result postcondition.
        /// </summary>
        public UANodeId ReferenceTypeId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// TargetName follows the same two-way rule as ReferenceTypeId.
        /// </summary>
        public UAQualifiedName TargetName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
                return default(UAQualifiedName);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// defaultNamespaceUriString has no precondition, so null reaches the implementation. Only
        /// the formatted string result is constrained.
        /// </summary>
        public string Format(string defaultNamespaceUriString)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        Type _UABrowsePathElement.GetType()
        {
            // GetType mapping for the browse path element interface, bound to object.GetType.
            return this.GetType();
        }

    }
}

#endregion

// ReSharper restore InconsistentNaming
#pragma warning restore 1591
