using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    /// <summary>
    /// Represents a group of <see cref="UADataBinding"/> components declared as otherwise unrelated components.
    /// </summary>
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Serializable]
    [ToolboxItem(false)]
    [CLSCompliant(true)]
    [DesignTimeVisible(false)]
    [Designable,
    Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Obsolete("This class is only made available to assist in migrating older code.")]
    public class UABindingGroup : AbstractBindingGroup
    {
        /// <summary>
        /// Default value for the <see cref="AutoRead"/> property ("false").
        /// </summary>
        public const bool DefaultAutoRead = false;

        /// <summary>
        /// Default value for the <see cref="AutoSubscribe"/> property ("true").
        /// </summary>
        public const bool DefaultAutoSubscribe = true;

        /// <summary>
        /// Default value for the <see cref="AutoWrite"/> property ("false").
        /// </summary>
        public const bool DefaultAutoWrite = false;

        // Properties

        /// <summary>
        /// Determines whether <b>Read</b> is executed on <see cref="UADataBinding"/> components assigned to this
        /// BindingGroup when it goes online.
        /// </summary>
        [Description("Determines whether \"Read\" is executed on OPC-UA data bindings when entering the online mode.")]
        [Category("Behavior")]
        [DefaultValue(DefaultAutoRead)]
        public bool AutoRead { get; set; }

        /// <summary>
        /// Determines whether the <see cref="UADataBinding"/> components assigned to this
        /// BindingGroup are subscribed/unsubscribed when going online/offline.
        /// </summary>
        [Description("Determines whether the OPC-UA data bindings are subscribed/unsubscribed when entering/leaving the online mode.")]
        [Category("Behavior")]
        [DefaultValue(DefaultAutoSubscribe)]
        public bool AutoSubscribe { get; set; }

        /// <summary>
        /// Determines whether <b>Write</b> is executed on <see cref="UADataBinding"/> components assigned to this
        /// BindingGroup when it goes offline.
        /// </summary>
        [Description("Determines whether \"Write\" is executed on OPC-UA data bindings when leaving the online mode.")]
        [Category("Behavior")]
        [DefaultValue(DefaultAutoWrite)]
        public bool AutoWrite { get; set; }

        /// <summary>
        /// The <see cref="UABinder"/> to which this BindingGroup is associated as an icon on the Designer surface.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public new UABinder OnlineBinder
        {
            // The cast throws InvalidCastException if the base binder is not a UABinder, and
            // yields null when no binder is associated.
            get { return (UABinder) base.OnlineBinder; }
        }

        // ReadEventSource

        private EventSource bw;

        /// <summary>
        /// Event triggered by this source executes <b>Read</b> on associated <see cref="UADataBinding"/> components.
        /// </summary>
        [Description("Event triggered by this source executes \"Read\" on associated OPC-UA data bindings.")]
        [Category("Event Links")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [NotNull]
        public EventSource ReadEventSource
        {
            get { return this.bw; }
            set
            {
                // Null is rejected because MakeLinks and ShouldSerializeReadEventSource
                // dereference this value without checking.
                Contract.Requires(value != null);
                this.bw = value;
            }
        }

        // WriteEventSource

        private EventSource bx;

        /// <summary>
        /// Event triggered by this source executes <b>Write</b> on associated <see cref="UADataBinding"/> components.
        /// </summary>
        [Description("Event triggered by this source executes \"Write\" on associated OPC-UA data bindings.")]
        [Category("Event Links")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        [NotNull]
        public EventSource WriteEventSource
        {
            get { return this.bx; }
            set
            {
                // Null is rejected because MakeLinks and ShouldSerializeWriteEventSource
                // dereference this value without checking.
                Contract.Requires(value != null);
                this.bx = value;
            }
        }

        // Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UABindingGroup"/>.
        /// </summary>
        public UABindingGroup()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UABindingGroup"/> with the specified container.
        /// </summary>
        /// <param name="container">
        /// The <see cref="IContainer"/> to which this component adds itself.
        /// </param>
        public UABindingGroup([NotNull] IContainer container)
            : base(container)
        {
            // The base constructor has already run with the container when this check executes.
            Contract.Requires<ArgumentNullException>(container != null, "container");
        }

        /// <summary>
        /// Executes <b>Read</b> on the bindings assigned to this group contained within the current online binder.
        /// </summary>
        public void ExecuteRead()
        {
            // Both preconditions must hold: an associated binder, and that binder already online;
            // OnlineBinder is read again for each check and for the call.
            Contract.Requires<InvalidOperationException>(OnlineBinder != null,
                Resource1.UABindingGroup_ExecuteRead_OnlineBinder_Null);
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Read on the OPC-UA binding group.");
            // The default binding group is passed as null so the binder acts on its default set
            // rather than on this group by identity; the same rule holds in ExecuteSubscribe and
            // ExecuteWrite.
            UABindingGroup group = (this == OnlineBinder.DefaultBindingGroup) ? null : this;
            OnlineBinder.Read(group);
        }

        /// <summary>
        /// Executes <b>Subscribe</b> on the bindings assigned to this group contained within the current online binder.
        /// </summary>
        /// <param name="active">
        /// A boolean value indicating whether to enable subscribing (<c>true</c>)
        /// or disable existing subscription management (<c>false</c>).
        /// </param>
        public void ExecuteSubscribe(bool active)
        {
            Contract.Requires<InvalidOperationException>(OnlineBinder != null,
                Resource1.UABindingGroup_ExecuteSubscribe_OnlineBinder_Null);
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Subscribe on the OPC-UA binding group.");

            // Passing active false turns off subscription management for this group, which
            // MakeLinks does when going offline.
            UABindingGroup group = (this == OnlineBinder.DefaultBindingGroup) ? null : this;
            OnlineBinder.Subscribe(active, group);
        }

        /// <summary>
        /// Executes <b>Write</b> on the bindings assigned to this group contained within the current online binder.
        /// </summary>
        public void ExecuteWrite()
        {
            // Write is only valid while the binder is still online, which is why MakeLinks writes
            // before unsubscribing when going offline.
            Contract.Requires<InvalidOperationException>(OnlineBinder != null,
                Resource1.UABindingGroup_ExecuteWrite_OnlineBinder_Null);
            Contract.Requires(OnlineBinder.Online, "Internal error. Online binder is not online when executing Write on the OPC-UA binding group.");
            UABindingGroup group = (this == OnlineBinder.DefaultBindingGroup) ? null : this;
            OnlineBinder.Write(group);
        }

        /// <summary>
        /// Does the basic construction of a derived object.
        /// </summary>
        protected override void Construct()
        {
            // The base construction runs first so that these defaults overwrite whatever it sets,
            // and both event sources are non-null before any link is made.
            base.Construct();

            AutoRead = DefaultAutoRead;
            AutoSubscribe = DefaultAutoSubscribe;
            AutoWrite = DefaultAutoWrite;

            // Fresh event sources keep the NotNull contract of the properties from the start, so
            // MakeLinks can pass them to LinkEventSource without a null check.
            ResetReadEventSource();
            ResetWriteEventSource();
        }

        /// <summary>
        /// Either creates or deletes the event links between the associated components and theOnline binding.
        /// </summary>
        /// <param name="make">
        /// True when creating the event links, false when deleting them.
        /// </param>
        protected override void MakeLinks(bool make)
        {
            // Every step below goes through OnlineBinder, so a group with no binder cannot make or
            // break links.
            Contract.Requires<InvalidOperationException>(OnlineBinder != null);

            // First, call the base class one.
            base.MakeLinks(make);

            // Execute write/read data
            if (make)
            {
                // Going online, perform .Read on the component, if so configured.
                if (AutoRead)
                {
                    // Going online, Read runs before Subscribe, so values are read once before
                    // change notifications begin.
                    ExecuteRead();
                }
            }
            else
            {
                // Going offline, perform .Write on the component, if so configured.
                if (AutoWrite)
                {
                    // Going offline, Write runs before the unsubscribe and the unlinking of event
                    // sources, while the binder is still online.
                    ExecuteWrite();
                }
            }

            // With make false this unsubscribes; the same flag governs both directions, so
            // disabling AutoSubscribe leaves existing subscriptions untouched when going offline.
            if (AutoSubscribe)
            {
                ExecuteSubscribe(make);
            }

            // Establish or destroy connection to the read source event
            // Note: Not dependent on the AutoSubscribe setting.
            OnlineBinder.LinkEventSource(make, ReadEventSource, ReadEventHandler);

            // Establish or destroy connection to the write source event
            // Note: Not dependent on the AutoSubscribe setting.
            OnlineBinder.LinkEventSource(make, WriteEventSource, WriteEventHandler);
        }

        /// <summary>
        /// Resets the property value to its default.
        /// </summary>
        protected void ResetReadEventSource()
        {
            // A new EventSource is the default; it is not persisted while IsNull holds.
            ReadEventSource = new EventSource();
        }

        /// <summary>
        /// Resets the property value to its default.
        /// </summary>
        protected void ResetWriteEventSource()
        {
            WriteEventSource = new EventSource();
        }

        /// <summary>
        /// Determines whether the value should be persisted.
        /// </summary>
        /// <returns>
        /// Determines whether the value should be persisted.
        /// </returns>
        protected bool ShouldSerializeReadEventSource()
        {
            // The designer persists the source only when it differs from the empty default.
            return !ReadEventSource.IsNull;
        }

        /// <summary>
        /// Determines whether the value should be persisted.
        /// </summary>
        /// <returns>
        /// Determines whether the value should be persisted.
        /// </returns>
        protected bool ShouldSerializeWriteEventSource()
        {
            // The designer persists the source only when it differs from the empty default.
            return !WriteEventSource.IsNull;
        }

        /// <summary>
        /// Handlers are only attached through LinkEventSource while the group is linked, so the
        /// online precondition of ExecuteRead normally holds here.
        /// </summary>
        private void ReadEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            ExecuteRead();
        }

        /// <summary>
        /// A Write triggered after the binder goes offline fails the online precondition of
        /// ExecuteWrite.
        /// </summary>
        private void WriteEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            ExecuteWrite();
        }
    }
}
