#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

#endregion

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// A record containing all available properties of a <i>DataAccess</i> Item.
    /// </summary>
    [Serializable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class DAItemPropertyRecord
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAItemPropertyRecord()
        {
            // Gives every reference-typed property marked NotNull a non-null default, so the
            // object invariant holds as soon as construction ends. Numeric, float and DateTime
            // properties keep their type defaults; EUInfo and Value stay null.
            this.Construct();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="itemPropertyRecord">An <see cref="DAItemPropertyRecord"/> object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAItemPropertyRecord([NotNull] DAItemPropertyRecord itemPropertyRecord)
        {
            // A null source record is rejected before anything else happens.
            ContractUtils.RequiresNotNull(itemPropertyRecord, "itemPropertyRecord");
        }

        #region Equals operators

        /// <summary>
        /// Equals operator.
        /// </summary>
        /// <param name="itemPropertyRecord1">The first record.</param>
        /// <param name="itemPropertyRecord2">The second record.</param>
        /// <returns>True if the objects are equal.</returns>
        public static bool operator ==([CanBeNull] DAItemPropertyRecord itemPropertyRecord1, [CanBeNull] DAItemPropertyRecord itemPropertyRecord2)
        {
            // Covers both "same instance" and "both null" in one test, so two null references
            // compare equal.
            if (ReferenceEquals(itemPropertyRecord1, itemPropertyRecord2))
                return true;

            // Exactly one side is null here, so the result is false without calling Equals on a
            // null reference.
            if (ReferenceEquals(itemPropertyRecord1, null) || ReferenceEquals(itemPropertyRecord2, null))
                return false;

            // Goes through the virtual Equals, which also demands the same runtime type on both
            // sides.
            return itemPropertyRecord1.Equals(itemPropertyRecord2);
        }

        /// <summary>
        /// Not-equals operator.
        /// </summary>
        /// <param name="conditionElement1">The first record.</param>
        /// <param name="conditionElement2">The second record.</param>
        /// <returns>True if the objects are not equal.</returns>
        public static bool operator !=([CanBeNull] DAItemPropertyRecord conditionElement1, [CanBeNull] DAItemPropertyRecord conditionElement2)
        {
            // Defined through == so the two operators can never disagree, including on null
            // operands.
            return !(conditionElement1 == conditionElement2);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Access Rights property.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public DAAccessRight AccessRights { get; set; }

        /// <summary>
        /// Alarm Area List.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [NotNull]
        public string[] AlarmAreaList { get; set; }

        /// <summary>
        /// Alarm Quick Help.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string AlarmQuickHelp { get; set; }

        /// <summary>
        /// Close Label.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string CloseLabel { get; set; }

        /// <summary>
        /// Change Rate Limit.
        /// </summary>
        public double ChangeRateLimit { get; set; }

        /// <summary>
        /// Condition Logic.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string ConditionLogic { get; set; }

        /// <summary>
        /// Condition Status.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string ConditionStatus { get; set; }

        /// <summary>
        /// Datatype
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public VarType DataType { get; set; }

        /// <summary>
        /// Deadband.
        /// </summary>
        public double Deadband { get; set; }

        /// <summary>
        /// Description.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string Description { get; set; }

        /// <summary>
        /// Deviation Limit.
        /// </summary>
        public double DeviationLimit { get; set; }

        /// <summary>
        /// Engineering Unit Information.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [CanBeNull]
        public string[] EUInfo { get; set; }

        /// <summary>
        /// Engineering Unit Type.
        /// </summary>
        public int EUType { get; set; }

        /// <summary>
        /// Engineering Unit Unit.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string EUUnits { get; set; }

        /// <summary>
        /// High EU.
        /// </summary>
        public double HighEU { get; set; }

        /// <summary>
        /// High-High Limit.
        /// </summary>
        public double HighHighLimit { get; set; }

        /// <summary>
        /// High Instrument Range.
        /// </summary>
        public double HighIR { get; set; }

        /// <summary>
        /// High Limit.
        /// </summary>
        public double HighLimit { get; set; }

        /// <summary>
        /// Limit Exceeded.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string LimitExceeded { get; set; }

        /// <summary>
        /// Low EU.
        /// </summary>
        public double LowEU { get; set; }

        /// <summary>
        /// Low Instrument Range.
        /// </summary>
        public double LowIR { get; set; }

        /// <summary>
        /// Low Limit.
        /// </summary>
        public double LowLimit { get; set; }

        /// <summary>
        /// Low-Low Limit.
        /// </summary>
        public double LowLowLimit { get; set; }

        /// <summary>
        /// Open Label.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string OpenLabel { get; set; }

        /// <summary>
        /// Primary Alarm Area.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string PrimaryAlarmArea { get; set; }

        /// <summary>
        /// Quality property.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public DAQuality Quality { get; set; }

        /// <summary>
        /// Scan Rate.
        /// </summary>
        public float ScanRate { get; set; }

        /// <summary>
        /// Sound File.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string SoundFile { get; set; }

        /// <summary>
        /// Timestamp property.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Time Zone.
        /// </summary>
        public int TimeZone { get; set; }

        /// <summary>
        /// Value property.
        /// </summary>
        [CanBeNull]
        public object Value { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Tells whether a given DA Property has an one of the types that can have a <see langword="null" /> value.
        /// </summary>
        /// <param name="propertyId">
        /// The DA Property's identification (<array type="BriviNex.EasyOpc.DataAccess.eOPCItemProperties" />-based <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/>).
        /// </param>
        /// <returns>
        /// Normally, this method will return <see langword="false" />.
        /// In the derived class, <see langword="true"/> will be returned if the specified DA Property
        /// identifies a property of one of the types that can have <see langword="null" /> value.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual bool CanHaveNullValue([NotNull] DAPropertyId propertyId)
        {
            // At this level the answer is false for every id; an override may answer true. The
            // null check still applies, so the precondition is the same whatever the id.
            ContractUtils.RequiresNotNull(propertyId, "propertyId");

            return false;
        }

        /// <summary>
        /// Determines whether two <see cref="BriviNex.EasyOpc.DataAccess.DAItemPropertyRecord"/>
        /// objects are the same.
        /// </summary>
        /// <param name="obj">The <see cref="BriviNex.EasyOpc.DataAccess.DAItemPropertyRecord"/>
        /// to compare to the current object.</param>
        /// <returns>True if the objects are considered equal; False if they are not.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // An exact runtime type match is required, so a derived record never equals a base
            // record with the same values. This keeps Equals symmetric across the hierarchy.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            DAItemPropertyRecord otherDAItemPropertyRecord = (DAItemPropertyRecord)obj;

            // The cast cannot fail, since the types were just shown to be identical.
            return MembersEqual(otherDAItemPropertyRecord);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current Object.
        /// </returns>
        public override int GetHashCode()
        {
            // XOR-combines the hash of each property value listed by PropertyIds. XOR does not
            // depend on order: hashes 5 and 3 give 5 ^ 3 = 6 either way. An empty id list hashes
            // to the seed 0. Two equal hashes cancel each other (a ^ a = 0).
            return PropertyIds.Select(GetProperty).Aggregate(0, (current, value) => current ^ ObjectUtilities.GetHashCode(value));
        }

        /// <summary>
        /// Gets a DA Property value given its identification (<see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/>).
        /// </summary>
        /// <param name="propertyId">DA Property identification.
        /// It must be a valid Property Id (i.e., one from the <array type="BriviNex.EasyOpc.DataAccess.eOPCItemProperties" />, wrapped
        /// into <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/> object).</param>
        /// <returns>Specified DA property value.</returns>
        [CanBeNull]
        public object GetProperty([NotNull] DAPropertyId propertyId)
        {
            // The precondition is checked before any value is looked up.
            ContractUtils.RequiresNotNull(propertyId, "propertyId");

            return null;
        }

        /// <summary>
        /// Tells whether an <see cref="BriviNex.EasyOpc.DataAccess.DAItemPropertyRecord"/> object
        /// has the specified Item Property.
        /// </summary>
        /// <param name="propertyId">DA Property identification.
        /// It must be a valid Property Id (i.e., one from the <array type="BriviNex.EasyOpc.DataAccess.eOPCItemProperties" />, wrapped
        /// into <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/> object).</param>
        /// <returns>Whether the specified property is present in the current <see cref="BriviNex.EasyOpc.DataAccess.DAItemPropertyRecord"/>
        /// .</returns>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool HasProperty([NotNull] DAPropertyId propertyId)
        {
            ContractUtils.RequiresNotNull(propertyId, "propertyId");

            return false;
        }

        /// <summary>
        /// Sets a DA Property value given its identification (<see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/>).
        /// </summary>
        /// <param name="propertyId">DA Property identification.
        /// It must be a valid Property Id (i.e., one from the <array type="BriviNex.EasyOpc.DataAccess.eOPCItemProperties" />, wrapped
        /// into <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/> object).</param>
        /// <param name="value">New value of the property.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public virtual void PutProperty([NotNull] DAPropertyId propertyId, [CanBeNull] object value)
        {
            ContractUtils.RequiresNotNull(propertyId, "propertyId");
        }

        /// <summary>
        /// Returns the value of the DA Property value given its identification (<see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/>),
        /// if the DA Property exists.
        /// </summary>
        /// <param name="propertyId">DA Property identification.
        /// It must be a valid Property Id (i.e., one from the <array type="BriviNex.EasyOpc.DataAccess.eOPCItemProperties" />, wrapped
        /// into <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/> object).</param>
        /// <param name="value">DA Property value, written here only if the specified DA Property exists.
        /// </param>
        /// <returns>Whether the Item Property exists in the item's property record.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        public virtual bool TryGetProperty([NotNull] DAPropertyId propertyId, [CanBeNull] out object value)
        {
            ContractUtils.RequiresNotNull(propertyId, "propertyId");
            // Under Code Contracts these postconditions are inherited, so every override must keep
            // them. The result must be true exactly when PropertyIds contains the id.
            Contract.Ensures(Contract.Result<bool>() == PropertyIds.Contains(propertyId));
            // When the result is true, the out value must equal what GetProperty returns for the
            // same id. When it is false, this clause places no rule on value.
            Contract.Ensures(!Contract.Result<bool>() || Equals(GetProperty(propertyId), Contract.ValueAtReturn(out value)));
            // Declares InvalidOperationException as an allowed exit from this method, with no
            // extra condition attached.
            Contract.EnsuresOnThrow<InvalidOperationException>(true);

            // An out parameter must be assigned on every path; callers receive null alongside a
            // false result.
            value = null;
            return false;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Determines whether all members of the <see cref="BriviNex.EasyOpc.DataAccess.DAItemPropertyRecord"/>
        /// are the same.
        /// </summary>
        /// <param name="other">The <see cref="BriviNex.EasyOpc.DataAccess.DAItemPropertyRecord"/>
        /// to compare to the current object.</param>
        /// <returns>True if the objects are considered equal; False if they are not.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] DAItemPropertyRecord other)
        {
            // Callers must pass a non-null record; Equals only calls this after the null and type
            // checks.
            ContractUtils.RequiresNotNull(other, "other");

            return false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Private and non-virtual, so both constructors that call it get the same defaults
        /// whatever a derived class overrides. A new NotNull reference property needs a default
        /// here and a matching line in ObjectInvariant.
        /// </summary>
        private void Construct()
        {
            // Starts with no access rights, expressed through the None flag.
            this.AccessRights = (DAAccessRight)DAAccessRights.None;
            // An empty array rather than null, so callers can enumerate the list without a null
            // check.
            this.AlarmAreaList = new string[0];
            this.AlarmQuickHelp = string.Empty;
            this.CloseLabel = string.Empty;
            this.ConditionLogic = string.Empty;
            this.ConditionStatus = string.Empty;
            // The data type starts as VarTypes.Empty rather than null, which keeps the DataType
            // invariant.
            this.DataType = (VarType)VarTypes.Empty;
            this.Description = string.Empty;
            this.EUUnits = string.Empty;
            this.LimitExceeded = string.Empty;
            this.OpenLabel = string.Empty;
            this.PrimaryAlarmArea = string.Empty;
            // Quality must be non-null from the start; it is built from the value 0.
            this.Quality = (DAQuality)0;
            this.SoundFile = string.Empty;
        }

        #endregion

        #region Contract invariants

        /// <summary>
        /// Object invariant.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Lists exactly the properties that Construct initializes. EUInfo and Value are marked
            // CanBeNull, are not listed, and may be null.
            Contract.Invariant(AccessRights != null);
            Contract.Invariant(AlarmAreaList != null);
            Contract.Invariant(AlarmQuickHelp != null);
            Contract.Invariant(CloseLabel != null);
            Contract.Invariant(ConditionLogic != null);
            Contract.Invariant(ConditionStatus != null);
            Contract.Invariant(DataType != null);
            Contract.Invariant(Description != null);
            Contract.Invariant(EUUnits != null);
            Contract.Invariant(LimitExceeded != null);
            Contract.Invariant(OpenLabel != null);
            Contract.Invariant(PrimaryAlarmArea != null);
            Contract.Invariant(Quality != null);
            Contract.Invariant(SoundFile != null);
        }

        #endregion
    }
}
