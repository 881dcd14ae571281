/*
 * Exposes OPC UA variable node identifiers for condition and dialog-condition types as static
 * UANodeId properties, so callers can name these nodes without using the stack's NodeId constants
 * directly. Each getter wraps the Opc.Ua.VariableIds field whose name it repeats exactly, building
 * a new UANodeId on every read. No member stores state or depends on another, so the properties
 * can be read in any order and any number of times. The attributes have no runtime effect: NotNull
 * tells JetBrains-aware tooling the result is never null, and each SuppressMessage only silences a
 * code-analysis naming or security rule.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Opc.Ua;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Static class containing UANodeId's of known variables.
    /// </summary>
    /// <completionlist cref="UAVariableIds"/>
    public static partial class UAVariableIds
    {
        #region Public Properties

        #region ConditionType Property Node Ids (http://www.opcfoundation.org/UA/Diagram/Availability.aspx?id=16#ConditionType-Node3)

        /// <summary>
        /// ConditionType.EnabledState.TransitionTime
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Tra")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TransitionTime")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "State")]
        public static UANodeId ConditionType_EnabledState_TransitionTime
        {
            // Builds a new UANodeId around the stack constant on every read, so two reads return
            // separate objects and a reference comparison between them is false. A caller that
            // reads this in a tight loop can keep the result in a local to avoid allocating a new
            // wrapper each time.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_EnabledState_TransitionTime); }
        }

        /// <summary>
        /// ConditionType.EnabledState.EffectiveTransitionTime
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Tra")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TransitionTime")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "State")]
        public static UANodeId ConditionType_EnabledState_EffectiveTransitionTime
        {
            // Reads the EffectiveTransitionTime field, not the TransitionTime field used just
            // above. Both properties return the same type, so the compiler cannot catch a mix-up
            // between them, and the caller would just address the other node.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_EnabledState_EffectiveTransitionTime); }
        }

        /// <summary>
        /// ConditionType.EnabledState.TrueState
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Tru")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TrueState")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "State")]
        public static UANodeId ConditionType_EnabledState_TrueState
        {
            // The property name matches the Opc.Ua.VariableIds field it reads, and this holds for
            // every member here. To add an identifier, copy a member and change both the property
            // name and the field together, so that they still match.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_EnabledState_TrueState); }
        }

        /// <summary>
        /// ConditionType.EnabledState.FalseState
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Val")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "FalseState")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "State")]
        public static UANodeId ConditionType_EnabledState_FalseState
        {
            // A new expression cannot yield null, and that is what makes the NotNull annotation
            // true. If the getter were changed to return a looked-up or optional value, callers
            // that rely on the annotation and skip null checks would no longer be covered.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_EnabledState_FalseState); }
        }

        /// <summary>
        /// ConditionType.Quality
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Qual")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Quality")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Quality")]
        public static UANodeId ConditionType_Quality
        {
            // Identifies the Quality variable itself, not one of its children. The underscores in
            // the property name follow the dotted path in the summary:
            // ConditionType.Quality.SourceTimestamp becomes ConditionType_Quality_SourceTimestamp
            // in the next member.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_Quality); }
        }

        /// <summary>
        /// ConditionType.Quality.SourceTimestamp
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sou")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SourceTimestamp")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Quality")]
        public static UANodeId ConditionType_Quality_SourceTimestamp
        {
            // Child of the Quality variable above, read from its own field. Code that needs both
            // the value and its timestamp must use the two properties separately, because this
            // class builds neither id from the other.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_Quality_SourceTimestamp); }
        }

        /// <summary>
        /// ConditionType.LastSeverity
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sev")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Severity")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sev")]
        public static UANodeId ConditionType_LastSeverity
        {
            // The getter reads no field of this class and writes nothing, so concurrent reads from
            // several threads do not interfere with each other inside this code. Each thread
            // simply gets its own new wrapper object.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_LastSeverity); }
        }

        /// <summary>
        /// ConditionType.LastSeverity.SourceTimestamp
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sou")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SourceTimestamp")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sev")]
        public static UANodeId ConditionType_LastSeverity_SourceTimestamp
        {
            // Pairs with ConditionType_LastSeverity in the same way as the Quality pair above.
            // Both the parent and its SourceTimestamp child wrap separate stack constants, and
            // nothing here checks that they belong together.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_LastSeverity_SourceTimestamp); }
        }

        /// <summary>
        /// ConditionType.Comment
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Comment")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Comment")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Comment")]
        public static UANodeId ConditionType_Comment
        {
            // Takes no input and has no branch, so the only way it can fail is through the
            // UANodeId constructor or the static field access it performs. The getter adds no
            // error handling of its own around that call.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_Comment); }
        }

        /// <summary>
        /// ConditionType.Comment.SourceTimestamp
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Sou")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SourceTimestamp")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Comment")]
        public static UANodeId ConditionType_Comment_SourceTimestamp
        {
            // SourceTimestamp child of the Comment variable. It follows the same parent-then-child
            // order as the Quality and LastSeverity pairs, but that order only affects
            // readability, because no member depends on another.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_Comment_SourceTimestamp); }
        }

        /// <summary>
        /// ConditionType.ClientUserId
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "UserId")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "User")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "User")]
        public static UANodeId ConditionType_ClientUserId
        {
            // Wraps the ClientUserId field under ConditionType. As with every getter here, the
            // value is fixed by the stack constant, and the caller cannot influence it.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_ClientUserId); }
        }

        /// <summary>
        /// ConditionType_AddComment().InputArguments
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AddComment")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Args")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Input")]
        public static UANodeId ConditionType_AddComment_InputArguments
        {
            // Identifies the InputArguments of the AddComment method as it appears under
            // ConditionType. It reads a different field from AddCommentMethodType_InputArguments
            // further down, so do not treat the two as interchangeable when browsing or reading
            // argument definitions.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_AddComment_InputArguments); }
        }

        /// <summary>
        /// ConditionType_ConditionRefresh().InputArguments
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Input")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ConditionRefresh")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Args")]
        public static UANodeId ConditionType_ConditionRefresh_InputArguments
        {
            // InputArguments of ConditionRefresh under ConditionType.
            // ConditionRefreshMethodType_InputArguments below is its counterpart and is read from
            // a separate stack field, so the two properties must not be substituted for each
            // other.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionType_ConditionRefresh_InputArguments); }
        }

        /// <summary>
        /// ConditionRefreshMethodType.InputArguments
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Input")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MethodType")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Args")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId ConditionRefreshMethodType_InputArguments
        {
            // Belongs to the method type rather than to the ConditionType instance, yet it sits in
            // the ConditionType region with the other entries. Keep it tied to the
            // ConditionRefreshMethodType field when editing, because switching it to the
            // ConditionType field would duplicate the member above.
            get { return new UANodeId(Opc.Ua.VariableIds.ConditionRefreshMethodType_InputArguments); }
        }

        /// <summary>
        /// AddCommentMethodType.InputArguments
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Condition")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Input")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MethodType")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Args")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId AddCommentMethodType_InputArguments
        {
            // Method-type counterpart of ConditionType_AddComment_InputArguments. It closes the
            // ConditionType region; the entries after it all read DialogConditionType fields from
            // the same VariableIds class.
            get { return new UANodeId(Opc.Ua.VariableIds.AddCommentMethodType_InputArguments); }
        }

        #endregion

        #region DialogConditionType Property Node Ids (http://www.opcfoundation.org/UA/Diagram/Availability.aspx?id=17)

        /// <summary>
        /// DialogConditionType.EnabledState
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ConditionType")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "State")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ena")]
        public static UANodeId DialogConditionType_EnabledState
        {
            // Reads DialogConditionType's own EnabledState field. It is a different constant from
            // the fields behind the ConditionType_EnabledState_ members above, even though the
            // path names overlap after the type prefix.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_EnabledState); }
        }

        /// <summary>
        /// DialogConditionType.DialogState
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DialogState")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_DialogState
        {
            // Parent of the three DialogState_ members that follow. Each of those reads its own
            // field directly, so changing this getter does not change them.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_DialogState); }
        }

        /// <summary>
        /// DialogConditionType.DialogState.Id
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DialogState")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Dialog")]
        public static UANodeId DialogConditionType_DialogState_Id
        {
            // Id child of DialogState, wrapped the same way as every other entry. The result is a
            // UANodeId that identifies the variable node, not the value stored in that node;
            // reading the value needs a separate request through whatever client API the caller
            // uses.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_DialogState_Id); }
        }

        /// <summary>
        /// DialogConditionType.DialogState.TransitionTime
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TransitionTime")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Tra")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_DialogState_TransitionTime
        {
            // Both this and ConditionType_EnabledState_TransitionTime end in TransitionTime, but
            // they wrap different stack constants under different parents. Check the type prefix
            // when choosing between them.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_DialogState_TransitionTime); }
        }

        /// <summary>
        /// DialogConditionType.DialogState.TrueState
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TrueState")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Tru")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_DialogState_TrueState
        {
            // TrueState child of DialogState. It is built the same way as the EnabledState
            // TrueState entry in the ConditionType region, but it reads a distinct field.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_DialogState_TrueState); }
        }

        /// <summary>
        /// DialogConditionType.DialogState.FalseState
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "FalseState")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Val")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_DialogState_FalseState
        {
            // FalseState child of DialogState, completing the group under DialogState. Like every
            // getter here, it returns a new object each time, so a caller that stores it keeps its
            // own instance, separate from those returned by later reads.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_DialogState_FalseState); }
        }

        /// <summary>
        /// DialogConditionType.Prompt
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DialogState")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_Prompt
        {
            // Wraps the Prompt field of DialogConditionType. Its result depends on nothing but
            // that constant, so it is the same node on every call and in every thread.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_Prompt); }
        }

        /// <summary>
        /// DialogConditionType.ResponseOptionSet
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ResponseOptionSet")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_ResponseOptionSet
        {
            // ResponseOptionSet variable of DialogConditionType. It is read from its own field
            // like its neighbours, and nothing here ties it to DefaultResponse or OkResponse.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_ResponseOptionSet); }
        }

        /// <summary>
        /// DialogConditionType.DefaultResponse
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DefaultResponse")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_DefaultResponse
        {
            // Wraps the DefaultResponse field. The property returns only where that variable
            // lives, not which response it selects; the value must be read from the server
            // separately.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_DefaultResponse); }
        }

        /// <summary>
        /// DialogConditionType.OkResponse
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Dialog")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "OkResponse")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ok")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Dialog")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static UANodeId DialogConditionType_OkResponse
        {
            // Last DialogConditionType entry, wrapping the OkResponse field. A new entry after it
            // should keep the same shape: a get-only static property returning a new UANodeId
            // around the VariableIds field of the same name.
            get { return new UANodeId(Opc.Ua.VariableIds.DialogConditionType_OkResponse); }
        }

        #endregion

        #endregion
    }
}
