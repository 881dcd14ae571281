using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using JetBrains.Annotations;

using Microsoft.Win32;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Text;


namespace BriviNex.BaseLib.ComInterop
{

/// <summary>
/// Describes the registration of a COM class.
/// </summary>
/// <remarks>
/// <para>For a list of standard COM Category Identifiers (CATIDs),
/// see <a href="http://msdn.microsoft.com/en-us/library/ms682175.aspx">
/// Predefined Category IDs</a> in MSDN.
/// </para>
/// </remarks>
[TypeConverter(typeof(ExpandableObjectConverter))]
[ComVisible(false)]
[Serializable]
[Editor("BriviNex.BaseLib.Design.ComClassRegistrationEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Designable]
[CLSCompliant(true)]
public class ComClassRegistration : INotifyPropertyChanged, ISupportInitialize
{
    /// <summary>
    /// Represents the default <see cref="ComClassRegistration.Clsid"/>.
    /// </summary>
    public static readonly Guid DefaultClsid = Guid.Empty;

    /// <summary>
    /// Represents the default <see cref="HumanReadableName"/>.
    /// </summary>
    public const string DefaultHumanReadableName = "";

    /// <summary>
    /// Represents the default <see cref="TypeLibId"/>.
    /// </summary>
    public static readonly Guid DefaultTypeLibId = Guid.Empty;

    /// <summary>
    /// Represents the default <see cref="ObjectId"/>.
    /// </summary>
    public const string DefaultObjectId = "";

    /// <summary>
    /// Represents the default <see cref="ProgId"/>.
    /// </summary>
    public const string DefaultProgId = "";

    /// <summary>
    /// Represents the default <see cref="VersionIndependentProgId"/>.
    /// </summary>
    public const string DefaultVersionIndependentProgId = "";

    /// <summary>
    /// Represents the default usage of the Component Categories Manager.
    /// </summary>
    public const bool DefaultUseComponentCategoriesManager = false;

    /// <summary>
    /// Initializes a new instance of this class with default values.
    /// </summary>
    public ComClassRegistration()
        : this(DefaultClsid, DefaultProgId, DefaultVersionIndependentProgId)
    {
    }

    /// <summary>
    /// Initializes a new instance of this class as a copy of another instance.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public ComClassRegistration([NotNull] ComClassRegistration comClassRegistration)
        : this(
            comClassRegistration.Clsid,
            comClassRegistration.ProgId,
            comClassRegistration.VersionIndependentProgId,
            new Collection<Guid>(new List<Guid>(comClassRegistration.ImplementedCategories)))
    {
        // Null is rejected with the argument name "comClassRegistration".
        ContractUtils.RequiresNotNull(comClassRegistration, "comClassRegistration");
    }

    /// <summary>
    /// Initializes a new instance of this class with specified values.
    /// </summary>
    public ComClassRegistration(Guid clsid)
        : this(clsid, DefaultProgId, DefaultVersionIndependentProgId)
    {
    }

    /// <summary>
    /// Initializes a new instance of this class with specified values.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public ComClassRegistration(Guid clsid, [NotNull] string progId, [NotNull] string versionIndependentProgId)
        : this(clsid, progId, versionIndependentProgId, DefaultImplementedCategories)
    {
        // progId and versionIndependentProgId must not be null; an empty string is allowed and is
        // the default.
        ContractUtils.RequiresNotNull(progId, "progId");
        ContractUtils.RequiresNotNull(versionIndependentProgId, "versionIndependentProgId");
    }

    /// <summary>
    /// Initializes a new instance of this class with specified values.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public ComClassRegistration(Guid clsid, [NotNull] string progId, [NotNull] string versionIndependentProgId,
        [NotNull] Collection<Guid> implementedCategories)
    {
        // All three reference arguments must be non-null; an empty category collection is allowed.
        ContractUtils.RequiresNotNull(progId, "progId");
        ContractUtils.RequiresNotNull(versionIndependentProgId, "versionIndependentProgId");
        ContractUtils.RequiresNotNull(implementedCategories, "implementedCategories");
        _clsid = clsid;
        _humanReadableName = DefaultHumanReadableName;
        _progId = progId;
        _versionIndependentProgId = versionIndependentProgId;
        ImplementedCategories = implementedCategories;
    }

    /// <summary>
    /// Compares two COM Class Registration objects for equality.
    /// </summary>
    /// <param name="first">
    /// The first COM Class Registration object to compare.
    /// </param>
    /// <param name="second">
    /// The second COM Class Registration object to compare.
    /// </param>
    /// <returns>
    /// <b>true</b> if the two specified COM Class Registration objects are equal, otherwise <b>false</b>.
    /// </returns>
    public static bool operator ==([CanBeNull] ComClassRegistration first, [CanBeNull] ComClassRegistration second)
    {
        // Two nulls, or the same instance twice, are equal here. ReferenceEquals is used instead
        // of == so this operator does not call itself recursively.
        if (ReferenceEquals(first, second))
            return true;

        // Only one side is null at this point, so the result is false. Past this check both sides
        // are non-null and calling Equals cannot throw.
        if (ReferenceEquals(first, null) || ReferenceEquals(second, null))
            return false;

        // Inside this class this call resolves to the protected typed Equals overload, not to
        // Equals(object). The runtime types are therefore not compared, and a derived instance can
        // be == to a base instance.
        return first.Equals(second);
    }

    /// <summary>
    /// Compares two COM Class Registration objects for inequality.
    /// </summary>
    /// <returns>
    /// <b>true</b> if the two COM Class Registration objects are unequal, otherwise <b>false</b>.
    /// </returns>
    /// <param name="first">
    /// The first COM Class Registration object to compare.
    /// </param>
    /// <param name="second">
    /// The second COM Class Registration object to compare.
    /// </param>
    public static bool operator !=([CanBeNull] ComClassRegistration first, [CanBeNull] ComClassRegistration second)
    {
        // Defined through == so that the two operators can never disagree.
        return !(first == second);
    }

    /// <summary>
    /// Gets the <see cref="ComClassRegistration.ImplementedCategories"/> default value.
    /// </summary>
    [NotNull]
    public static Collection<Guid> DefaultImplementedCategories
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<Collection<Guid>>();
            // A new collection is built on every call. A caller that adds to the returned default
            // therefore never changes the default seen by others.
            return new Collection<Guid>();
        }
    }

