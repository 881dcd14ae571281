/*
 * Declares the COM-visible interface for the rules an OPC-UA client uses to choose one endpoint
 * from those a server offers. These rules are a zero-security-level switch, allowed message
 * security modes, a preference direction for message security, and a same-site override of host
 * and port. MembersFrom links the member set to _Parameters, and ContractClass names the class
 * that holds the checked conditions. GetType and DisplayString are declared again with `new` so
 * COM clients can see them; DisplayString uses DispId 0 as the default member.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.
    /// </summary>
    [ComVisible(true), Guid("79DE5541-62AA-4848-BE00-944B99745829"), InterfaceKind(ComInterfaceKind.Pure)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ContractClass(typeof(_UAEndpointSelectionPolicyContract))]
    [MembersFrom(typeof(_Parameters))]
    [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
    public interface _UAEndpointSelectionPolicy
    {
        #region _UA_EndpointSelectionPolicyBase

        // System.Object

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [Description("Gets the Type of the current instance.")]
        new Type GetType();

        // BriviNex.BaseLib

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #endregion

        #region UAEndpointSelectionPolicy

        /// <summary>
        /// The getter is annotated never to return null, and the description says it returns an
        /// empty string when the combination has no standard name. The setter still accepts null.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [CanBeNull] set; }

        /// <summary>
        /// When this is false, endpoints whose security level is zero are excluded from selection.
        /// </summary>
        bool AllowZeroSecurityLevel { [Description("Specifies whether an endpoint with zero security level can be selected.")] get; set; }

        /// <summary>
        /// The UAMessageSecurityModes value restricts which message security modes an endpoint may
        /// use in order to be chosen.
        /// </summary>
        UAMessageSecurityModes AllowedMessageSecurityModes { [Description("Specifies which message security modes are allowed.")] get; set; }

        /// <summary>
        /// When this is enabled, the selected endpoint's host name and port are replaced by the
        /// ones used for discovery, not the ones the server reported.
        /// </summary>
        bool EnforceSameSite { [Description("When enabled, replaces the host name and port number in the selected endpoint by the values used for discovery.")] get; set; }

        /// <summary>
        /// Sign gives a preference direction rather than a hard filter. It ranks endpoints by
        /// whether they provide message security.
        /// </summary>
        Sign MessageSecurityPreference
        {
            [Description("If 'Positive', endpoints that provide message security are preferred for selection." +
                "If 'Negative', endpoints that do not provide message security are preferred for selection.")]
            get;
            set;
        }

        #endregion
    }
}
