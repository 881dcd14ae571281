namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// Describes options for writing values to OPC Data Access item points.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface", Justification = "#BriviNexAuditReview# - OK in the .NET standards library. CLS/COM conformance is therefore generally not needed here.")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "Base class constructor called by copy constructor.")]
    [TypeConverter(typeof(DAItemPointWriteParametersTypeConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAItemPointWriteParameters : Parameters, System.ICloneable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Default Values

        /// <summary>Default string value.</summary>
        public const string DefaultAsString = "";

        /// <summary>Default value of the <see cref="ValueOnly"/> property.</summary>
        public const bool DefaultValueOnly = true;

        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="DAItemPointWriteParameters"/> class.</summary>
        public DAItemPointWriteParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAItemPointWriteParameters"/> class from an existing object.
        /// </summary>
        /// <param name="parameters">The <see cref="DAItemPointWriteParameters"/> to copy.</param>
        /// <remarks>
        /// <para>
        /// A copy constructor copies the state of one object to another. It is used to define copy semantics
        /// for a type. The resulting object then behaves like an independent copy of the original (unlike a copy
        /// of a reference, which then behaves as an alias to the original). As the "copy semantics" are described
        /// by the type itself, it will behave same way no matter how it has been given to the code, be it a method
        /// argument, a return value, an explicit copy, etc.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "Decided on January 18, 2012")]
        public DAItemPointWriteParameters([NotNull] DAItemPointWriteParameters parameters)
        {
            #region Contracts

            // The null check has to run before the source is read. A null argument is rejected
            // here instead of failing on the dereference below.
            ContractUtils.RequiresNotNull(parameters, "parameters");

            #endregion

            // This writes the field directly, so the copy raises no PropertyChanged. It also
            // starts with no subscribers, because the source's PropertyChanged handlers are not
            // carried over.
            _valueOnly = parameters.ValueOnly;
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Default parameters used by the write methods.
        /// </summary>
        [NotNull]
        public static DAItemPointWriteParameters Default
        {
            get
            {
                #region Contracts

                // The result is promised non-null, and callers may mutate it.
                ContractUtils.EnsuresNotNullResult<DAItemPointWriteParameters>();

                #endregion

                // Every read returns a fresh instance, so changing the value one caller got cannot
                // affect later callers. Two reads are equal by == but are never the same
                // reference.
                return new DAItemPointWriteParameters();
            }
        }

        #endregion

        #region Equality Comparison Operators

        /// <summary>
        /// Determines whether two <see cref="DAItemPointWriteParameters"/> objects are equal.
        /// </summary>
        /// <param name="left">The first <see cref="DAItemPointWriteParameters"/> object to compare.</param>
        /// <param name="right">The second <see cref="DAItemPointWriteParameters"/> object to compare.</param>
        /// <returns><c>true</c> if both objects are equal; otherwise <c>false</c>.</returns>
        public static bool operator ==([CanBeNull] DAItemPointWriteParameters left, [CanBeNull] DAItemPointWriteParameters right)
        {
            // This also covers both sides being null, which counts as equal.
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            // Exactly one side is null here. Returning early keeps Equals from being called on a
            // null reference.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }

            // This binds to the protected typed Equals overload, which compares ValueOnly only.
            // The exact-runtime-type check in Equals(object) does not run on this path.
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two <see cref="DAItemPointWriteParameters"/> objects are not equal.
        /// </summary>
        /// <param name="left">The first <see cref="DAItemPointWriteParameters"/> object to compare.</param>
        /// <param name="right">The second <see cref="DAItemPointWriteParameters"/> object to compare.</param>
        /// <returns><c>true</c> if the objects are different; otherwise <c>false</c>.</returns>
        public static bool operator !=([CanBeNull] DAItemPointWriteParameters left, [CanBeNull] DAItemPointWriteParameters right)
        {
            // Defined through == so that null handling lives in one place.
            return !(left == right);
        }

        #endregion

        #region Public Properties

        /// <summary>Determines whether only the value part will be written.</summary>
        [ValidValue(true)]
        [ValidValue(false)]
        [DefaultValue(DefaultValueOnly)]
        [Description("Determines whether only the value part will be written.")]
        [PropertyBehaviorAttribute(true)]
        public bool ValueOnly
        {
            get { return _valueOnly; }

            set
            {
                // The old value is captured before the assignment so that a change can be
                // detected.
                bool oldValue = _valueOnly;

                _valueOnly = value;

                // Notification fires only on an actual change, and only after the field already
                // holds the new value, so handlers read the new value. Assigning the current value
                // again raises nothing.
                if (ValueOnly != oldValue)
                {
                    OnPropertyChanged("ValueOnly");
                }
            }
        }

        #endregion

        #region Public Methods

        #region Cloning

        /// <summary>
        /// Creates and returns a new object that is a copy of the current object.
        /// </summary>
        /// <returns>A new object that is a copy of this object.</returns>
        /// <remarks>
        /// This is a convenience method, it simply executes the copy constructor on this object.
        /// Note that this method resides on this class only, but not in its ancestors, because it creates
        /// <i>this</i> type - that is why the method is not implemented by the base class.
        /// </remarks>
        [NotNull]
        public DAItemPointWriteParameters Clone()
        {
            #region Contracts

            // The copy constructor never yields null, so Clone can promise a non-null result.
            ContractUtils.EnsuresNotNullResult<DAItemPointWriteParameters>();

            #endregion

            // The copy constructor defines what is copied. A clone starts with no PropertyChanged
            // subscribers.
            return new DAItemPointWriteParameters(this);
        }

        #endregion

        #region System.Object Methods

        /// <summary>Returns a value indicating whether this instance is equal to a specified object.</summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if the argument is a <see cref="DAItemPointWriteParameters"/>
        /// object that has identical value information to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Null is never equal, even though the operators treat two nulls as equal.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so an instance of a derived type never equals
            // a plain instance even when ValueOnly agrees.
            if (obj.GetType() != GetType()) return false;
            return Equals((DAItemPointWriteParameters)obj);
        }

        /// <summary>Returns hash code of this object.</summary>
        /// <returns>Hash code of this object.</returns>
        public override int GetHashCode()
        {
            // Only ValueOnly feeds the hash, matching what Equals compares, so there are just two
            // hash values. The hash changes when ValueOnly changes, so do not mutate an instance
            // while it is a key in a hashed collection.
            return ValueOnly.GetHashCode();
        }

        /// <summary>Returns string version of this object.</summary>
        /// <returns>String version of this object.</returns>
        public override string ToString()
        {
            // The default (ValueOnly true) prints as "ValueOnly". False prints as an empty string.
            return ValueOnly ? "ValueOnly" : "";
        }

        #endregion

        #region System.ICloneable Interface

        /// <summary>
        /// This forwards to the typed Clone, so both cloning paths produce the same copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region System.ComponentModel.INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note: althrough .NET specumentation calls this a "property", and VB.NET has the "Custom Event" syntax
        /// (http://msdn.microsoft.com/en-us/library/wc0y8c9b.aspx), C# does not have the new syntax, so the listing
        /// does not show with the regular properties in the class outline. It's treated the same way anyway - full
        /// member-level documentation is available through Sandcastle-generated documentation.
        /// </para>
        /// </remarks>
        [Browsable(false)]
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// Determines whether the specified <see cref="DAItemPointWriteParameters"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="DAItemPointWriteParameters"/> object to compare with the current object.</param>
        /// <returns><c>true</c> if both objects are equal; otherwise <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "This is a protected method used by other methods that validate arguments.")]
        protected bool Equals([NotNull] DAItemPointWriteParameters other)
        {
            #region Contracts

            // Callers must screen out null first. Both the operator and Equals(object) do so
            // before calling here.
            ContractUtils.RequiresNotNull(other, "other");

            #endregion

            // ValueOnly is the only state that takes part in equality.
            return
                ValueOnly == other.ValueOnly;
        }

        /// <summary>
        /// Notifies clients that a property value has changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        // Note: CA1026 does not work for implementing INotifyPropertyChanged (only for overloading existing methods).
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected void OnPropertyChanged([CanBeNull][CallerMemberName] string propertyName = null)
        {
            // The delegate is copied to a local first. A handler removed between the null check
            // and the call then cannot cause a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = PropertyChanged;

            if (propertyChanged != null)
            {
                // When no name is passed, CallerMemberName fills in the calling member. The
                // ValueOnly setter passes its name explicitly.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Instance Fields

        /// <summary>
        /// The field starts at DefaultValueOnly (true), matching the DefaultValue attribute, so
        /// designers treat a freshly built instance as unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _valueOnly = DefaultValueOnly;

        #endregion
    }
}
