/*
 * Keeps one composed bag of bindings for the other components in a container and shows each
 * component its own share through the Binding and BindingBag extender properties. A composite of
 * registered binding providers makes and breaks those bindings. Any change to the bag is diffed in
 * ChangeBindings, so only added bindings are made and only removed ones are broken. Failures are
 * collected between LockBindingExceptions and UnlockBindingExceptions and reported in one
 * BindingErrors event. The Online state comes from OnlineDesign or OnlineRuntime, depending on
 * DesignMode, and from two linked event sources, and it is pushed to every provider. Between
 * BeginInit and EndInit the setters only store bindings, and EndInit does the deferred work in one
 * pass.
 */
namespace BriviNex.BaseLib.LiveBinding
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Collections.Generic;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.ComponentModel.Linking;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Utilities;

    #endregion

    /// <summary>
    /// Extends components by giving them live binding capabilities.
    /// </summary>
    [Serializable, CLSCompliant(true), ComVisible(false), DesignerCategory("Component"),
     Designer("BriviNex.BaseLib.Design.BindingExtenderDesigner, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"), ToolboxBitmap(typeof(BindingExtender)),
     ToolboxItem("BriviNex.BaseLib.Toolbox.BindingExtenderToolboxItem, BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
     ProvideProperty("Binding", typeof(System.ComponentModel.IComponent)),
     ProvideProperty("BindingBag", typeof(System.ComponentModel.IComponent)),
     Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"), BriviNex.BaseLib.Annotations.Designable, SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable"), Description("Extends components by giving them live binding capabilities."), SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public class BindingExtender : System.ComponentModel.Component, IExtenderProvider, ISupportInitialize
    {
        #region Public constants

        /// <summary>
        /// Defaults for OnlineDesign and OnlineRuntime; they match the DefaultValue(false)
        /// attributes declared on those properties.
        /// </summary>
        public const bool DefaultOnlineDesign = false;
        public const bool DefaultOnlineRuntime = false;

        #endregion

        #region Events

        /// <summary>
        /// Raised when there is one more binding errors.
        /// </summary>
        [field: NonSerialized]
        [Description("Raised when there is one more binding errors.")]
        public event EventHandler<BindingErrorsEventArgs> BindingErrors;

        /// <summary>
        /// Raised when a binding provider is registered or unregistered.
        /// </summary>
        [field: NonSerialized]
        [Browsable(false), Description("Raised when a binding provider is registered or unregistered.")]
        public event EventHandler BindingProvidersChanged;

        /// <summary>
        /// Raised when an event linking failure occurs.
        /// </summary>
        [field: NonSerialized]
        [Description("Raised when an event linking failure occurs.")]
        public event EventHandler<EventLinkingErrorEventArgs> EventLinkingError;

        /// <summary>
        /// Raised when the Online property changes a value.
        /// </summary>
        [field: NonSerialized]
        [Description("Raised when the Online property changes a value.")]
        public event EventHandler OnlineChanged;

        #endregion

        #region Methods

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId="0#")]
        public bool CanExtend([NotNull] object extendee)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.PublicNoContract.RequiresNotNull(extendee, "extendee");

            // The designer offers Binding and BindingBag on every component except the binding
            // machinery itself: bindings, binding groups, other binding extenders and binding
            // providers.
            return !(extendee is AbstractBinding) && !(extendee is AbstractBindingGroup) && !(extendee is BindingExtender) && !(extendee is IBindingProvider);
        }

        public void BeginInit()
        {
            // A repeated BeginInit is ignored rather than counted, so the first EndInit always
            // ends initialization however many BeginInit calls came before it.
            if (_initializing)
                return;

            _initializing = true;
        }

        public void EndInit()
        {
            if (!_initializing)
                return;

            _initializing = false;
            // Diffing against an empty old set makes every binding stored during initialization
            // whose type some registered provider supports; bindings of unsupported types wait
            // until RegisterBindingProvider.
            ChangeBindings(new IAbstractBinding[] { }, _composedBindingBag.Bindings);
            // Hooks the online and offline event sources; MakeLinks does nothing in design mode.
            MakeLinks(true);
            // The Online setter returns early when the value is unchanged. If Online was already
            // set to true during initialization, OnOnlineChanged skipped the providers then, so
            // they are pushed online directly here. Example: at runtime OnlineRuntime = true
            // inside init sets Online true without touching providers; here Online and
            // OnlineRuntime are both true, so SetProvidersOnline(true) runs.
            if (Online && (DesignMode ? OnlineDesign : OnlineRuntime))
                SetProvidersOnline(true);
            else
                Online = (DesignMode ? OnlineDesign : OnlineRuntime);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the binding extender and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Going offline first pushes false to the providers while they are still registered.
            // Unlinking comes after, so the event sources can no longer switch a disposed extender
            // back online.
            Online = false;
            MakeLinks(false);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes (or breaks) the links.
        /// </summary>
        protected virtual void MakeLinks(bool make)
        {
            // In design mode the event sources are never linked and _runtimeLinked is left as it
            // is, so links are made only at runtime.
            if (DesignMode)
                return;

            // Linking always goes ahead, but unlinking happens only if an earlier call linked, so
            // Dispose before EndInit does not try to unlink handlers that were never added.
            if (make || _runtimeLinked)
            {
                LinkEventSource(make, OnlineEventSource, OnlineEventHandler);
                LinkEventSource(make, OfflineEventSource, OfflineEventHandler);
            }
            _runtimeLinked = make;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="eventHandler")]
        protected void LinkEventSource(bool link, [NotNull] EventSource eventSource, [NotNull] EventHandler eventHandler)
        {
            Contract.Requires<ArgumentNullException>(eventSource != null);
            Contract.Requires<ArgumentNullException>(eventHandler != null);
            Contract.Requires<ArgumentException>(eventHandler.Method != null, "Event handler method must not be null when binding extender links an event source.");
            
            // A linking failure is reported through EventLinkingError instead of being thrown, so
            // a failure on the online source does not stop the offline source from being linked.
            try
            {
                eventSource.Link(link, eventHandler);
            }
            catch (MemberLinkingException exception)
            {
                RaiseEventLinkingError(new EventLinkingErrorEventArgs(exception));
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="bindingProvider?")]
        public void RegisterBindingProvider([NotNull] IBindingProvider bindingProvider)
        {
            Contract.Requires<ArgumentNullException>(bindingProvider != null);
            Contract.Requires<ArgumentException>(!bindingProvider.Online, "Binding provider must not be online when registering with the binding extender.");

            _compositeBindingProvider.Add(bindingProvider);
            RaiseBindingProvidersChanged(new EventArgs());
            // During initialization no binding is made here; EndInit makes all supported bindings
            // at once.
            if (!_initializing)
            {
                // Any BindingException from the bindings below is collected, and the finally block
                // raises them in one BindingErrors event.
                LockBindingExceptions();
                try
                {
                    // The filter compares exact runtime types with Contains, so a binding whose
                    // type is not listed by the provider is skipped. Example: the provider lists
                    // one type, and the bag holds two bindings of that type plus one of another,
                    // so two bindings are made. MakeBinding skips any that are already bound.
                    Type[] bindingTypes = bindingProvider.GetBindingTypes().ToArray();
                    foreach (IAbstractBinding binding in _composedBindingBag.Bindings
                        .Where(binding => bindingTypes.Contains(binding.GetType())))
                    {
                        MakeBinding(binding);
                    }
                }
                finally
                {
                    UnlockBindingExceptions();
                }
            }
            bindingProvider.Online = Online;
        }

        /// <summary>
        /// Resets the binding for the specified <paramref name="component"/>.
        /// </summary>
        /// <param name="component">
        /// The component to reset the binding for.
        /// </param>
        /// <remarks>
        /// If <see cref="SetBinding"/> is used overload with <see langword="null"/> value for
        /// the <paramref name="value"/> parameter, it results in the same action, with the only
        /// difference that this method provides a more meaningful code semantics.
        /// Related methods are <see cref="ShouldSerializeBinding"/> and
        /// <see cref="GetBinding"/>.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="component")]
        public void ResetBinding([NotNull] System.ComponentModel.IComponent component)
        {
            Contract.Requires<ArgumentNullException>(component != null);

            // A null binding makes SetBinding build an empty bag, which removes every binding that
            // targets the component.
            SetBinding(component, null);
        }

        /// <summary>
        /// Resets the binding bag for the specified <paramref name="component"/>.
        /// </summary>
        /// <param name="component">
        /// The component to reset the binding bag for.
        /// </param>
        /// <remarks>
        /// If <see cref="SetBindingBag"/> is used overload with an empty binding bag for the
        /// <paramref name="value"/> parameter, it results in the same action, with the only
        /// difference that this method provides a more meaningful code semantics.
        /// Related methods are <see cref="ShouldSerializeBindingBag"/> and
        /// <see cref="GetBindingBag"/>.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="component")]
        public void ResetBindingBag([NotNull] System.ComponentModel.IComponent component)
        {
            Contract.Requires<ArgumentNullException>(component != null);

            // An empty bag passed to SetBindingBag discards every binding whose value target is
            // this component.
            SetBindingBag(component, new BindingBag());
        }

        /// <summary>
        /// Resets the <see cref="OfflineEventSource"/> property to its default value.
        /// </summary>
        protected void ResetOfflineEventSource()
        {
            // A new EventSource is stored; ShouldSerializeOfflineEventSource only persists a
            // source whose IsNull is false.
            OfflineEventSource = new EventSource();
        }

        /// <summary>
        /// Resets the <see cref="OnlineEventSource"/> property to its default value.
        /// </summary>
        protected void ResetOnlineEventSource()
        {
            OnlineEventSource = new EventSource();
        }

        /// <summary>
        /// Resets the <see cref="ComposedBindingBag"/> property to its default value.
        /// </summary>
        protected void ResetComposedBindingBag()
        {
            // Goes through the ComposedBindingBag setter, so the bindings in the old bag are
            // broken by ChangeBindings.
            ComposedBindingBag = new BindingBag();
        }

        [Browsable(false), Category("Live Binding")]
        [Editor("BriviNex.BaseLib.Design.AbstractBindingEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public void SetBinding([NotNull] System.ComponentModel.IComponent component, [CanBeNull] IAbstractBinding value)
        {
            Contract.Requires<ArgumentNullException>(component != null);

            // The single binding is wrapped in a one-element bag, so one code path handles both
            // the Binding and the BindingBag properties.
            BindingBag bag = (value != null) ? new BindingBag(new[] { value }) : new BindingBag();
            SetBindingBag(component, bag);
        }

        [Browsable(false), Category("Live Binding")]
        [Editor("BriviNex.BaseLib.Design.AbstractBindingEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The single binding defined for the component.")]
        [CanBeNull]
        public IAbstractBinding GetBinding([NotNull] System.ComponentModel.IComponent component)
        {
            Contract.Requires<ArgumentNullException>(component != null);

            // Reads through GetBindingBag, so the same target filtering and sanitizing apply;
            // ShouldSerializeBinding relies on a null result here to skip serialization.
            return GetBindingBag(component).Bindings.SoloElementOrDefault();
        }

        [Category("Live Binding")]
        [Description("The bindings defined for the component.")]
        [NotNull]
        public BindingBag GetBindingBag([NotNull] System.ComponentModel.IComponent component)
        {
            Contract.Requires<ArgumentNullException>(component != null);

            List<IAbstractBinding> bindings = new List<IAbstractBinding>();
            // Reading ComposedBindingBag sanitizes it first, so bindings whose targets have left
            // the container are broken and dropped before the filter runs.
            foreach (IAbstractBinding binding in ComposedBindingBag.Bindings)
            {
                // Matching is by reference identity of the binding's target component, not by
                // equality.
                if (Object.ReferenceEquals(binding.ValueTarget.TargetComponent, component))
                    bindings.Add(binding);
            }
            // The returned bag carries the composite provider, so it passes the provider check in
            // SetBindingBag when it is assigned back. It is a new bag, so changes to it do not
            // reach the composed bag until it is set.
            return new BindingBag(ComposedBindingBag.BindingProvider, bindings.ToArray());
        }

        /// <summary>
        /// Sets the binding bag for the specified <paramref name="component"/>.
        /// </summary>
        /// <param name="component">
        /// The component to set the binding bag for.
        /// </param>
        /// <param name="value">
        /// The binding bag to set. The value can contain several bindings. However, they must all
        /// share a common binding provider and must also be bindings that the common binding provider
        /// supports.
        /// </param>
        [Category("Live Binding")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="value")]
        public void SetBindingBag([NotNull] System.ComponentModel.IComponent component, [NotNull] BindingBag value)
        {
            Contract.Requires<ArgumentNullException>(component != null);
            Contract.Requires<ArgumentNullException>(value != null);

            // A bag may carry no provider or this extender's composite provider; any other
            // provider is rejected before anything changes.
            if ((value.BindingProvider != null) && !ReferenceEquals(value.BindingProvider, _compositeBindingProvider))
            {
                throw new ArgumentException("Invalid binding provider of the binding bag.");
            }

            List<IAbstractBinding> retained = new List<IAbstractBinding>();
            List<IAbstractBinding> discarded = new List<IAbstractBinding>();

            // Existing bindings are split: those targeting the component are replaced by the new
            // value, and all others are retained untouched.
            foreach (IAbstractBinding binding in ComposedBindingBag.Bindings)
            {
                if (Object.ReferenceEquals(binding.ValueTarget.TargetComponent, component))
                {
                    discarded.Add(binding);
                }
                else
                {
                    retained.Add(binding);
                }
            }

            List<IAbstractBinding> added = new List<IAbstractBinding>();
            foreach (IAbstractBinding binding in value.Bindings)
            {
                // During initialization, or when the binding already belongs to this component
                // (same reference), it is kept as is. Any other binding is cloned, retargeted to
                // the component and added to the Container. Example: A has b1 and b2, and the
                // value holds b1 plus a new n. b1 is kept, n becomes a clone n' targeting A, and
                // b2 is dropped.
                if (_initializing || discarded.Contains(binding, ReferenceEqualityComparer<IAbstractBinding>.Instance))
                {
                    added.Add(binding);
                }
                else
                {
                    AbstractBinding clone = (AbstractBinding) ObjectUtilities.WeakClone(binding);
                    clone.ValueTarget.TargetComponent = component;
                    added.Add(clone);
                    if (Container != null)
                        Container.Add(clone);
                }
            }
            // Retained bindings come first, so the other components keep their order and this
            // component's bindings move to the end. In the example the result is [others..., b1,
            // n'].
            IAbstractBinding[] newComposedBindings = retained.Concat(added).ToArray();
            if (!_initializing)
            {
                // The diff uses the bindings' default equality. In the example b2 is broken, n' is
                // made and b1 is left bound. During initialization only the new list is stored,
                // and EndInit makes the bindings.
                ChangeBindings(_composedBindingBag.Bindings, newComposedBindings);
            }
            // The Bindings array of the existing bag is replaced instead of the bag object, so the
            // bag keeps its composite provider.
            _composedBindingBag.Bindings = newComposedBindings;
        }

        protected bool ShouldSerializeBinding([NotNull] System.ComponentModel.IComponent component)
        {
            // The designer calls ShouldSerializeBinding to decide whether to persist the extender
            // property; only a component with a binding is written.
            Contract.Requires<ArgumentNullException>(component != null);

            return GetBinding(component) != null;
        }

        protected bool ShouldSerializeBindingBag([NotNull] System.ComponentModel.IComponent component)
        {
            Contract.Requires<ArgumentNullException>(component != null);

            return !GetBindingBag(component).IsEmpty;
        }

        protected bool ShouldSerializeBindingProviders()
        {
            // Providers are written only when at least one is registered.
            return BindingProviders.Any();
        }

        protected bool ShouldSerializeBindingTypes()
        {
            return BindingTypes.Any();
        }

        protected bool ShouldSerializeComposedBindingBag()
        {
            // An empty composed bag is not serialized.
            return !ComposedBindingBag.IsEmpty;
        }

        /// <summary>
        /// Unregisters a binding provider from the collection of binding providers managed by this
        /// binding extender.
        /// </summary>
        /// <param name="bindingProvider">
        /// The binding provider to unregister.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="bindingProvider?")]
        public void UnregisterBindingProvider([NotNull] IBindingProvider bindingProvider)
        {
            Contract.Requires<ArgumentNullException>(bindingProvider != null);
            Contract.Requires<ArgumentException>(!bindingProvider.Online, "Binding provider must not be online when unregistering with the binding extender.");
            // The provider is set offline before any of its bindings are broken.
            bindingProvider.Online = false;
            if (!_initializing)
            {
                // Bindings are broken while the provider is still in the composite, because
                // BreakBinding asks the composite whether a binding is bound and unbinds it
                // through the composite.
                LockBindingExceptions();
                try
                {
                    // The same exact-type filter as in RegisterBindingProvider picks the bindings
                    // that belong to this provider's types.
                    Type[] bindingTypes = bindingProvider.GetBindingTypes().ToArray();
                    foreach (IAbstractBinding binding in _composedBindingBag.Bindings
                        .Where(binding => bindingTypes.Contains(binding.GetType())))
                    {
                        BreakBinding(binding);
                    }
                }
                finally
                {
                    UnlockBindingExceptions();
                }
            }
            // The provider is removed and the event raised only after its bindings are broken.
            _compositeBindingProvider.Remove(bindingProvider);
            RaiseBindingProvidersChanged(new EventArgs());
        }

        #endregion

        #region Constructors and destructors

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BindingExtender()
        {
            // The field initializers have already built the exception list, the bag and the
            // composite provider; Construct finishes the setup without a container.
            Construct();
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="container")]
        public BindingExtender([NotNull] System.ComponentModel.IContainer container)
        {
            Contract.Requires<ArgumentNullException>(container != null);

            // These assignments replace the instances from the field initializers before Construct
            // attaches the composite provider to the bag.
            _bindingExceptions = new List<BindingException>();
            _composedBindingBag = new BindingBag();
            _compositeBindingProvider = new CompositeBindingProvider();
            Construct();
            // Adding itself to the container sites the extender. Container then becomes non-null,
            // which turns on the sanitizing of bindings and the adding of cloned bindings to the
            // container.
            container.Add(this);
        }

        #endregion

        #region Private methods
                
        /// <summary>
        /// Creates the private container that Dispose disposes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        [Category("Event Links")]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull, Description("Event triggered by this source puts the binding extender into the offline mode."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EventSource OfflineEventSource
        {
            get { return _offlineEventSource; }
            set
            {
                // A null value is rejected, so the event source is never null once Construct has
                // run.
                Contract.Requires(value != null);
                _offlineEventSource = value;
            }
        }

        [Description("Indicates whether the design is made in online mode.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool OnlineDesign
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            get { return _onlineDesign; }
            [EditorBrowsable(EditorBrowsableState.Never)]
            set
            {
                // The value is always stored, but it changes Online only in design mode; at
                // runtime it is read only by EndInit when DesignMode is true.
                _onlineDesign = value;
                // Example: in the designer, OnlineDesign = true sets Online true, and
                // OnOnlineChanged pushes true to all providers unless initialization is running.
                if (DesignMode)
                    Online = _onlineDesign;
            }
        }

        [Category("Event Links")]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull, Description("Event triggered by this source puts the binding extender into the online mode."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EventSource OnlineEventSource
        {
            get { return _onlineEventSource; }
            set
            {
                // Same non-null rule as OfflineEventSource.
                Contract.Requires(value != null);
                _onlineEventSource = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)]
        [Description("Determines whether the binding extender is online when in runtime mode.")]
        public bool OnlineRuntime
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            get { return _onlineRuntime; }
            [EditorBrowsable(EditorBrowsableState.Never)]
            set
            {
                // Applied to Online only outside design mode, the mirror of OnlineDesign.
                _onlineRuntime = value;
                if (!DesignMode)
                    Online = _onlineRuntime;
            }
        }

        /// <summary>
        /// Attached to OfflineEventSource by MakeLinks; whenever that source fires, the extender
        /// goes offline and the change reaches every provider.
        /// </summary>
        private void OfflineEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            Online = false;
        }

        /// <summary>
        /// Attached to OnlineEventSource by MakeLinks; whenever that source fires, the extender
        /// goes online.
        /// </summary>
        private void OnlineEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            Online = true;
        }

        private void Construct() {
            // Creates the private container, gives both event-source properties new sources and
            // attaches the composite to the bag.
            InitializeComponent();
            ResetOfflineEventSource();
            ResetOnlineEventSource();
            // Attaching the composite makes bags returned by GetBindingBag carry it, which
            // SetBindingBag accepts.
            _composedBindingBag.BindingProvider = _compositeBindingProvider;
        }

        protected bool ShouldSerializeOfflineEventSource()
        {
            // Only an event source whose IsNull is false is persisted.
            return !OfflineEventSource.IsNull;
        }

        protected bool ShouldSerializeOnlineEventSource()
        {
            return !OnlineEventSource.IsNull;
        }

        /// <summary>
        /// Raises the <see cref="BindingErrors"/> event.
        /// </summary>
        /// <param name="e">
        /// The <see cref="EventArgs"/> containing event data.
        /// </param>
        private void RaiseBindingErrors([NotNull] BindingErrorsEventArgs e)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe made
            // between the check and the call cannot leave a null delegate to invoke.
            EventHandler<BindingErrorsEventArgs> handler = this.BindingErrors;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Raises the <see cref="BindingProvidersChanged"/> event.
        /// </summary>
        /// <param name="e">
        /// The <see cref="EventArgs"/> containing event data.
        /// </param>
        private void RaiseBindingProvidersChanged([NotNull] EventArgs e)
        {
            EventHandler handler = this.BindingProvidersChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Raises the <see cref="EventLinkingError"/> event.
        /// </summary>
        /// <param name="eventLinkingErrorEventArgs">
        /// The <see cref="EventLinkingErrorEventArgs"/> containing event data.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="eventLinkingErrorEventArgs?")]
        private void RaiseEventLinkingError([NotNull] EventLinkingErrorEventArgs eventLinkingErrorEventArgs)
        {
            EventHandler<EventLinkingErrorEventArgs> handler = this.EventLinkingError;
            if (handler != null)
                handler(this, eventLinkingErrorEventArgs);
        }

        /// <summary>
        /// Raises the <see cref="OnlineChanged"/> event.
        /// </summary>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> containing event data.
        /// </param>
        private void RaiseOnlineChanged([NotNull] EventArgs e)
        {
            EventHandler handler = this.OnlineChanged;
            if (handler != null)
                handler(this, e);
        }

        private void OnOnlineChanged()
        {
            // During initialization only the event is raised; EndInit later pushes the final state
            // to the providers.
            if (!_initializing)
            {
                SetProvidersOnline(Online);
            }
            // OnlineChanged fires after the providers have been switched, so handlers see the
            // providers in the new state.
            RaiseOnlineChanged(new EventArgs());
        }

        private void SanitizeBindingBag([NotNull] BindingBag bindingBag)
        {
            // Sanitizing needs a container to check against and is skipped during initialization,
            // when target components may not yet be added.
            if (Container == null)
                return;

            if (_initializing)
                return;

            bool changed = false;
            List<IAbstractBinding> retained = new List<IAbstractBinding>();
            foreach (IAbstractBinding binding in bindingBag.Bindings)
            {
                System.ComponentModel.IComponent component = binding.ValueTarget.TargetComponent;
                // A binding whose target component is no longer among the container's components
                // is broken and dropped. Example: with [b targeting A, c targeting B] and B
                // removed, c is unbound and the bag becomes [b].
                if (Container.Components.Cast<System.ComponentModel.IComponent>().Contains(component))
                {
                    retained.Add(binding);
                }
                else
                {
                    BreakBinding(binding);
                    changed = true;
                }
            }
            // The Bindings array is replaced only when something was dropped, so an unchanged bag
            // keeps its array.
            if (changed)
            {
                bindingBag.Bindings = retained.ToArray();
            }
        }

        private void BreakBinding([NotNull] IAbstractBinding binding)
        {
            // An unbound binding needs no work; unbinding failures are collected instead of
            // thrown.
            if (!_compositeBindingProvider.IsBound(binding))
                return;

            try
            {
                _compositeBindingProvider.Unbind(binding);
            }
            catch (BindingException exception)
            {
                OnBindingError(exception);
            }
        }
        
        private void ChangeBindings([NotNull] IAbstractBinding[] oldBindings, [NotNull] IAbstractBinding[] newBindings)
        {
            LockBindingExceptions();
            try
            {
                // Bindings in the old set but not in the new one are broken before new ones are
                // made. Example: old [a, b], new [b, c] breaks a and leaves b alone.
                IEnumerable<IAbstractBinding> toBeBroken = oldBindings.Except(newBindings);
                foreach (IAbstractBinding binding in toBeBroken)
                {
                    BreakBinding(binding);
                }

                IEnumerable<IAbstractBinding> toBeMade = newBindings.Except(oldBindings);
                {
                    // The supported types are read once. New bindings whose exact type no
                    // registered provider lists are skipped and made later when a provider that
                    // supports them registers. In the example c is made only if its type is
                    // listed.
                    Type[] bindingTypes = _compositeBindingProvider.GetBindingTypes().ToArray();
                    foreach (IAbstractBinding binding in toBeMade
                        .Where(binding => bindingTypes.Contains(binding.GetType())))
                    {
                        MakeBinding(binding);
                    }
                }
            }
            finally
            {
                UnlockBindingExceptions();
            }
        }

        private void LockBindingExceptions()
        {
            _bindingExceptionsLock = true;
            // Clearing here means each batch reports only its own failures in the BindingErrors
            // event that UnlockBindingExceptions raises.
            _bindingExceptions.Clear();
        }

        private void MakeBinding([NotNull] IAbstractBinding binding)
        {
            // Bindings already bound are skipped, so repeated make passes from registration,
            // EndInit or a diff do not bind twice.
            if (_compositeBindingProvider.IsBound(binding))
                return;

            try
            {
                _compositeBindingProvider.Bind(binding);
            }
            catch (BindingException exception)
            {
                OnBindingError(exception);
            }
        }

        private void OnBindingError([NotNull] BindingException bindingException)
        {
            // Only records the failure; reporting waits for UnlockBindingExceptions.
            _bindingExceptions.Add(bindingException);
        }

        private void SetProvidersOnline(bool online)
        {
            // The composite enumerates its registered providers, so only those receive the state.
            foreach (IBindingProvider bindingProvider in _compositeBindingProvider)
            {
                bindingProvider.Online = online;
            }
        }

        private void UnlockBindingExceptions()
        {
            _bindingExceptionsLock = false;
            // BindingErrors is raised only when the batch produced at least one failure.
            if (_bindingExceptions.Any())
            {
                RaiseBindingErrors(new BindingErrorsEventArgs(_bindingExceptions));
            }
        }

        #endregion

        #region Private fields and their properties

        /// <summary>
        /// Holds the failures of the current batch, from LockBindingExceptions to
        /// UnlockBindingExceptions.
        /// </summary>
        [NotNull]
        private readonly List<BindingException> _bindingExceptions = new List<BindingException>();

        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private bool _bindingExceptionsLock;

        /// <summary>
        /// When <c>true</c>, the component is inside its initializer.
        /// </summary>
        private bool _initializing;

        private EventSource _offlineEventSource;
        private EventSource _onlineEventSource;
                
        /// <summary>
        /// True after MakeLinks(true) at runtime; it lets MakeLinks(false) know whether the
        /// handlers were actually attached.
        /// </summary>
        private bool _runtimeLinked;
        
        [NonSerialized, NotNull]
        private BindingBag _composedBindingBag = new BindingBag();

        [NonSerialized, NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CompositeBindingProvider _compositeBindingProvider = new CompositeBindingProvider();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _online;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _onlineDesign;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _onlineRuntime;

        [CanBeNull]
        private System.ComponentModel.IContainer components;
        
        #endregion

        #region Public properties
                
        /// <summary>
        /// Gets the binding providers managed by this binding extender.
        /// </summary>
        /// <value>
        /// The binding providers managed by this binding extender .
        /// </value>
        [Browsable(false), NotNull, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<IBindingProvider> BindingProviders
        {
            // The composite is exposed directly as a sequence of its registered providers.
            get { return _compositeBindingProvider; }
        }

        /// <summary>
        /// The types of bindings provided by this extender, as given by the binders that are registered with it.
        /// </summary>
        [Editor("System.ComponentModel.Design.CollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [NotNull, Description("The types of bindings provided by this extender, as given by the binders that are registered with it.")]
        public IEnumerable<Type> BindingTypes
        {
            // Computed on each read from the providers registered at that time.
            get { return _compositeBindingProvider.GetBindingTypes(); }
        }

        /// <summary>
        /// Gets or sets the bindings that are handled by this binding extender.
        /// </summary>
        /// <value>
        /// The bindings that are handled by this binding extender.
        /// The default value is an empty binding bag.
        /// </value>
        /// <remarks>
        /// The <b>set</b> part of the property causes the changes related to modified bindings to be reflected in their target components.
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull, Description("Contains all bindings handled by this binding extender.")]
        public BindingBag ComposedBindingBag
        {
            get
            {
                // Every read sanitizes, so a plain read can break bindings to components removed
                // from the container and shrink the bag.
                SanitizeBindingBag(_composedBindingBag);
                return _composedBindingBag;
            }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="value")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);

                // The same provider rule as SetBindingBag.
                if ((value.BindingProvider != null) && !ReferenceEquals(value.BindingProvider, _compositeBindingProvider))
                {
                    throw new ArgumentException("Invalid binding provider of the composed binding bag.");
                }

                // Assigning the current bag again does nothing, so the bindings are not diffed
                // against themselves.
                if (ReferenceEquals(value, _composedBindingBag))
                    return;

                // The old bindings are diffed against the new ones before the field is replaced,
                // so bindings only in the old bag are unbound.
                ChangeBindings(_composedBindingBag.Bindings, value.Bindings);
                _composedBindingBag = value;
                // Bindings in the new bag that target components outside the container are broken
                // and dropped right away.
                SanitizeBindingBag(_composedBindingBag);
            }
        }

        /// <summary>
        /// Indicates whether the binding extender is online or offline.
        /// </summary>
        /// <value>
        /// <c>true</c> if the binding extender is online;
        /// <c>false</c> if the binding extender is offline.
        /// Default value is <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        public bool Online
        {
            get
            {
                return _online;
            }
            set
            {
                // An unchanged value returns early, so OnlineChanged and the push to the providers
                // happen only on a real change.
                if (value == _online)
                    return;

                // The field is set before OnOnlineChanged, so SetProvidersOnline(Online) and the
                // OnlineChanged handlers read the new value.
                _online = value;
                OnOnlineChanged();
            }
        }
        
        #endregion
    }
}
