/*
 * Holds four non-negative integer hold periods, for a detached item, a detached server, an item
 * read and an item write, each meaning that the connection is kept open at least that long after
 * the event. Every field starts at its public default constant and changes only through a setter
 * that rejects negatives and raises PropertyChanged when the value really changes. The copy
 * constructor and CopyTo move all four values between instances. Equals, GetHashCode and the ==/!=
 * operators compare the four values, so two distinct instances holding the same numbers count as
 * equal. The explicit _EasyDAClientHoldPeriods members expose the display string, standard name
 * and runtime type through that COM default interface.
 */
namespace BriviNex.EasyOpc.DataAccess.Engine
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Security;
    using BaseLib;
    using BaseLib.Annotations;
    using BaseLib.Testing;
    using JetBrains.Annotations;

    /// <summary>
    /// Contains optimization parameters that reduce the load on the OPC server by keeping the connections
    /// open should they be soon needed again.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyDAClientHoldPeriods))]
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Guid("D4F970F7-2E42-4883-996D-928390E5DA13")]
    [CLSCompliant(true)]
    [MembersFrom(typeof(_Parameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAClientHoldPeriodsInstances, " +
        "BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(EasyDAClientHoldPeriods))]
    [ComVisible(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Description("Contains optimization parameters that reduce the load on the OPC server by keeping the " +
        "connections open should they be soon needed again.")]
    public class EasyDAClientHoldPeriods : Parameters, _EasyDAClientHoldPeriods, INotifyPropertyChanged
    {
        /// <summary>
        /// Default value of the <see cref="ItemDetach"/> property.
        /// </summary>
        public const int DefaultItemDetach = 5000;

        /// <summary>
        /// Default value of the <see cref="ServerDetach"/> property.
        /// </summary>
        public const int DefaultServerDetach = 10000;

        /// <summary>
        /// Default value of the <see cref="TopicRead"/> property.
        /// </summary>
        public const int DefaultTopicRead = 30000;

        /// <summary>
        /// Default value of the <see cref="TopicWrite"/> property.
        /// </summary>
        public const int DefaultTopicWrite = 30000;

        /// <summary>
        /// Backing field of the <see cref="ItemDetach"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _itemDetach = DefaultItemDetach;

        /// <summary>
        /// Backing field of the <see cref="ServerDetach"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _serverDetach = DefaultServerDetach;

        /// <summary>
        /// Backing field of the <see cref="TopicRead"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _topicRead = DefaultTopicRead;

        /// <summary>
        /// Backing field of the <see cref="TopicWrite"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _topicWrite = DefaultTopicWrite;

        /// <summary>
        /// </summary>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public EasyDAClientHoldPeriods()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="holdPeriods"></param>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDAClientHoldPeriods([NotNull] EasyDAClientHoldPeriods holdPeriods)
        {
            // A null source is rejected before any field is touched, so a failed copy never leaves
            // a half-initialised object behind.
            if (holdPeriods == null)
                throw new ArgumentNullException(nameof(holdPeriods));

            _itemDetach = DefaultItemDetach;
            _serverDetach = DefaultServerDetach;
            _topicRead = DefaultTopicRead;
            _topicWrite = DefaultTopicWrite;
            // The source values are written straight into the fields, not through the setters, so
            // no validation runs and no PropertyChanged is raised. No handler can be attached
            // during construction anyway.
            _itemDetach = holdPeriods.ItemDetach;
            _serverDetach = holdPeriods.ServerDetach;
            _topicRead = holdPeriods.TopicRead;
            _topicWrite = holdPeriods.TopicWrite;
        }

        /// <summary>
        /// </summary>
        [NotNull]
        public static EasyDAClientHoldPeriods Default
        {
            // A fresh instance is built on every read, so changing the returned object never
            // alters what later reads of Default return. Two reads give different references that
            // still compare equal with ==.
            get { return new EasyDAClientHoldPeriods(); }
        }

        /// <summary>
        /// </summary>
        /// <param name="clientHoldPeriods1"></param>
        /// <param name="clientHoldPeriods2"></param>
        /// <returns></returns>
        public static bool operator ==([CanBeNull] EasyDAClientHoldPeriods clientHoldPeriods1,
            [CanBeNull] EasyDAClientHoldPeriods clientHoldPeriods2)
        {
            // This also covers both arguments being null, which counts as equal.
            if (ReferenceEquals(clientHoldPeriods1, clientHoldPeriods2))
                return true;

            // Careful, if any of clientHoldPeriods1, clientHoldPeriods2 are null, infinite recursion would happen
            if (ReferenceEquals(clientHoldPeriods1, null) ||
                ReferenceEquals(clientHoldPeriods2, null))
            {
                // Exactly one side is null here, and a null never equals a non-null instance.
                // Without this branch the Equals call below would be made on a null receiver when
                // the first argument is null and throw NullReferenceException.
                return false;
            }

            // Both sides are non-null and distinct, so value equality decides, including Equals'
            // exact-type rule.
            return clientHoldPeriods1.Equals(clientHoldPeriods2);
        }

        /// <summary>
        /// </summary>
        /// <param name="clientHoldPeriods1"></param>
        /// <param name="clientHoldPeriods2"></param>
        /// <returns></returns>
        public static bool operator !=([CanBeNull] EasyDAClientHoldPeriods clientHoldPeriods1,
            [CanBeNull] EasyDAClientHoldPeriods clientHoldPeriods2)
        {
            // Defined through == so the two operators can never disagree, for example with null
            // operands.
            return !(clientHoldPeriods1 == clientHoldPeriods2);
        }

        /// <summary>
        /// </summary>
        [DefaultValue(DefaultItemDetach)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, " +
            "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        [Description("After an Item object is detached (UnsubscribeItem after SubscribeItem), " +
            "connection to the OPC item will be maintained at least for the time period specified here.")]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_SubscribeItem")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_UnsubscribeItem")]
        public int ItemDetach
        {
            get { return _itemDetach; }
            set
            {
                // Zero is accepted and negatives are not. The full non-negative range up to
                // Int32.MaxValue passes, so -1 and Int32.MinValue throw while 0 and Int32.MaxValue
                // are stored.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));

                // Assigning the current value is a no-op, so listeners are not notified for values
                // that did not change. CopyTo relies on this, because copying equal values raises
                // no events.
                if (value == _itemDetach)
                    return;

                _itemDetach = value;
                // CallerMemberName supplies "ItemDetach" as the property name. The field is
                // already updated, so handlers that read the property see the new value.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// </summary>
        [DefaultValue(DefaultServerDetach)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, " +
            "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        [Description("After a server object is detached, connection to the OPC server will be maintained " +
            "at least for the time period specified here.")]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        public int ServerDetach
        {
            get { return _serverDetach; }
            set
            {
                // Same rule as ItemDetach: negative values throw ArgumentOutOfRangeException, and
                // 0 is allowed.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));

                if (value == _serverDetach)
                    return;

                _serverDetach = value;
                // Raised only after the new value is stored, with "ServerDetach" as the property
                // name.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// </summary>
        [DefaultValue(DefaultTopicRead)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, " +
            "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        [Description("After an item read call, connection to an OPC item will be maintained " +
            "at least for the time period specified here.")]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        public int TopicRead
        {
            get { return _topicRead; }
            set
            {
                // Same validation as the other hold periods: values below zero throw and leave the
                // current value in place.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));

                if (value == _topicRead)
                    return;

                _topicRead = value;
                // Notifies with "TopicRead" through CallerMemberName. Unchanged values returned
                // early above.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// </summary>
        [DefaultValue(DefaultTopicWrite)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, " +
            "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        [Description("After an item write call, connection to an OPC item will be maintained " +
            "at least for the time period specified here.")]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        public int TopicWrite
        {
            get { return _topicWrite; }
            set
            {
                // Negative values are rejected here as well, so all four fields stay non-negative
                // through the public API.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));

                if (value == _topicWrite)
                    return;

                _topicWrite = value;
                // Notifies with "TopicWrite" only after a real change.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="target"></param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyDAClientHoldPeriods target)
        {
            // The target is checked before anything is copied, so a null target changes nothing.
            if (target == null)
                throw new ArgumentNullException(nameof(target));

            // Unlike the copy constructor, this goes through the target's setters. Each value that
            // differs raises PropertyChanged on the target, one property at a time in this order,
            // so a handler on an early property sees the later ones still holding their old
            // values.
            target.ItemDetach = ItemDetach;
            target.ServerDetach = ServerDetach;
            target.TopicRead = TopicRead;
            target.TopicWrite = TopicWrite;
        }

        /// <summary>
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Careful, cast could fail
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;
            // The exact-type check above guarantees this cast succeeds. Because it compares
            // GetType() and does not use "is", a subclass instance never equals a base instance,
            // even with identical values.
            var clientHoldPeriods = (EasyDAClientHoldPeriods) obj;
            // All four periods must match. The && chain stops at the first difference.
            return
                (clientHoldPeriods.ItemDetach == ItemDetach) &&
                (clientHoldPeriods.ServerDetach == ServerDetach) &&
                (clientHoldPeriods.TopicRead == TopicRead) &&
                (clientHoldPeriods.TopicWrite == TopicWrite);
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Int32.GetHashCode returns the integer itself, so this XORs the raw values. With the
            // defaults, 30000^30000 cancels to 0, and 5000^10000 gives 13464. Equal objects always
            // hash alike, but swapped values, or equal TopicRead and TopicWrite, collide by design
            // of XOR.
            return
                (ItemDetach.GetHashCode()) ^
                (ServerDetach.GetHashCode()) ^
                (TopicRead.GetHashCode()) ^
                (TopicWrite.GetHashCode());
        }

        /// <summary>
        /// </summary>
        [field: NonSerialized]
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An explicit interface member, reachable only through _EasyDAClientHoldPeriods. It
        /// reports whatever ToString returns for this object.
        /// </summary>
        string _EasyDAClientHoldPeriods.DisplayString
        {
            get { return ToString(); }
        }

        string _EasyDAClientHoldPeriods.StandardName
        {
            // Forwards to the _Parameters implementation, so the value read or written here is the
            // same StandardName seen through the base interface.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        /// <summary>
        /// </summary>
        /// <param name="propertyName"></param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName] [CanBeNull] string propertyName = null)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot turn the invocation into a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        // ReSharper disable once InconsistentNaming
        Type _EasyDAClientHoldPeriods.GetType()
        {
            // GetType is non-virtual, so base.GetType() still returns the object's runtime type,
            // including any subclass. It is exposed here for callers using the COM interface.
            return base.GetType();
        }
    }
}
