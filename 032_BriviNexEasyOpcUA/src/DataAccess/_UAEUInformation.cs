/*
 * Declares the COM-visible contract for OPC-UA engineering-unit information. It holds a full
 * Description, an abbreviated DisplayName, the NamespaceUriString of the organization that defines
 * the unit, and a numeric UnitId. These four are read-write, while DisplayString is read-only. The
 * Guid and the member order fix the COM identity and vtable layout, so members must not be
 * reordered or inserted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    /// <summary>
    /// This structure contains information about the EngineeringUnits.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("3D500236-2A8B-493A-9910-BC0797CF8542")]
    [Description("This structure contains information about the EngineeringUnits.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UAEU")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EngineeringUnits")]
    [ContractClass(typeof(_UAEUInformationContract))]
    [InterfaceKind(ComInterfaceKind.Dual)]
    public interface _UAEUInformation
    {
        /// <summary>
        /// Redeclared with new because members inherited from object are not reachable through a
        /// COM interface.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// DispId 0 makes this the default member that late-bound clients read when they use the
        /// object as a value.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// The property is named Description while its accessor carries a Description attribute.
        /// Attribute syntax resolves to DescriptionAttribute, so the two do not clash.
        /// </summary>
        [NotNull]
        string Description { [Description("Contains the full name of the engineering unit such as ”hour” or ”meter per second”.")] get; [CanBeNull] set; }

        /// <summary>
        /// The getter is annotated never null while the setter accepts null, and the same pairing
        /// holds for Description and NamespaceUriString.
        /// </summary>
        [NotNull]
        string DisplayName { [Description("The display name of the engineering unit is typically the abbreviation of the engineering unit, e.g. ”h” for hour or ”m/s” for meter per second.")] get; [CanBeNull] set; }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EUInformation")]
        string NamespaceUriString { [Description("Identifies the organization (company, standards organization) that defines the EUInformation.")] get; [CanBeNull] set; }

        /// <summary>
        /// A signed int whose meaning is scoped to the organization given by NamespaceUriString.
        /// </summary>
        int UnitId { [Description("Identifier for programmatic evaluation.")] get; set; }
    }
}