    /// <summary>
    /// Gets an instance of this class that represents a null COM class registration.
    /// </summary>
    [NotNull]
    public static ComClassRegistration Null
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<ComClassRegistration>();
            // Each read builds a new instance, so two reads are never the same reference. Test for
            // a null registration with IsNull or ==, not with ReferenceEquals.
            return new ComClassRegistration(DefaultClsid);
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="ComClassRegistration.Clsid"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class represents a null COM class registration when the CLSID has the value of
    /// <see cref="Guid.Empty"/>.
    /// </para>
    /// </remarks>
    [RefreshProperties(RefreshProperties.All)]
    [Description("COM object's class identifier (CLSID).")]
    [Editor("BriviNex.BaseLib.Design.GuidCreateNewEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    public Guid Clsid
    {
        get { return _clsid; }
        set
        {
            // The old value is kept so that the event is raised only on a real change. Assigning
            // the same CLSID raises nothing.
            Guid oldValue = _clsid;
            _clsid = value;
            // The field is already updated here, so handlers read the new value. CallerMemberName
            // supplies "Clsid" as the property name.
            if (_clsid != oldValue)
                OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gets the <see cref="Clsid"/> formatted as a string.
    /// </summary>
    [NotNull]
    private string ClsidString
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return Clsid.ToStringB();
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="ComClassRegistration.HumanReadableName"/>.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [Description("A human readable name that can be displayed in the user interface.")]
    [DefaultValue(DefaultHumanReadableName)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public string HumanReadableName
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return _humanReadableName;
        }
        set
        {
            // Null is rejected; the InvalidValue attribute above declares ArgumentNullException
            // for it. An empty string is allowed and is the default.
            ContractUtils.RequiresNotNull(value, "value");
            string oldValue = _humanReadableName;
            _humanReadableName = value;
            if (_humanReadableName != oldValue)
                OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="ComClassRegistration.ImplementedCategories"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [Description("The component categories implemented by the class.")]
    [NotNull]
    [RefreshProperties(RefreshProperties.All)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Editor("BriviNex.BaseLib.Design.ImplementedCategoriesEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    public Collection<Guid> ImplementedCategories { get; protected set; }

    /// <summary>
    /// Indicates whether this instance is a null COM class registration.
    /// </summary>
    /// <returns>
    /// true if this object is a null COM class registration; otherwise, false.
    /// </returns>
    [Category("Classification")]
    [Description("Determines whether this object is a null COM class registration.")]
    [DefaultValue(true)]
    public bool IsNull
    {
        // Only the CLSID decides this; a registration with a ProgId but an empty CLSID is still
        // null. DefaultValue(true) matches the default constructor, which sets an empty CLSID.
        get { return Clsid == Guid.Empty; }
    }

    /// <summary>
    /// Gets the object ID, i.e. ProgID, {CLSID}, or ProgID/{CLSID}.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
    [Description("Contains the object ID, i.e. ProgID, {CLSID}, or ProgID/{CLSID}.")]
    [DefaultValue(DefaultObjectId)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [NotNull]
    public string ObjectId
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // A null registration has no CLSID to show, so only the ProgId is returned, which may
            // be empty.
            if (IsNull)
                return ProgId;
            // For ProgId "App.Doc", the result is "App.Doc/" followed by the CLSID string. For an
            // empty ProgId, it is the CLSID string alone.
            return (ProgId.Length == 0) ? ClsidString : ProgId + "/" + ClsidString;
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="ComClassRegistration.ProgId"/>.
    /// </summary>
    /// <value>
    /// Specifies the programmatic identifier of the COM object.
    /// </value>
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(DefaultProgId)]
    [Description("A string value indicating the programmatic identifier (ProgID) of the COM object.")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public string ProgId
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return _progId;
        }
        set
        {
            // Null is rejected; the empty string is the default and means there is no ProgId,
            // which changes ObjectId to the CLSID string alone.
            ContractUtils.RequiresNotNull(value, "value");
            string oldValue = _progId;
            _progId = value;
            if (_progId != oldValue)
                OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="ComClassRegistration.TypeLibId"/>.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [Description("The globally unique identifier (GUID) of the Type Library associated with a COM object.")]
    public Guid TypeLibId
    {
        get { return _typeLibId; }
        set
        {
            // Same pattern as Clsid: no event when the value is unchanged, and the event is raised
            // after the field is assigned.
            Guid oldValue = _typeLibId;
            _typeLibId = value;
            if (_typeLibId != oldValue)
                OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the <see cref="ComClassRegistration.VersionIndependentProgId"/>.
    /// </summary>
    /// <value>
    /// Specifies the version-independent programmatic identifier of the COM object application.
    /// </value>
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(DefaultVersionIndependentProgId)]
    [Description("Version-independent programmatic identifier of the COM object application.")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public string VersionIndependentProgId
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return _versionIndependentProgId;
        }
        set
        {
            // Null is rejected; an empty string is allowed and is the default.
            ContractUtils.RequiresNotNull(value, "value");
            string oldValue = _versionIndependentProgId;
            _versionIndependentProgId = value;
            if (_versionIndependentProgId != oldValue)
                OnPropertyChanged();
        }
    }

    /// <summary>
    /// Creates a clone of this class.
    /// </summary>
    /// <returns>
    /// The function returns a newly created cloned object.
    /// </returns>
    [NotNull]
    public ComClassRegistration Clone()
    {
        ContractUtils.EnsuresNotNullResult<ComClassRegistration>();
        // The copy holds exactly what the copy constructor carries over.
        return new ComClassRegistration(this);
    }

    /// <summary>
    /// Determines whether the specified object is equal to this instance.
    /// </summary>
    /// <returns>
    /// <b>true</b> if the specified object is equal to the current object; otherwise, <b>false</b>.
    /// </returns>
    /// <param name="obj">
    /// The object to be compared with the current object.
    /// </param>
    public override bool Equals([CanBeNull] object obj)
    {
        // An exact type match is required, so a base instance and a derived instance are never
        // equal through this method. This keeps Equals symmetric in both directions.
        if ((obj == null) || (GetType() != obj.GetType()))
            return false;
        ComClassRegistration other = (ComClassRegistration) obj;
        return Equals(other);
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>
    /// A 32-bit signed integer that is the hash code for this instance.
    /// </returns>
    public override int GetHashCode()
    {
        // Uses the same five fields as the typed Equals, so equal instances get equal hash codes;
        // ImplementedCategories is left out of both. With XOR, equal values cancel: if ProgId and
        // VersionIndependentProgId hold the same string, their hashes XOR to zero. The hash
        // changes whenever a property changes, so an instance must not be mutated while it is a
        // key in a hashed collection.
        Guid clsid = Clsid;
        return
            clsid.GetHashCode() ^
            HumanReadableName.GetHashCode() ^
            ProgId.GetHashCode() ^
            TypeLibId.GetHashCode() ^
            VersionIndependentProgId.GetHashCode();
    }

    /// <summary>
    /// Registers the COM class to the registry.
    /// </summary>
    public void Register([NotNull] RegistryKey classesRootRegistryKey)
    {
        ContractUtils.RequiresNotNull(classesRootRegistryKey, "classesRootRegistryKey");
    }

    /// <summary>
    /// Registers the COM class to the machine-level or user-level registry.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CreateSubKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "OpenSubKey")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComClassRegistration")]
    public virtual void Register([NotNull] RegistryKey classesRootRegistryKey, bool useComponentCategoriesManager)
    {
        // The key passed in is expected to be a classes root, such as the one from
        // ComRegistrar.OpenClassesRootRegistryKey.
        ContractUtils.RequiresNotNull(classesRootRegistryKey, "classesRootRegistryKey");
    }

    /// <summary>
    /// Unregisters the COM class from the registry.
    /// </summary>
    public void Unregister([NotNull] RegistryKey classesRootRegistryKey)
    {
        ContractUtils.RequiresNotNull(classesRootRegistryKey, "classesRootRegistryKey");
    }

    /// <summary>
    /// Unregisters the COM class from the machine-level or user-level registry.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "OpenSubKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComClassRegistration")]
    public virtual void Unregister([NotNull] RegistryKey classesRootRegistryKey, bool useComponentCategoriesManager)
    {
        ContractUtils.RequiresNotNull(classesRootRegistryKey, "classesRootRegistryKey");
    }

    /// <summary>
    /// Returns string representation of the COM class registration.
    /// </summary>
    [NotNull]
    public override string ToString()
    {
        ContractUtils.EnsuresNotNullResult<string>();
        // The 200 is only an initial capacity; longer output grows the buffer.
        return new StringBuilder(200)
            .SpaceSeparatedPortion("Clsid", ClsidString)
            .SpaceSeparatedPortion(
                MiscUtils.QuotedStringIfNotEmpty(HumanReadableName), MiscUtils.QuotedStringIfNotEmpty(ProgId),
                MiscUtils.QuotedStringIfNotEmpty(VersionIndependentProgId))
            .SpaceSeparatedPortion("TypeLibID", TypeLibId.ToString())
            .ToString();
    }

    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    [Description("Occurs when a property value changes.")]
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Signals the object that initialization is starting.
    /// </summary>
    public void BeginInit()
    {
        // With Content serialization the designer adds each persisted category to the existing
        // collection. Clearing it first makes the persisted list replace the current entries
        // instead of being appended to them.
        ImplementedCategories.Clear();
    }

    /// <summary>
    /// Signals the object that initialization is complete.
    /// </summary>
    public void EndInit()
    {
    }

    /// <summary>
    /// Determines whether the specified COM class registration is equal to this instance.
    /// </summary>
    /// <returns>
    /// <b>true</b> if the specified COM class registration is equal to the current object; otherwise, <b>false</b>.
    /// </returns>
    /// <param name="other">
    /// The COM class registration to be compared with the current object.
    /// </param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool Equals([NotNull] ComClassRegistration other)
    {
        ContractUtils.RequiresNotNull(other, "other");
        // Compares the same five fields as GetHashCode. String comparison is ordinal and
        // case-sensitive, so "App.Doc" and "app.doc" differ. ImplementedCategories never affects
        // equality.
        return
            Clsid.Equals(other.Clsid) &&
            HumanReadableName.Equals(other.HumanReadableName) &&
            ProgId.Equals(other.ProgId) &&
            TypeLibId.Equals(other.TypeLibId) &&
            VersionIndependentProgId.Equals(other.VersionIndependentProgId);
    }

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
    protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
    {
        // Copying the delegate to a local means a handler removed between the null check and the
        // call cannot cause a null invocation.
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
            handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Registers the COM class under its class registry key.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "VersionIndependentProgID")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ProgID")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegisterClass")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "TypeLib")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComClassRegistration")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CreateSubKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
    protected virtual void RegisterClass([NotNull] RegistryKey classRegistryKey)
    {
        ContractUtils.RequiresNotNull(classRegistryKey, "classRegistryKey");
    }

    /// <summary>
    /// Registers the COM class implemented categories to the machine-level or user-level registry.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComClassRegistration")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CreateSubKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegisterClassCategories")]
    protected virtual void RegisterClassCategories([NotNull] RegistryKey classRegistryKey, bool useComponentCategoriesManager)
    {
        ContractUtils.RequiresNotNull(classRegistryKey, "classRegistryKey");
    }

    /// <summary>
    /// Registers the <see cref="ComClassRegistration.ProgId"/> on the registry.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CreateSubKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegisterProgId")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComClassRegistration")]
    protected virtual void RegisterProgId([NotNull] RegistryKey progIdRegistryKey)
    {
        ContractUtils.RequiresNotNull(progIdRegistryKey, "progIdRegistryKey");
    }

    /// <summary>
    /// Registers the <see cref="VersionIndependentProgId"/> on the registry.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegisterVersionIndependentProgId")]
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComClassRegistration")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CreateSubKey")]
    [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
    protected virtual void RegisterVersionIndependentProgId(
        [NotNull] RegistryKey versionIndependentProgIdRegistryKey)
    {
        ContractUtils.RequiresNotNull(versionIndependentProgIdRegistryKey, "versionIndependentProgIdRegistryKey");
    }

    /// <summary>
    /// Removes the COM class from the machine-level or user-level registry.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected virtual void UnregisterClass([NotNull] RegistryKey clsidRegistryKey)
    {
        ContractUtils.RequiresNotNull(clsidRegistryKey, "clsidRegistryKey");
    }

    /// <summary>
    /// Removes the COM class implemented categories from the machine-level or user-level registry.
    /// </summary>
    protected virtual void UnregisterClassCategories([NotNull] RegistryKey clsidRegistryKey,
        bool useComponentCategoriesManager)
    {
        ContractUtils.RequiresNotNull(clsidRegistryKey, "clsidRegistryKey");
    }

    /// <summary>
    /// Sets the <see cref="ComClassRegistration.Clsid"/> property to its default value.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected void ResetClsid()
    {
        // The designer finds Reset and ShouldSerialize methods by name through reflection.
        // Renaming the property without renaming them silently stops reset and persistence.
        Clsid = DefaultClsid;
    }

    /// <summary>
    /// Returns whether the <see cref="ComClassRegistration.Clsid"/> property should be persisted.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected bool ShouldSerializeClsid()
    {
        // Persisted only when it differs from the empty default, which keeps null registrations
        // out of serialized output.
        return Clsid != DefaultClsid;
    }

    /// <summary>
    /// Sets the <see cref="ComClassRegistration.ImplementedCategories"/> property to its default value.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected void ResetImplementedCategories()
    {
        // Assigns a new empty collection rather than clearing the old one. Code still holding the
        // previous collection keeps its contents and no longer sees this instance's categories.
        ImplementedCategories = DefaultImplementedCategories;
    }

    /// <summary>
    /// Returns whether the <see cref="ComClassRegistration.ImplementedCategories"/> property should be persisted.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected bool ShouldSerializeImplementedCategories()
    {
        // Compared as sets against the empty default, so order and duplicates do not matter. Any
        // non-empty list is persisted and an empty one is not.
        return !new GuidSet(ImplementedCategories).SetEquals(DefaultImplementedCategories);
    }

    /// <summary>
    /// Sets the <see cref="ComClassRegistration.TypeLibId"/> property to its default value.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected void ResetTypeLibId()
    {
        TypeLibId = DefaultTypeLibId;
    }

    /// <summary>
    /// Returns whether the <see cref="ComClassRegistration.TypeLibId"/> property should be persisted.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected bool ShouldSerializeTypeLibId()
    {
        // Persisted only when a type library identifier other than the empty default has been set.
        return TypeLibId != DefaultTypeLibId;
    }

    /// <summary>
    /// Code Contracts checks these after every public member call. The string fields and the
    /// category collection must never be left null, including after deserialization.
    /// </summary>
    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        Contract.Invariant(_humanReadableName != null);
        Contract.Invariant(_progId != null);
        Contract.Invariant(_versionIndependentProgId != null);
        Contract.Invariant(ImplementedCategories != null);
    }

    /// <summary>
    /// The backing fields are hidden from the debugger so that only the properties are shown, once
    /// each.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Guid _clsid;
    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _humanReadableName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private string _progId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Guid _typeLibId;
    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _versionIndependentProgId;

}

}
