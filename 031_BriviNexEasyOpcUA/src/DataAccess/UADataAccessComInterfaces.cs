/*
 * Declares the COM-visible interfaces for two data-access structures: engineering-unit information
 * and a range of double values. Both follow the same layout. The System.Object members are
 * restated for COM, DisplayString is a get-only default member at dispatch ID 0, and the data
 * properties follow. Each interface has a fixed Guid and is dual by default, so its ID and member
 * order must stay unchanged for clients already built against it.
 */
namespace BriviNex.EasyOpc.UA.DataAccess {

    #region Interface _UAEUInformation

    /// <summary>
    /// This structure contains information about the EngineeringUnits.
    /// </summary>
    [System.CLSCompliant(false), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UAEU")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EngineeringUnits")]
    [System.Runtime.InteropServices.Guid("3D500236-2A8B-493A-9910-BC0797CF8542")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Read)]
    [System.ComponentModel.Description("This structure contains information about the EngineeringUnits.")]
    public interface _UAEUInformation {
        /// <summary>
        /// ToString, Equals, GetHashCode and GetType are restated so COM clients can call them
        /// through this interface. The implementing class fulfils them with its inherited or
        /// overridden Object methods.
        /// </summary>
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        [JetBrains.Annotations.CanBeNullAttribute]
        string ToString();
        /// <summary>
        /// Equals accepts null per its annotation, so an empty variant from a COM caller is a valid
        /// argument.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        bool Equals(
            [JetBrains.Annotations.CanBeNullAttribute] object obj);
        [System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();
        /// <summary>
        /// CA1716 is suppressed because GetType is a keyword in some .NET languages. CA1024 is
        /// suppressed because the Object method signature must be kept.
        /// </summary>
        [System.ComponentModel.Description("Gets the Type of the current instance.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [JetBrains.Annotations.CanBeNullAttribute]
        System.Type GetType();

        /// <summary>
        /// Dispatch ID 0 makes this the member a late-bound client reads when it uses the object
        /// itself. It may return null.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Runtime.InteropServices.DispId(0)]
        string DisplayString { [System.ComponentModel.Description("The display string for the current object.")] get; }
        /// <summary>
        /// Like DisplayName and NamespaceUriString, the getter is annotated non-null while the
        /// setter accepts null. Assigning null must therefore still leave a non-null value to read
        /// back.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        string Description { [System.ComponentModel.Description("Contains the full name of the engineering unit such as ”hour” or ”meter per second”.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        [JetBrains.Annotations.NotNullAttribute]
        string DisplayName { [System.ComponentModel.Description("The display name of the engineering unit is typically the abbreviation of the engineering unit, e.g. ”h” for hour or ”m/s” for meter per second.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        /// <summary>
        /// In the standard's EUInformation structure, a unit is identified by NamespaceUri together
        /// with UnitId, so the two properties are meant to be read as a pair.
        /// </summary>
        [JetBrains.Annotations.NotNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EUInformation")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string NamespaceUriString { [System.ComponentModel.Description("Identifies the organization (company, standards organization) that defines the EUInformation.")] get; [JetBrains.Annotations.CanBeNullAttribute] set; }
        /// <summary>
        /// A signed int, matching the Int32 type the standard gives UnitId, so no range conversion
        /// takes place at this boundary.
        /// </summary>
        int UnitId { [System.ComponentModel.Description("Identifier for programmatic evaluation.")] get; set; }

    }

    #endregion

    #region Interface _UARange

    /// <summary>
    /// Only Low and High can be written. HighBound, LowBound, Size, IsReversed, IsSingleValue and
    /// IsNormalized are read-only. Every change to the range therefore goes through Low, High,
    /// IntersectWith or Normalize. The Guid and member order are fixed for COM clients.
    /// </summary>
    [System.CLSCompliant(false), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("7AF3786A-C1B7-44E3-9DA2-7EC79A303B2E")]
    [System.Runtime.InteropServices.ComVisible(true)]

    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.Read)]
    [System.ComponentModel.Description("This structure defines the OPC-UA Range for a value.")]
    public interface _UARange {
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        [JetBrains.Annotations.CanBeNullAttribute]
        string ToString();
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        bool Equals(
            [JetBrains.Annotations.CanBeNullAttribute] object obj);
        [System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [System.ComponentModel.Description("Gets the Type of the current instance.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [JetBrains.Annotations.CanBeNullAttribute]
        System.Type GetType();

        /// <summary>
        /// Default member at dispatch ID 0, read by late-bound clients that use the object itself.
        /// It may return null.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Runtime.InteropServices.DispId(0)]
        string DisplayString { [System.ComponentModel.Description("The display string for the current object.")] get; }
        /// <summary>
        /// High and Low can be set independently, so a range with Low above High, such as Low 10
        /// and High 2, can be built here. That is the state IsNormalized and Normalize deal with.
        /// </summary>
        double High { [System.ComponentModel.Description("Highest value in the range.")] get; set; }
        double HighBound { [System.ComponentModel.Description("The high bound of the range.")] get; }
        bool IsReversed { [System.ComponentModel.Description("Determines whether the range is reversed.")] get; }
        /// <summary>
        /// By its description this is true when the range covers a single value, as with Low 5 and
        /// High 5.
        /// </summary>
        bool IsSingleValue { [System.ComponentModel.Description("Determines whether the range contains a single value only.")] get; }
        /// <summary>
        /// Per the description, Low 10 and High 2 gives IsNormalized false, while Low 2 and High
        /// 10, or Low 5 and High 5, gives true.
        /// </summary>
        bool IsNormalized { [System.ComponentModel.Description("Determines whether the current range is normalized, i.e. its low limit is lower than or equal to its high limit.")] get; }
        double Low { [System.ComponentModel.Description("Lowest value in the range.")] get; set; }
        double LowBound { [System.ComponentModel.Description("The low bound of the range.")] get; }
        double Size { [System.ComponentModel.Description("The size of the range.")] get; }

        /// <summary>
        /// Takes a plain double rather than an object, so any numeric value from an automation
        /// client is converted to double on the way in.
        /// </summary>
        [System.ComponentModel.Description("Determines whether a given value is in the current range.")]
        bool InRange(
            double value);
        /// <summary>
        /// Takes the other range as a non-null object, so COM callers pass the range object as a
        /// variant. The current range is changed in place and nothing is returned, so read Low and
        /// High first if the original is needed. Example in set terms: [0, 10] with [5, 20] gives
        /// [5, 10].
        /// </summary>
        [System.ComponentModel.Description("Modifies the current range its intersection with the specified range.")]
        void IntersectWith(
            [JetBrains.Annotations.NotNullAttribute] object other);
        /// <summary>
        /// Takes no arguments and changes the range in place. Afterwards Low must not exceed High,
        /// which is the condition IsNormalized reports.
        /// </summary>
        [System.ComponentModel.Description("Normalizes the current range, i.e. ensures that the low limit is lower than or equal to the high limit.")]
        void Normalize();

    }

    #endregion

}
