/*
 * Bundles four nested parameter groups (engine, machine, client and topic) into one settings
 * object and passes their change notifications on to its own subscribers. Each group setter moves
 * this object's handler from the old group to the new one and then raises its own change event.
 * Later edits inside a group come out again with the group name as a prefix. Equality, hashing,
 * Reset and the ShouldSerialize methods all work over the same four groups, each measured against
 * that group type's Default. Subscribing to the event uses a lock-free compare-exchange loop.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Engine;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    // Binary serializable and exposed to COM only through the _EasyDASharedParameters interface,
    // as no class interface is generated. The expandable converter lets a property grid open the
    // four groups in place.
    [Serializable]
    [ComVisible(true)]
    [Guid("2DDD07B1-E93E-4ECF-A88C-3E44AD7300B9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof (_EasyDASharedParameters))]
    [CLSCompliant(true)]
    [Description("Parameters that are always shared by all instances of the component.")]
    [MembersFrom(typeof (BaseLib._Parameters))]
    [Instances(typeof (EasyDASharedParameters))]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDASharedParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class EasyDASharedParameters : Parameters, _EasyDASharedParameters, INotifyPropertyChanged
    {
        // Explicit interface members serve COM callers only. DisplayString returns ToString, so it
        // reads "(Default)" when every group equals its default.
        String _EasyDASharedParameters.DisplayString
        {
            get { return ToString(); }
        }

        String _EasyDASharedParameters.StandardName
        {
            // The cast to _Parameters reaches the base class's implementation, so reads and writes
            // share one stored value with the base.
            get { return ((_Parameters) this).StandardName; }

            set { ((_Parameters) this).StandardName = value; }
        }

        // base.GetType returns the runtime type, so a derived instance reports its own type here.
        Type _EasyDASharedParameters.GetType()
        {
            return base.GetType();
        }

        // Marked NonSerialized so subscribers are not written out with the parameters. After
        // binary deserialization the field is null until someone subscribes again.
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        // Starts each group from its type's Default and goes through the checked constructor.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDASharedParameters()
            : this(EasyDAEngineParameters.Default, EasyMachineParameters.Default, EasyDAClientParameters.Default, EasyDATopicParameters.Default)
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDASharedParameters([NotNull] EasyDAEngineParameters engine, [NotNull] EasyMachineParameters machine, [NotNull] EasyDAClientParameters client, [NotNull] EasyDATopicParameters topic)
        {
            // All four groups must be non-null. The setters check again, so the same rule holds
            // after construction.
            Contract.Requires<ArgumentNullException>(engine != null, "engine");
            Contract.Requires<ArgumentNullException>(machine != null, "machine");
            Contract.Requires<ArgumentNullException>(client != null, "client");
            Contract.Requires<ArgumentNullException>(topic != null, "topic");

            // Assigns through the setters, not the fields, so the relay handlers get attached to
            // each group. OnPropertyChanged is virtual, so a derived override runs here before the
            // derived constructor body has run.
            Engine = engine;
            Machine = machine;
            Client = client;
            Topic = topic;
        }

        [NotNull]
        public static EasyDASharedParameters Default
        {
            // Builds a new instance on every read, so changing the returned object never changes
            // later defaults.
            get { return new EasyDASharedParameters(); }
        }

        public static bool operator ==([CanBeNull] EasyDASharedParameters left, [CanBeNull] EasyDASharedParameters right)
        {
            // Static Object.Equals gives true for two nulls and false for one null. Otherwise it
            // calls the instance Equals below.
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] EasyDASharedParameters left, [CanBeNull] EasyDASharedParameters right)
        {
            return !Equals(left, right);
        }

        [Description("Contains parameters that influence the behavior of the component on the engine (global) level.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [ValidValues(typeof (EasyDAEngineParameters))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAEngineParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]

        public EasyDAEngineParameters Engine
        {
            get { return _engine; }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // Ignores a value that is == to the current one: no event, and the existing
                // subscription stays. Whether that means the same reference or equal content
                // depends on EasyDAEngineParameters' == operator.
                if (value == _engine)
                    return;

                // The field is null on the first assignment from the constructor, so there is
                // nothing to detach then.
                if (HasEngine())
                    _engine.PropertyChanged -= EngineOnPropertyChanged;

                _engine = value;

                // Attaches before raising. In a setter, CallerMemberName turns this call's name
                // into "Engine".
                _engine.PropertyChanged += EngineOnPropertyChanged;
                OnPropertyChanged();
            }
        }

        [Description("Contains parameters related to operations that target a specific computer but not a specific OPC server, such as browsing for OPC servers using various methods.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [ValidValues(typeof (EasyMachineParameters))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.Engine.EasyMachineParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]

        public EasyMachineParameters Machine
        {
            get { return _machine; }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                if (value == _machine)
                    return;

                // Same detach, swap, attach and notify order as Engine. Skipping the detach would
                // leave the old group still relaying changes under "Machine.".
                if (HasMachine())
                    _machine.PropertyChanged -= MachineOnPropertyChanged;

                _machine = value;

                _machine.PropertyChanged += MachineOnPropertyChanged;
                OnPropertyChanged();
            }
        }

        [Description("Contains parameters that influence operations that target a specific OPC server as a whole.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [ValidValues(typeof (EasyDAClientParameters))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAClientParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]

        public EasyDAClientParameters Client
        {
            get { return _client; }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                if (value == _client)
                    return;

                // Detaching only when a client is present covers the constructor's first
                // assignment.
                if (HasClient())
                    _client.PropertyChanged -= ClientOnPropertyChanged;

                _client = value;

                _client.PropertyChanged += ClientOnPropertyChanged;
                OnPropertyChanged();
            }
        }

        [Description("Contains parameters that influence operations that target a specific OPC item.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [ValidValues(typeof (EasyDATopicParameters))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDATopicParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]

        public EasyDATopicParameters Topic
        {
            get { return _topic; }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                if (value == _topic)
                    return;

                // Topic follows the same pattern. The raised name is "Topic".
                if (HasTopic())
                    _topic.PropertyChanged -= TopicOnPropertyChanged;

                _topic = value;

                _topic.PropertyChanged += TopicOnPropertyChanged;
                OnPropertyChanged();
            }
        }

        //
        // PUBLIC METHODS
        //

        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Requires the exact runtime type, so a derived instance never equals a base instance
            // even with equal groups.
            if (obj.GetType() != GetType())
                return false;

            return MembersEqual((EasyDASharedParameters) obj);
        }

        public override int GetHashCode()
        {
            // Folds the groups in order as h = h*397 ^ group hash. With group hashes 1, 2, 3, 4
            // this gives 397, 157611, 62571570, 24840913286, which wraps in the default unchecked
            // context. The hash follows the groups' current state, so changing a group while this
            // object is a hash key moves it.
            int hashCode = 0;
            hashCode = (hashCode * 397) ^ Client.GetHashCode();
            hashCode = (hashCode * 397) ^ Engine.GetHashCode();
            hashCode = (hashCode * 397) ^ Machine.GetHashCode();
            hashCode = (hashCode * 397) ^ Topic.GetHashCode();
            return hashCode;
        }

        public void Reset()
        {
            // Each reset goes through its setter, so a change event fires only for groups that
            // were not already == their default.
            ResetClient();
            ResetEngine();
            ResetMachine();
            ResetTopic();
        }

        //
        // PROTECTED METHODS
        //

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] EasyDASharedParameters other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // The static Equals compares each pair of groups with that group's own Equals. It
            // stops at the first difference, in the same order the hash uses.
            return Equals(Client, other.Client)
                && Equals(Engine, other.Engine)
                && Equals(Machine, other.Machine)
                && Equals(Topic, other.Topic);
        }

        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CallerMemberName] [CanBeNull] string propertyName = null)
        {
            // Copying to a local means a handler removed on another thread between the check and
            // the call cannot cause a null reference.
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void ResetClient()
        {
            // Reset and ShouldSerialize pairs follow the naming that ComponentModel designers look
            // up by property name. Reset restores a group, and ShouldSerialize decides whether the
            // group is written out.
            Client = EasyDAClientParameters.Default;
        }

        protected bool ShouldSerializeClient()
        {
            // True when the client group is != a fresh default. What != checks comes from
            // EasyDAClientParameters' operator.
            return Client != EasyDAClientParameters.Default;
        }

        protected void ResetEngine()
        {
            Engine = EasyDAEngineParameters.Default;
        }

        protected bool ShouldSerializeEngine()
        {
            // Designers skip writing the engine group while this returns false.
            return Engine != EasyDAEngineParameters.Default;
        }

        protected void ResetMachine()
        {
            Machine = EasyMachineParameters.Default;
        }

        protected bool ShouldSerializeMachine()
        {
            // Compares against a freshly read EasyMachineParameters.Default each time.
            return Machine != EasyMachineParameters.Default;
        }

        protected void ResetTopic()
        {
            Topic = EasyDATopicParameters.Default;
        }

        protected bool ShouldSerializeTopic()
        {
            // Pairs with ResetTopic, which assigns the same default this compares against.
            return Topic != EasyDATopicParameters.Default;
        }

        //
        // PRIVATE METHODS
        //

        private void ClientOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Passes an inner change on with a path. An inner name "X" becomes "Client.X", and a
            // null inner name becomes "Client." because concatenating null adds nothing.
            OnPropertyChanged("Client." + propertyChangedEventArgs.PropertyName);
        }

        private void EngineOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The sender is dropped. Subscribers always see this object as the sender, with the
            // group named in the path.
            OnPropertyChanged("Engine." + propertyChangedEventArgs.PropertyName);
        }

        [ContractVerification(false)]
        private bool HasTopic()
        {
            // Excluded from static contract checking because the field is declared NotNull but is
            // still null during the first assignment.
            return _topic != null;
        }

        [ContractVerification(false)]
        private bool HasMachine()
        {
            return _machine != null;
        }

        private void MachineOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Machine changes arrive as "Machine." plus the inner name.
            OnPropertyChanged("Machine." + propertyChangedEventArgs.PropertyName);
        }

        private void TopicOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Topic changes arrive as "Topic." plus the inner name.
            OnPropertyChanged("Topic." + propertyChangedEventArgs.PropertyName);
        }

        [ContractVerification(false)]
        private bool HasEngine()
        {
            return _engine != null;
        }

        [ContractVerification(false)]
        private bool HasClient()
        {
            return _client != null;
        }

        // Non-null once the constructor has finished. Hidden from the debugger so that the
        // properties are what a debugger shows.
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EasyDATopicParameters _topic;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EasyMachineParameters _machine;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EasyDAEngineParameters _engine;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EasyDAClientParameters _client;

        [NotNull]
        public override string ToString()
        {
            // Builds a new Default and compares group by group through ==, so a separately built
            // but equal instance also prints "(Default)".
            if (this == Default)
                return "(Default)";

            return base.ToString();
        }

        //
        // INotifyPropertyChanged interface implementation.
        //

        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscribe: read the list, combine, then publish only if the field
                // still holds what was read. If another thread changed it in the meantime, retry
                // with the newer list so neither change is lost.
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler) Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref _propertyChanged, combined, previous);
                } while ((Object) current != (Object) previous);
            }

            remove
            {
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    // Delegate.Remove returns the list unchanged when value is not in it. The
                    // exchange then rewrites the same list and the loop ends.
                    PropertyChangedEventHandler removed = (PropertyChangedEventHandler) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref _propertyChanged, removed, previous);
                } while ((Object) current != (Object) previous);
            }
        }
    }
}
