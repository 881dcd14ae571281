/*
 * Declares a set of static, read-only UANodeId properties on the partial class UAVariableIds,
 * grouped in regions by the type that owns each variable: aggregate configuration, the IdType,
 * ApplicationType and NodeClass enumerations, and the history audit event types. Each property
 * name joins the owning type and the variable name with an underscore, so one variable name can
 * appear under several owners without a clash. Every getter takes no input and reads no field; it
 * calls ContractUtils.EnsuresNotNullResult<UANodeId>() and then returns default(UANodeId). The
 * properties share no state, so they can be read in any order. The attribute lists give JetBrains
 * analyzers the PublicAPI and NotNull markers and silence the naming and security code-analysis
 * rules, such as CA1707, that the underscore names would trip.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA variable IDs.
    /// </summary>
    public static partial class UAVariableIds
    {
    # region AggregateConfigurationType

    /// <summary>
    /// Gets the ID of Configuration.TreatUncertainAsBad variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AggregateConfigurationType_TreatUncertainAsBad
        {
            // The getter reads no field and takes no argument, so every call runs the same two
            // statements and nothing is cached or carried over between reads or between
            // properties.
            get
            {
                // EnsuresNotNullResult gets only a type argument and no value, so it cannot see
                // the value that the next statement returns; it runs before the return on every
                // read.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The result comes from the UANodeId type alone through default(UANodeId); it is
                // not built from the TreatUncertainAsBad name or from any other input.
                return default(UANodeId);
            }
        }

    /// <summary>
    /// Gets the ID of Configuration.PercentDataBad variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AggregateConfigurationType_PercentDataBad
        {
            // PercentDataBad has the same getter body as TreatUncertainAsBad; only the property
            // name and its summary set it apart.
            get
            {
                // The contract call comes first, so anything EnsuresNotNullResult does for
                // UANodeId happens before the result is produced.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of Configuration.PercentDataGood variable.
        /// The ID type is UANodeId.
        /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AggregateConfigurationType_PercentDataGood
        {
            // PercentDataGood sits beside PercentDataBad under the same owning type; the two are
            // independent properties, and neither getter reads the other.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    /// <summary>
    /// This attribute list matches the others in the region: PublicAPI keeps JetBrains analyzers
    /// from reporting the property as unused, NotNull declares its result as non-null to those
    /// analyzers, and each SuppressMessage turns off one named code-analysis rule for this member
    /// only.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AggregateConfigurationType_UseSlopedExtrapolation
        {
            // UseSlopedExtrapolation follows the same pattern as the other aggregate configuration
            // properties: the contract call, then default(UANodeId).
            get
            {
                // As in every getter here, the call carries the UANodeId type argument so that it
                // matches the property's declared type.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    # endregion

    # region IdType

    /// <summary>
    /// Gets the ID of EnumStrings variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId IdType_EnumStrings
        {
            // IdType_EnumStrings and ApplicationType_EnumStrings below both end in EnumStrings;
            // only the prefix before the underscore tells them apart, so a caller picks the
            // property by the owning type.
            get
            {
                // The contract call takes no argument, so it is the same for every property
                // regardless of which owning type's region it sits in.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    # endregion

    # region ApplicationType

    /// <summary>
    /// Gets the ID of EnumStrings variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId ApplicationType_EnumStrings
        {
            // ApplicationType_EnumStrings is a separate property from IdType_EnumStrings, and
            // neither getter refers to the other.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The result is default(UANodeId) here as well, the same expression that
                // IdType_EnumStrings returns.
                return default(UANodeId);
            }
        }

    # endregion

    # region NodeClass

    /// <summary>
    /// Gets the ID of EnumValues variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId NodeClass_EnumValues
        {
            // NodeClass_EnumValues ends in EnumValues rather than EnumStrings, but its getter body
            // is the same two statements as the rest.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Both enumeration-style regions return default(UANodeId); the EnumStrings and
                // EnumValues names do not change what the getter does.
                return default(UANodeId);
            }
        }

    # endregion

    # region AuditHistoryEventUpdateEventType

        /// <summary>
        /// Gets the ID of PerformInsertReplace variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryEventUpdateEventType_PerformInsertReplace
        {
            // PerformInsertReplace also appears under AuditHistoryValueUpdateEventType; the region
            // and the name prefix are what keep the two properties apart.
            get
            {
                // The contract call comes before the return here too, so both steps run on every
                // read of PerformInsertReplace.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryEventUpdateEventType_OldValues
        {
            // OldValues is declared in five regions here: event update, value update, raw modify
            // delete, at-time delete and event delete, each as its own property named by prefix.
            get
            {
                // The getter ignores which of the five OldValues owners it belongs to; the body is
                // identical across all of them.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of Filter variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryEventUpdateEventType_Filter
        {
            // Among the regions here, only the event update region declares a Filter property.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // Filter returns default(UANodeId) like its neighbours; the getter does no
                // filtering of its own.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of NewValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryEventUpdateEventType_NewValues
        {
            // NewValues is paired with OldValues in the event update and value update regions; the
            // delete regions declare OldValues with no matching NewValues.
            get
            {
                // Because the contract call has no argument, it makes no difference whether this
                // property sits in an update region or a delete region.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    # endregion

    # region AuditHistoryValueUpdateEventType

    /// <summary>
    /// Gets the ID of UpdatedNode variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AuditHistoryValueUpdateEventType_UpdatedNode
        {
            // UpdatedNode appears here and again under AuditHistoryDeleteEventType, as two
            // separate properties with the same getter body.
            get
            {
                // The contract call comes before the return, so anything it does happens even
                // though the getter has no other work.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of PerformInsertReplace variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryValueUpdateEventType_PerformInsertReplace
        {
            // This PerformInsertReplace belongs to the value update owner; its counterpart above
            // belongs to the event update owner.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The value comes from the type through default(UANodeId) and not from the owning
                // type named in the prefix.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryValueUpdateEventType_OldValues
        {
            // Value update OldValues has the same getter body as event update OldValues; neither
            // reads the other.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of NewValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryValueUpdateEventType_NewValues
        {
            // NewValues closes the value update region; like the other three properties in the
            // region it keeps no state.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The result is default(UANodeId), the same expression that the event update
                // NewValues returns.
                return default(UANodeId);
            }
        }

    # endregion

    # region AuditHistoryDeleteEventType

    /// <summary>
    /// Gets the ID of UpdatedNode variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AuditHistoryDeleteEventType_UpdatedNode
        {
            // AuditHistoryDeleteEventType_UpdatedNode is the only property in its region.
            get
            {
                // The contract call runs first here as well, so every property in the file follows
                // the same order of call and then return.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    # endregion

    # region AuditHistoryRawModifyDeleteEventType

        /// <summary>
        /// Gets the ID of IsDeleteModified variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_IsDeleteModified
        {
            // IsDeleteModified opens the raw modify delete region, which declares four properties:
            // IsDeleteModified, StartTime, EndTime and OldValues.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The getter has no condition on the delete or modify case that the name mentions;
                // it always returns default(UANodeId).
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of StartTime variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_StartTime
        {
            // StartTime and EndTime are separate properties; nothing in the code links the two or
            // checks their order.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The getter builds no time value; its result is default(UANodeId) whatever the
                // StartTime name suggests.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of EndTime variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_EndTime
        {
            // EndTime does not read StartTime, so the two can be read in either order.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryRawModifyDeleteEventType_OldValues
        {
            // This OldValues belongs to the raw modify delete owner and is the last of its
            // region's four properties.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    # endregion

    # region AuditHistoryAtTimeDeleteEventType

    /// <summary>
    /// Gets the ID of ReqTimes variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AuditHistoryAtTimeDeleteEventType_ReqTimes
        {
            // ReqTimes and OldValues are the two properties of the at-time delete region.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // ReqTimes returns default(UANodeId) like every other property here; the getter
                // creates no time list of any kind.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryAtTimeDeleteEventType_OldValues
        {
            // At-time delete OldValues has the same getter body as the other four OldValues
            // properties.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    # endregion

    # region AuditHistoryEventDeleteEventType

    /// <summary>
    /// Gets the ID of EventIds variable.
    /// The ID type is UANodeId.
    /// </summary>
    [PublicAPI, NotNull,
    SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
    SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
    SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
    SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
    ]
        public static UANodeId AuditHistoryEventDeleteEventType_EventIds
        {
            // EventIds and OldValues are the two properties of the event delete region.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                // The getter returns default(UANodeId); it builds no list of event IDs.
                return default(UANodeId);
            }
        }

        /// <summary>
        /// Gets the ID of OldValues variable.
        /// The ID type is UANodeId.
        /// </summary>
        [PublicAPI, NotNull,
        SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
        SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
        SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods"),
        ]
        public static UANodeId AuditHistoryEventDeleteEventType_OldValues
        {
            // This is the last OldValues property here; like the others it reads no field, so
            // reading it cannot change any other property's result.
            get
            {
                // The contract call comes before the return, in the same order as in every getter
                // above.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default(UANodeId);
            }
        }

    # endregion
    }
}
