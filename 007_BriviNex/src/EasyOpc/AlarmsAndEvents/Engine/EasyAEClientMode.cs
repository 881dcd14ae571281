using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// Specifies how the OPC client object performs various operations on OPC Alarms&amp;Events servers.
    /// </summary>
    [Guid("DE1BC625-CF21-4A33-A0E0-3B3EB9E1CC45")]
    [ComDefaultInterface(typeof(_EasyAEClientMode))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Description("Specifies how the OPC client object performs various operations on OPC Alarms&Events servers.")]
    [Designable]
    [MembersFrom(typeof(_AEClientMode))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(EasyAEClientMode))]
    [Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAEClientModeInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Serializable]
    public class EasyAEClientMode : AEClientMode, _EasyAEClientMode
    {
        /// <summary>Default value for <see cref="AcknowledgerId"/>.</summary>
        public const string DefaultAcknowledgerId = "EasyOPC-AE";

        /// <summary>Default value for <see cref="Caller"/>.</summary>
        private const string DefaultCaller = "";

        /// <summary>
        /// This keeps the debugger from showing the field, so only the AcknowledgerId property
        /// appears.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _acknowledgerId = DefaultAcknowledgerId;

        /// <summary>
        /// This field is never null because the constructors and setter never store null.
        /// GetHashCode and MembersEqual rely on that when they call members on it.
        /// </summary>
        [NotNull]
        private string _caller = DefaultCaller;

        /// <summary>
        /// Default constructor.
        /// Users of the .NET (non-COM) API can also use the default initalizer as an alternative.
        /// </summary>
        public EasyAEClientMode()
        {
            // EMPTY
        }

        /// <summary>
        /// A copy constructor.
        /// </summary>
        /// <param name="mode">Object to copy from.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyAEClientMode([NotNull] AEClientMode mode)
            : base(mode)
        {
            Contract.Requires<ArgumentNullException>(mode != null);
            // When copying from a plain AEClientMode, the base constructor copies the shared
            // settings and the fields specific to this class return to their defaults.
            _acknowledgerId = DefaultAcknowledgerId;
            _caller = DefaultCaller;
        }


        /// <summary>
        /// A copy constructor.
        /// </summary>
        /// <param name="mode">Object to copy from.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyAEClientMode([NotNull] EasyAEClientMode mode)
            : this((AEClientMode) mode)
        {
            Contract.Requires<ArgumentNullException>(mode != null);
            // The chained constructor runs first and sets defaults. These fields then take the
            // source's values directly, and no PropertyChanged is raised.
            _acknowledgerId = mode.AcknowledgerId;
            _caller = mode.Caller;
        }

        /// <summary>Property with factory default instance of the object.</summary>
        [NotNull]
        public new static EasyAEClientMode Default
        {
            // The new modifier hides the base Default so this returns the derived type, and each
            // call creates a fresh instance.
            get { return new EasyAEClientMode(); }
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="clientMode1">First object.</param>
        /// <param name="clientMode2">Second object.</param>
        /// <returns>True if same.</returns>
        public static bool operator ==([CanBeNull] EasyAEClientMode clientMode1,
            [CanBeNull] EasyAEClientMode clientMode2)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(clientMode1, clientMode2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (ReferenceEquals(clientMode1, null) || ReferenceEquals(clientMode2, null))
            {
                // A single null means unequal, and this check keeps MembersEqual from seeing null.
                return false;
            }

            // Return true if the fields match:
            return clientMode1.Equals(clientMode2);
        }

        /// <summary>
        /// Compares two objects for inequality.
        /// </summary>
        /// <param name="clientMode1">First object.</param>
        /// <param name="clientMode2">Second object.</param>
        /// <returns>True if different.</returns>
        public static bool operator !=([CanBeNull] EasyAEClientMode clientMode1,
            [CanBeNull] EasyAEClientMode clientMode2)
        {
            return !(clientMode1 == clientMode2);
        }

        /// <summary>
        /// A string identifying who is acknowledging the conditions.
        /// </summary>
        [Description("A string identifying who is acknowledging the conditions.")]
        [DefaultValue(DefaultAcknowledgerId)]
        [NotNull]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        public string AcknowledgerId
        {
            get { return _acknowledgerId; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                // Strings are compared by content, so assigning an equal string raises no event.
                if (value != _acknowledgerId)
                {
                    _acknowledgerId = value;
                    OnPropertyChanged("AcknowledgerId");
                }
            }
        }

        /// <summary>
        /// Infrastructure.
        /// </summary>
        [Description("Infrastructure.")]
        [DefaultValue(DefaultCaller)]
        [NotNull]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Caller
        {
            get { return _caller; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                if (value != _caller)
                {
                    _caller = value;
                    OnPropertyChanged("Caller");
                }
            }
        }

        /// <summary>
        /// Copies values of all properties to the target object.
        /// </summary>
        /// <param name="target">Target object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyAEClientMode target)
        {
            Contract.Requires<ArgumentNullException>(target != null);
            // The base settings are copied first, then the two properties. Each setter raises
            // PropertyChanged only for a value that changes.
            base.CopyTo(target);
            target.AcknowledgerId = AcknowledgerId;
            target.Caller = Caller;
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Exact type match is required here, which also makes the cast below always succeed.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            return MembersEqual((EasyAEClientMode) obj);
        }

        /// <summary>
        /// A hash function for the current object.
        /// </summary>
        public override int GetHashCode()
        {
            // Both strings are never null, so they can be hashed directly. The fields combined
            // here are the ones MembersEqual compares.
            return base.GetHashCode()
                ^ AcknowledgerId.GetHashCode()
                ^ Caller.GetHashCode();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected bool MembersEqual([NotNull] EasyAEClientMode clientMode)
        {
            // Callers must ensure the type already matches. This method compares only base members
            // and the two fields of this class.
            Contract.Requires<ArgumentNullException>(clientMode != null);

            // Return true if the fields match:
            return base.MembersEqual(clientMode)
                && (clientMode.AcknowledgerId == AcknowledgerId)
                && (clientMode.Caller == Caller)
                ;
        }

        string _EasyAEClientMode.DisplayString
        {
            get { return ToString(); }
        }

        string _EasyAEClientMode.StandardName
        {
            get { return ((_Parameters) this).StandardName; }
            set { ((_Parameters) this).StandardName = value; }
        }

        string _EasyAEClientMode.AcknowledgerId
        {
            get { return AcknowledgerId; }
            // A null from COM is stored as an empty string rather than throwing. .NET callers of
            // AcknowledgerId still get ArgumentNullException.
            set { AcknowledgerId = (value == null) ? "" : value; }
        }

        Type _EasyAEClientMode.GetType()
        {
            return base.GetType();
        }
    }
}
