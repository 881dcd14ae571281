using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Delegation;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Represents a value whose target is specified by a target path.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Note that most of the properties of this class are not thread-safe.
    /// </para>
    /// </remarks>
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ValueTargetConverter))]
    [Serializable]
    [CLSCompliant(true)]
    [ComVisible(false)]
    public partial class ValueTarget : INotifyPropertyChanged
    {
        #region Public Constants

        /// <summary>Default <see cref="TargetMember"/> value.</summary>
        public const string DefaultTargetMember = "";

        /// <summary>Default <see cref="TargetPath"/> value.</summary>
        public const string DefaultTargetPath = "";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Creates an instance of the class with all properties initialized to default values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ValueTarget()
            : this(null, DefaultTargetPath, null)
        {
        }

        /// <summary>
        /// Creates an instance of the class with all properties set to specified values.
        /// </summary>
        /// <param name="targetComponent">
        /// Reference to the target component (can be null).
        /// </param>
        /// <param name="targetPath">
        /// Target path (string representation).
        /// </param>
        /// <param name="extenderProvider">
        /// Extender provider - either a reference to the target component itself, or another component
        /// enriching the target component by a read-only property.
        /// Can be null.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ValueTarget([CanBeNull] IComponent targetComponent, [NotNull] string targetPath,
            [CanBeNull] IExtenderProvider extenderProvider)
        {
            // A null path is rejected here, before any field is assigned.
            ContractUtils.RequiresNotNull(targetPath, nameof(targetPath));

            this._targetComponent = targetComponent;
            // The fields are assigned directly rather than through the TargetComponent and
            // ExtenderProvider setters, so the default-member lookup in the TargetComponent setter
            // never runs during construction.
            this.TargetPath = targetPath; // Must be after _targetComponent has been set
            // Assigned to the field, so no PropertyChanged is raised for ExtenderProvider.
            this._extenderProvider = extenderProvider;
        }

        /// <summary>
        /// Creates an instance of the class with all properties initialized to the values
        /// of another instance.
        /// </summary>
        /// <param name="valueTarget">
        /// <see cref="ValueTarget"/> instance from which to copy the property values.
        /// </param>
        /// <remarks>
        /// <para>
        /// The constructor performs a shallow-copy.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ValueTarget([NotNull] ValueTarget valueTarget)
            : this(valueTarget.TargetComponent, valueTarget.TargetPath, valueTarget.ExtenderProvider)
        {
            ContractUtils.RequiresNotNull(valueTarget, nameof(valueTarget));
            Contract.Requires<ArgumentException>(valueTarget.TargetPath is not null, "Target path must not be null.");
        }

        #endregion

        #region Public Operators

        /// <summary>
        /// Defines equality operator for the class.
        /// </summary>
        /// <param name="left">
        /// Left value to compare.
        /// </param>
        /// <param name="right">
        /// Right value to compare.
        /// </param>
        /// <returns>
        /// true if left is equal to right, false otherwise.
        /// </returns>
        public static bool operator ==([CanBeNull] ValueTarget left, [CanBeNull] ValueTarget right)
        {
            // The static object.Equals returns true when both are null, false when only one is
            // null, and otherwise calls left.Equals(right).
            return Equals(left, right);
        }

        /// <summary>
        /// Defines inequality operator for the class.
        /// </summary>
        /// <param name="left">
        /// Left value to compare.
        /// </param>
        /// <param name="right">
        /// Right value to compare.
        /// </param>
        /// <returns>
        /// true if left is unequal to right, false otherwise.
        /// </returns>
        public static bool operator !=([CanBeNull] ValueTarget left, [CanBeNull] ValueTarget right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Gets the target path that denotes the default field or property for the specified
        /// type or instance of an object.
        /// </summary>
        /// <param name="type">
        /// The type of the object.
        /// </param>
        /// <param name="target">
        /// (Optional) The object instance of which the type field or property is looked up.
        /// Can be null.
        /// </param>
        /// <returns>
        /// Target path of the default field or property, or null if not found.
        /// </returns>
        /// <remarks>
        /// The value is obtained from the DefaultMemberAttribute, if specified for the type.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        public static string GetDefaultMemberPath([NotNull] Type type, [CanBeNull] object target)
        {
            ContractUtils.RequiresNotNull(type, nameof(type));

            // Passing true includes a DefaultMemberAttribute declared on a base class of the type.
            var defaultMemberNames = (DefaultMemberAttribute[])
                type.GetCustomAttributes(typeof(DefaultMemberAttribute), true);

            // With no attribute the result is null, and the TargetComponent setter then leaves the
            // path unchanged.
            if (defaultMemberNames.Length == 0)
                return null;

            // Only the first attribute is used, and the result is a path with that single member
            // name as its only element.
            return ElementPath.Join(defaultMemberNames[0].MemberName);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reference to the extender provider that enhances the target component
        /// with the property.
        /// </summary>
        /// <value>
        /// Reference to the extender provider that enhances the target component
        /// with the property.
        /// </value>
        [Description("The extender provider that enhances the target component with the property.")]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(ReferenceConverter))]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        public IExtenderProvider ExtenderProvider
        {
            get
            {
                return this._extenderProvider;
            }

            set
            {
                var oldValue = this._extenderProvider;
                this._extenderProvider = value;
                // Only a change of reference raises the event; assigning another instance that
                // merely compares equal still raises it.
                if (!ReferenceEquals(this._extenderProvider, oldValue))
                    this.OnPropertyChanged(nameof(this.ExtenderProvider));
            }
        }

        /// <summary>
        /// Determines whether the property is fully configured.
        /// </summary>
        /// <value>
        /// true indicates that it is fully configured, false indicates otherwise.
        /// </value>
        /// <remarks>
        /// <para>
        /// The implementation is TargetComponent is not null and TargetPath is not empty.
        /// </para>
        /// </remarks>
        [Browsable(false)]
        [Category("Classification")]
        [DefaultValue(false)]
        public bool IsConfigured
        {
            get
            {
                // ExtenderProvider is ignored here. A component with an empty path is neither
                // configured nor null.
                return (this.TargetComponent is not null) && (!this.TargetPath.IsEmpty());
            }
        }

        /// <summary>
        /// Gets whether the instance represents a null value.
        /// </summary>
        /// <value>
        /// true if the instance represents a null value; otherwise false.
        /// </value>
        /// <remarks>
        /// <para>
        /// Null instance is characterized by TargetComponent set to null and empty TargetPath value.
        /// </para>
        /// </remarks>
        [Browsable(false)]
        [Category("Classification")]
        [DefaultValue(true)]
        public bool IsNull
        {
            get
            {
                // All three must be unset. An instance that has only an ExtenderProvider is not
                // null, yet it is also not configured.
                return (this.TargetComponent is null) && (this.ExtenderProvider is null) && this.TargetPath.IsEmpty();
            }
        }

        /// <summary>
        /// Reference to the component that is the target of the value.
        /// </summary>
        /// <value>
        /// Reference to the component that is the target of the value.
        /// Null indicates that the target component is not set.
        /// </value>
        [Description("The component that is the target of the value.")]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(ReferenceConverter))]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        public IComponent TargetComponent
        {
            get
            {
                return this._targetComponent;
            }

            set
            {
                var oldValue = this._targetComponent;
                this._targetComponent = value;
                // Assigning the same reference raises no event and skips the default-member
                // lookup.
                if (ReferenceEquals(this._targetComponent, oldValue))
                    return;

                this.OnPropertyChanged(nameof(this.TargetComponent));

                // The default member is applied only while the path is still empty. An existing
                // path is never overwritten, and clearing the component leaves the path as it is.
                if ((this._targetComponent is not null) && string.IsNullOrEmpty(this._targetPath))
                {
                    // If an ExtenderProvider was assigned, let it take care of things.
                    if (this.ExtenderProvider is not null)
                        return;

                    // The runtime type is used, so the DefaultMemberAttribute of a derived
                    // component counts. Setting TargetPath raises its events after the
                    // TargetComponent event above.
                    string defaultMemberTargetPath = GetDefaultMemberPath(this._targetComponent.GetType(), this._targetComponent);
                    if (defaultMemberTargetPath is not null)
                        this.TargetPath = defaultMemberTargetPath;
                }
            }
        }

        /// <summary>
        /// Target element (optionally with a type specifier), i.e. the last element
        /// of the target path.
        /// </summary>
        /// <value>
        /// Target element (optionally with a type specifier), i.e. the last element
        /// of the target path, or an empty string if the target path is empty.
        /// </value>
        [Browsable(false)]
        [Category("Advanced")]
        [DefaultValue(DefaultTargetPath)]
        [XmlIgnore]
        [Description("The target element (optionally with a type specifier), i.e. the last element of the target path.")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string TargetElement
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();

                // Derived from the path elements each time it is read. It is never stored, so it
                // cannot go stale.
                return ElementPath.LastElement(this.TargetPathElements);
            }

            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));

                // Going through TargetPath resets the element cache and raises the change events.
                this.TargetPath = ElementPath.PathSetLastElement(this.TargetPathElements, value);
            }
        }

        /// <summary>
        /// Name of the member (typically, a property) on the target component.
        /// An empty string if there is more than one element in the target path.
        /// </summary>
        /// <value>
        /// Name of the property on the target component.
        /// </value>
        [DefaultValue(DefaultTargetPath)]
        [Editor("BriviNex.BaseLib.Design.MemberNameEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [XmlIgnore]
        [Description("Name of the member (typically, a property) on the target component. An empty string if the target path has more than one element.")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string TargetMember
        {
            // The member name only when the path has a single element.
            get
            {
                string[] elements = TargetPathElements;
                return (elements.Length == 1) ? new ElementPathSegment(elements[0]).Name : "";
            }
            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));
                // An empty name clears the path. A valid name replaces the whole path with one
                // element, so "a.b" becomes "c", not "a.c".
                Contract.Requires<ArgumentException>(value.IsEmpty() || ElementPath.IsValidMemberName(value), "Target member name is not valid.");

                // Update the target path
                this.TargetPath = value;
            }
        }

        /// <summary>
        /// Path to a member (typically, a property) on the target component.
        /// </summary>
        /// <value>
        /// Path to the target member.
        /// </value>
        [DefaultValue(DefaultTargetPath)]
        [Editor("BriviNex.BaseLib.Design.MemberPathEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("Path to a member (typically, a property) on the target component.")]
        [RefreshProperties(RefreshProperties.All)]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string TargetPath
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();

                return this._targetPath;
            }

            set
            {
                ContractUtils.RequiresNotNull(value, nameof(value));

                // Uses ordinal string equality. An unchanged value raises no events and keeps the
                // element cache.
                if (this._targetPath == value)
                    return;

                // Read before the assignment, so the dependent events below compare against the
                // previous path.
                var oldTargetPath = this.TargetPath;
                this._targetPath = value;
                // Cleared before any event is raised, so handlers that read TargetElement or
                // TargetTypeName see the new path.
                this._targetPathElements = null; // Discard the cache

                // Invoke PropertyChanged handlers.
                this.OnPropertyChanged(nameof(this.TargetPath));
                // Checked again after the TargetPath handlers have run. If one of them sets the
                // path back to the old value, the dependent events are not raised.
                if (this._targetPath != oldTargetPath)
                {
                    this.OnPropertyChanged(nameof(this.TargetElement));
                    this.OnPropertyChanged(nameof(this.TargetMember));
                    this.OnPropertyChanged(nameof(this.TargetTypeName));
                }
            }
        }

        /// <summary>
        /// The name of the target type (optional).
        /// </summary>
        /// <value>
        /// Name of the target type.
        /// </value>
        [Category("Advanced")]
        [DefaultValue(null)]
        [Description("The name of the target type (optional).")]
        [Browsable(false)]
        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        public string TargetTypeName
        {
            get
            {
                // There is no separate field; the type name is read from the last path element
                // each time.
                return ElementPath.GetTypeName(this.TargetElement);
            }

            set
            {
                // Changes only the type specifier of the last element, and goes through TargetPath
                // so the cache is reset and events are raised.
                this.TargetPath = ElementPath.PathSetTypeName(this.TargetPathElements, value);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>
        /// Deep copy of the instance.
        /// </returns>
        [NotNull]
        public ValueTarget Clone()
        {
            ContractUtils.EnsuresNotNullResult<ValueTarget>();

            // This will assign value of all data members.
            ValueTarget result = (ValueTarget)this.MemberwiseClone();

            // Modify all members.
            result._targetPath = this.TargetPath;
            // The clone gets its own cache, rebuilt on first use, rather than sharing this
            // instance's array. TargetComponent and ExtenderProvider are copied by reference from
            // this instance; the clone starts with no PropertyChanged handlers of its own.
            result._targetPathElements = null;
            result.PropertyChanged = null;
            return result;
        }

        /// <summary>
        /// Determines the type of the target member.
        /// </summary>
        /// <returns>
        /// System.Type of the target member.
        /// </returns>
        [NotNull]
        public Type DetermineMemberDataType()
        {
            // ObjectType is checked before TargetComponent, so an instance missing both reports
            // the ObjectType message.
            ContractUtils.RequiresNotNullState(this.ObjectType, Resource1.ValueTarget_DetermineMemberDataType_ObjectType_Null);
            ContractUtils.RequiresNotNullState(this.TargetComponent, Resource1.ValueTarget_DetermineMemberDataType_TargetComponent_Null);
            ContractUtils.EnsuresNotNullResult<Type>();

            var memberType = BriviNex.BaseLib.ReflectionUtilities.GetMemberType(this.TargetComponent, this.ObjectType, this.TargetPath);

            // A member whose type cannot be found is reported as typeof(void); the result is never
            // null.
            if (memberType is null)
                return typeof(void);

            return memberType;
        }

        #endregion

        #region Public Overridden Instance Methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare with this instance. Can be null.
        /// </param>
        /// <returns>
        /// true if object is equal to the current instance, false otherwise.
        /// If called with null, returns false.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, so a derived instance never equals a base instance,
            // and the check holds in both directions.
            if (obj.GetType() != this.GetType()) return false;
            return this.Equals((ValueTarget)obj);
        }

        /// <summary>
        /// Calculates a hash code value for the current object.
        /// </summary>
        /// <returns>
        /// Hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the same three values that Equals compares, so instances that are equal
                // get equal hash codes. Overflow from the multiply wraps instead of throwing.
                int result = (this._targetComponent is not null) ? this._targetComponent.GetHashCode() : 0;
                result = (result * 397) ^ ((this._extenderProvider is not null) ? this._extenderProvider.GetHashCode() : 0);
                // _targetPath is never null under the invariant, so no null check is needed here.
                result = (result * 397) ^ this._targetPath.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Returns a value indicating the current object as <c>string</c>.
        /// </summary>
        /// <returns>
        /// String representing the current object.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            string componentString = null;
            if (this.TargetComponent is not null)
                componentString = this.TargetComponent.ToString();
            string result = "";
            // For example, component "Pump1" with path "Speed" gives "{Pump1}.Speed", and a null
            // instance gives "".
            if (!string.IsNullOrEmpty(componentString) || !string.IsNullOrEmpty(this.TargetPath))
                result = string.Format(CultureInfo.CurrentCulture, "{{{0}}}.{1}", componentString, this.TargetPath);
            if (this.ExtenderProvider is not null)
            {
                var extenderComponent = this.ExtenderProvider as IComponent;
                // An extender component "Ext" appends " on {Ext}". An extender that is not a
                // component shows "?".
                result = string.Format(CultureInfo.CurrentCulture, "{0} on {{{1}}}", result,
                    (extenderComponent is null) ? "?" : extenderComponent.ToString());
            }
            return result;
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object using a normal (non-boxed) parameter type.
        /// </summary>
        /// <param name="other">
        /// The object to compare with this instance.
        /// </param>
        /// <returns>
        /// true if object is equal to the current instance, false otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] ValueTarget other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));

            return Equals(this.TargetComponent, other.TargetComponent)
                && Equals(this.ExtenderProvider, other.ExtenderProvider) && Equals(this.TargetPath, other.TargetPath);
        }

        /// <summary>
        /// Raises PropertyChanged event.
        /// </summary>
        protected void OnPropertyChanged([NotNull] string propertyName)
        {
            ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));

            // Copied to a local so that a handler removed between the check and the call cannot
            // leave a null delegate to invoke.
            var eventHandler = this.PropertyChanged;
            if (eventHandler is null)
                return;

            eventHandler(this, new PropertyChangedEventArgs(propertyName));
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        protected bool ShouldSerializeTargetPathElements()
        {
            // Returns false only for an empty path.
            return this.TargetPath != "";
        }

        #endregion

        #region Contracts

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(this._targetPath is not null);
            // ObjectType may be set only while a TargetComponent is present.
            Contract.Invariant((this.ObjectType is null) || (this.TargetComponent is not null));
        }

        #endregion

        #region Private Fields

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IExtenderProvider _extenderProvider;

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IComponent _targetComponent;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _targetPath;

        /// <summary>
        /// Cache of the split path; null means it must be rebuilt. It is cleared whenever
        /// _targetPath changes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private string[] _targetPathElements;

        #endregion
    }
}
