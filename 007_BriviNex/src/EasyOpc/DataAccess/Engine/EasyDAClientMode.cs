/*
 * Extends the inherited DAClientMode parameters with one extra string, Caller, which is kept
 * non-null and defaults to the empty string. The two copy constructors, CopyTo, Equals,
 * GetHashCode and the ==/!= operators each handle the inherited state through DAClientMode first
 * and then add Caller. Copying from a plain DAClientMode resets Caller to the default, because
 * that source has no Caller. The explicit _EasyDAClientMode members expose the display string,
 * standard name and runtime type to COM callers.
 */
namespace BriviNex.EasyOpc.DataAccess.Engine
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using BaseLib;
    using BaseLib.Annotations;
    using BaseLib.Testing;
    using JetBrains.Annotations;

    /// <summary>
    /// Specifies common parameters such as allowed and desired methods of accessing the data in the OPC server.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyDAClientMode))]
    [Designable]
    [Guid("0DBCA190-7B05-4122-A10C-956F1622BBB1")]
    [CLSCompliant(true)]
    [MembersFrom(typeof(_DAClientMode))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAClientModeInstances, " +
        "BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(EasyDAClientMode))]
    [ComVisible(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Description("Specifies common parameters such as allowed and desired methods of accessing the data in the OPC server.")]
    public class EasyDAClientMode : DAClientMode, _EasyDAClientMode
    {
        /// <summary>
        /// Default value of the <see cref="Caller"/> property.
        /// </summary>
        private const string DefaultCaller = "";

        /// <summary>
        /// Backing field of the <see cref="Caller"/> property.
        /// </summary>
        [NotNull]
        private string _caller = DefaultCaller;

        /// <summary>
        /// </summary>
        public EasyDAClientMode()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="clientMode">The instance to copy from.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyDAClientMode([NotNull] DAClientMode clientMode) : base(clientMode)
        {
            // The base constructor has already run with the argument by the time this check
            // executes.
            if (clientMode == null)
                throw new ArgumentNullException(nameof(clientMode));

            // A plain DAClientMode carries no Caller, so the copy gets the empty default.
            _caller = DefaultCaller;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="clientMode">The instance to copy from.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyDAClientMode([NotNull] EasyDAClientMode clientMode) : this((DAClientMode) clientMode)
        {
            // The cast in the chained call picks the DAClientMode overload. Without it, the call
            // would bind to this same constructor.
            if (clientMode == null)
                throw new ArgumentNullException(nameof(clientMode));

            // Assigned to the field directly, so no PropertyChanged is raised. The source's Caller
            // is non-null because its setter and constructors never store null.
            _caller = clientMode.Caller;
        }

        /// <summary>
        /// </summary>
        [NotNull]
        public static EasyDAClientMode Default
        {
            // Each read builds a new instance, so callers may modify the result without affecting
            // later reads of Default.
            get { return new EasyDAClientMode(); }
        }

        /// <summary>
        /// </summary>
        /// <param name="clientMode1"></param>
        /// <param name="clientMode2"></param>
        /// <returns></returns>
        public static bool operator ==([CanBeNull] EasyDAClientMode clientMode1, [CanBeNull] EasyDAClientMode clientMode2)
        {
            // Identical references, including two nulls, are equal.
            if (ReferenceEquals(clientMode1, clientMode2))
                return true;

            // Careful, if any of clientMode1, clientMode2 are null, infinite recursion would happen
            if (ReferenceEquals(clientMode1, null) ||
                ReferenceEquals(clientMode2, null))
            {
                // Exactly one operand is null here. Returning early keeps the Equals call below
                // from running on a null receiver.
                return false;
            }

            return clientMode1.Equals(clientMode2);
        }

        /// <summary>
        /// </summary>
        /// <param name="clientMode1"></param>
        /// <param name="clientMode2"></param>
        /// <returns></returns>
        public static bool operator !=([CanBeNull] EasyDAClientMode clientMode1, [CanBeNull] EasyDAClientMode clientMode2)
        {
            // Delegates to == so that both operators always agree.
            return !(clientMode1 == clientMode2);
        }

        /// <summary>
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [DefaultValue(DefaultCaller)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Infrastructure.")]
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, " +
            "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public string Caller
        {
            get { return _caller; }
            set
            {
                // Null is rejected but the empty string is accepted, since the empty string is the
                // default.
                if (value == null)
                    throw new ArgumentNullException(nameof(value));

                // String == compares content ordinally and case-sensitively. Assigning an equal
                // string raises no notification.
                if (value == _caller)
                    return;

                _caller = value;
                // The name "Caller" is passed through CallerMemberName, after the new value is
                // stored.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="target"></param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyDAClientMode target)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));

            // Call the inherited one explicitly.
            base.CopyTo(target);
            // Caller is written after the inherited members, through the target's setter, so a
            // different value raises a notification on the target. The base qualifier above
            // matters: an unqualified CopyTo(target) would bind to this more specific overload and
            // recurse.
            target.Caller = Caller;
        }

        /// <summary>
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Careful, cast could fail
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;
            // After the exact-type check, the cast cannot fail. MembersEqual then compares the
            // inherited members and Caller.
            return MembersEqual((EasyDAClientMode) obj);
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Caller is never null after construction or assignment through the setter, so its
            // hash can be taken directly. Objects equal under MembersEqual share both parts and so
            // hash alike.
            return base.GetHashCode() ^
                    (Caller.GetHashCode());
        }

        string _EasyDAClientMode.DisplayString
        {
            // Reachable only through _EasyDAClientMode. It returns this object's ToString result.
            get { return ToString(); }
        }

        string _EasyDAClientMode.StandardName
        {
            // Forwards to the _Parameters member, so both interfaces share one StandardName value.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        /// <summary>
        /// </summary>
        /// <param name="clientMode"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected bool MembersEqual([NotNull] EasyDAClientMode clientMode)
        {
            // Protected and non-virtual. It throws on null instead of returning false, because
            // Equals only passes a non-null argument of matching type.
            if (clientMode == null)
                throw new ArgumentNullException(nameof(clientMode));

            // The inherited members are compared first, and Caller is checked only if they match,
            // using ordinal, case-sensitive string equality.
            return
                (base.MembersEqual(clientMode)) &&
                (clientMode.Caller == Caller);
        }

        // ReSharper disable once InconsistentNaming
        Type _EasyDAClientMode.GetType()
        {
            // Returns the runtime type of the object, since GetType is non-virtual, for callers
            // using the COM interface.
            return base.GetType();
        }
    }
}
