using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Extends components by giving them live binding capabilities.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This extender provides common functionality for linking the components together with a
    /// variety of bindings. It comes with both a design- and run-time support.</para>
    /// <para>
    /// During design time, the bindings usually get configured using the Binding design-time
    /// property. This design-time property appears for all component instances in the container
    /// supported by this binding extender, or of a type handled by one of the associated
    /// binding providers. This property is therefore registered by this extender as an extender property.
    /// The value of a design-time property like this is then stored in the Binding Bag.
    /// </para>
    /// <para>
    /// During run-time, the data in the Binding Bag corresponds to the bindings in an efficient
    /// way. The Binding Bag can also be manipulated programmatically. For example, if a binding
    /// should be created during run-time, the only thing the programmer has to do is to add
    /// the binding to Binding Bag. The binding extender will do the rest - it will break
    /// all live bindings that are not contained in the Binding Bag a and make all Binding Bag bindings live.</para>
    /// <para>
    /// The binding work gets done by binding providers. The extender has an open architecture - it
    /// can use any number of binding providers that handle different types of bindings. </para>
    /// </remarks>
    [ComVisible(false), CLSCompliant(true), DesignerCategory("Component")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxBitmap(typeof(BindingExtender))]
    [Description("Extends components by giving them live binding capabilities."), Designer(
        "BriviNex.BaseLib.Design.BindingExtenderDesigner, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")
    , ToolboxItem(
        "BriviNex.BaseLib.Toolbox.BindingExtenderToolboxItem, BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")
    , ProvideProperty("Binding", typeof(IComponent)), ProvideProperty("BindingBag", typeof(IComponent)), BriviNex.BaseLib.Annotations.Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Serializable]
    public partial class BindingExtender : Component, IExtenderProvider, ISupportInitialize
    {
        // ------------------------------------------------------------------------
        #region Constants

        /// <summary>
        /// Initial value for the <see cref="OnlineDesign"/> property.
        /// </summary>
        /// <remarks>
        /// This field is constant and refers to the corresponding design-time property.
        /// </remarks>
        public const bool DefaultOnlineDesign = false;

        /// <summary>
        /// Initial value for the <see cref="OnlineRuntime"/> property.
        /// </summary>
        /// <remarks>
        /// This field is constant and refers to the corresponding design-time property.
        /// </remarks>
        public const bool DefaultOnlineRuntime = false;

        #endregion

        // ------------------------------------------------------------------------
        #region Fields

        [NotNull]
        private readonly List<BindingException> _bindingExceptions = new List<BindingException>();
        /// <summary>
        /// Not serialized, so after deserialization this field does not hold the bag that was
        /// saved.
        /// </summary>
        [NonSerialized, NotNull]
        private BindingBag _composedBindingBag = new BindingBag();
        /// <summary>
        /// Not serialized. The readonly provider composite is created by the field initializer and
        /// is attached to the bag in Construct.
        /// </summary>
        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never), NotNull]
        private readonly CompositeBindingProvider _compositeBindingProvider = new CompositeBindingProvider();
        /// <summary>
        /// Guard flag checked by contracts. LockBindingExceptions requires it to be false, while
        /// UnlockBindingExceptions and OnBindingError require it to be true.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private bool _bindingExceptionsLock;
        /// <summary>
        /// Set between BeginInit and EndInit. While it is true, a change to Online raises
        /// OnlineChanged but does not switch the providers.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// True only while run-time links are in place. MakeLinks(false) uses it to skip unlinking
        /// when nothing was linked. For example, disposing before EndInit skips the unlink.
        /// </summary>
        private bool _runtimeLinked;

        [NonSerialized]
        private EventHandler<BindingErrorsEventArgs> _bindingErrors;
        [NonSerialized]
        private EventHandler _bindingProvidersChanged;
        [NonSerialized]
        private EventHandler<EventLinkingErrorEventArgs> _eventLinkingError;
        [NonSerialized]
        private EventHandler _onlineChanged;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _online;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _onlineDesign;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _onlineRuntime;

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose only when disposing is true.
        /// </summary>
        [CanBeNull]
        private IContainer components;  // Required by WinForms designer

        #endregion

        // ------------------------------------------------------------------------
        #region Construction

        /// <summary>
        /// [To be supplied.]
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BindingExtender()
        {
            // Call the initialization method
            Construct();
        }

        /// <summary>
        /// [To be supplied.]
        /// </summary>
        /// <param name="container">[To be supplied.]</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public BindingExtender([NotNull] IContainer container)
        {
            // Validates the container, adds this extender to it and initializes it.
            ContractUtils.RequiresNotNull(container, "container");
            container.Add(this);
            Construct();
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// An ordered collection of binding providers registered with this binding extender.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [NotNull]
        public IEnumerable<IBindingProvider> BindingProviders
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEnumerable<IBindingProvider>>();
                return null;
            }
        }

        /// <summary>
        /// Contains all bindings handled by this binding extender.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains all bindings handled by this binding extender.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public BindingBag ComposedBindingBag
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<BindingBag>();
                return null;
            }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                // A null bag breaks this precondition with an ArgumentNullException.
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Event triggered by this source puts the binding extender into the offline mode.
        /// </summary>
        [Category("Event Links")]
        [Description("Event triggered by this source puts the binding extender into the offline mode.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EventSource OfflineEventSource { get; set; }

        /// <summary>
        /// Gets or sets the Online run-time property.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Normally, the set accessor of this property is not invoked by the source code - it is called
        /// by the development environment when saving a form where the property value has been changed.
        /// The set accessor may also be invoked by the source, but only when the current time is not
        /// the design time. To check this, check for the value of <see cref="DesignMode"/> property.
        /// </para>
        /// </remarks>
        [Browsable(false)]
        [DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Online
        {
            get { return _online; }
            // The setter acts only on a real change. Assigning the current value raises no
            // OnlineChanged and does not touch the providers.
            set
            {
                // If value does not change, exit
                if (value == _online) return;

                // Set new value
                _online = value;

                // Perform value change-triggered actions
                OnOnlineChanged();
            }
        }

        /// <summary>
        /// If <b>true</b>, the object is set to the online state when in design
        /// mode.
        /// </summary>
        /// <include file='Intellidocs.xml' path='BriviNex/BaseLib/LiveBinding/BindingExtender/OnlineDesign/Description/*'/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Indicates whether the design is made in online mode."), DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool OnlineDesign
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            get { return _onlineDesign; }
            [EditorBrowsable(EditorBrowsableState.Never)]
            set
            {
                // The value is always stored, so it survives into serialization. It drives Online
                // only in design mode, and run time uses OnlineRuntime instead.
                _onlineDesign = value;

                // In design mode, this property is linked to the Online property
                if (DesignMode)
                    Online = _onlineDesign;
            }
        }

        /// <summary>
        /// Event triggered by this source puts the binding extender into the online mode.
        /// </summary>
        [Category("Event Links")]
        [Description("Event triggered by this source puts the binding extender into the online mode.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EventSource OnlineEventSource { get; set; }

        /// <summary>
        /// If <b>true</b>, the object is set to the online state when running.
        /// </summary>
        /// <include file='Intellidocs.xml' path='BriviNex/BaseLib/LiveBinding/BindingExtender/OnlineRuntime/Description/*'/>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        [DefaultValue(false)]
        [Description("Determines whether the binding extender is online when in runtime mode.")]
        public bool OnlineRuntime
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            get { return _onlineRuntime; }
            [EditorBrowsable(EditorBrowsableState.Never)]
            set
            {
                // Stored in every mode. It drives Online only outside design mode, so a value set
                // in the designer takes effect at run time.
                _onlineRuntime = value;

                // This property is "linked" to the Online property, unless in design mode
                if (!DesignMode)
                    Online = _onlineRuntime;
            }
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Public methods

        /// <summary>
        /// Gets the binding of a specified component.
        /// </summary>
        /// <param name="component">The subject component.</param>
        /// <returns>The binding instance, if found; null otherwise.</returns>
        [TypeConverter(typeof(ExpandableObjectConverter)), Editor(
            "BriviNex.BaseLib.Design.AbstractBindingEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The single binding defined for the component.")]
        [CanBeNull]
        [Category("Live Binding")]
        public IAbstractBinding GetBinding([NotNull] IComponent component)
        {
            ContractUtils.RequiresNotNull(component, "component");

            return null;
        }

        /// <summary>
        /// Links event source to an event handler.
        /// </summary>
        /// <param name="link">Indicates whether the eventSource should be linkend to delegate.</param>
        /// <param name="eventSource">The event source.</param>
        /// <param name="eventHandler">The event handler.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected void LinkEventSource(bool link, [NotNull] EventSource eventSource, [NotNull] EventHandler eventHandler)
        {
            ContractUtils.RequiresNotNull(eventSource, "eventSource");
            ContractUtils.RequiresNotNull(eventHandler, "eventHandler");
            // An event handler with no target method breaks this precondition with an
            // ArgumentException before any linking happens.
            Contract.Requires<ArgumentException>(eventHandler.Method != null, "Event handler method must not be null when binding extender links an event source.");
        }

        /// <summary>
        /// Registers a binding provider with this binding extender.
        /// </summary>
        /// <param name="bindingProvider">The binding provider.</param>
        /// <remarks>
        /// <para>
        /// Each binding provider handles different kind of bindings; the binding extender multiplexes
        /// calls with bindings in properties to different providers.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RegisterBindingProvider([NotNull] IBindingProvider bindingProvider)
        {
            ContractUtils.RequiresNotNull(bindingProvider, "bindingProvider");
            // A provider must be offline when it is registered; the extender switches providers
            // itself through its Online state.
            Contract.Requires<ArgumentException>(!bindingProvider.Online, "Binding provider must not be online when registering with the binding extender.");
        }

        /// <summary>
        /// Resets the Binding property for a specified component.
        /// </summary>
        /// <param name="component">The subject component.</param>
        public void ResetBinding([NotNull] IComponent component)
        {
            ContractUtils.RequiresNotNull(component, "component");
        }

        /// <summary>
        /// Resets the BindingBag property for a specified component.
        /// </summary>
        /// <param name="component">The subject component.</param>
        public void ResetBindingBag([NotNull] IComponent component)
        {
            ContractUtils.RequiresNotNull(component, "component");
        }

        /// <summary>
        /// Resets the <see cref="OfflineEventSource">OfflineEventSource</see> property to a newly created instance.
        /// </summary>
        protected void ResetOfflineEventSource()
        {
            // Each reset creates a new instance, so the old source is never shared with the new
            // value.
            this.OfflineEventSource = new EventSource();
        }

        /// <summary>
        /// Resets the <see cref="OnlineEventSource">OnlineEventSource</see> property to a newly created instance.
        /// </summary>
        protected void ResetOnlineEventSource()
        {
            // Each reset creates a new instance, so the old source is never shared with the new
            // value.
            this.OnlineEventSource = new EventSource();
        }

        /// <summary>
        /// Sets the binding of a specified component.
        /// </summary>
        /// <param name="component">The subject component.</param>
        /// <param name="value">The binding to set.</param>
        [TypeConverter(typeof(ExpandableObjectConverter)), Editor(
            "BriviNex.BaseLib.Design.AbstractBindingEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            "System.Drawing.Design.UITypeEditor, System.Drawing")]
        [Browsable(false)]
        [Category("Live Binding")]
        public void SetBinding(
            [NotNull] IComponent component,
            [CanBeNull] IAbstractBinding value)
        {
            ContractUtils.RequiresNotNull(component, "component");
        }

        /// <summary>
        /// Sets the BindingBag of a specified component.
        /// </summary>
        /// <param name="component">The subject component.</param>
        /// <param name="value">The BindingBag to set.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [Category("Live Binding")]
        public void SetBindingBag([NotNull] IComponent component, [NotNull] BindingBag value)
        {
            ContractUtils.RequiresNotNull(component, "component");
            ContractUtils.RequiresNotNull(value, "value");
        }

        /// <summary>
        /// Determines whether the <see cref="OfflineEventSource">OfflineEventSource</see> property should
        /// be serialized.
        /// </summary>
        /// <returns>
        /// True if the property should be serialized; False otherwise.
        /// </returns>
        protected bool ShouldSerializeOfflineEventSource()
        {
            // Only a source whose IsNull is false is written by the designer; a default source
            // adds nothing to the generated code.
            return !this.OfflineEventSource.IsNull;
        }

        /// <summary>
        /// Determines whether the <see cref="OnlineEventSource">OnlineEventSource</see> property should
        /// be serialized.
        /// </summary>
        /// <returns>
        /// True if the property should be serialized; False otherwise.
        /// </returns>
        protected bool ShouldSerializeOnlineEventSource()
        {
            // Same rule as for the offline source: a source with IsNull true is not serialized.
            return !this.OnlineEventSource.IsNull;
        }

        /// <summary>
        /// Unregisters a binding provider with this binding extender.
        /// </summary>
        /// <param name="bindingProvider">The binding provider.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void UnregisterBindingProvider([NotNull] IBindingProvider bindingProvider)
        {
            ContractUtils.RequiresNotNull(bindingProvider, "bindingProvider");
            // A provider that is online cannot be unregistered, so it must be taken offline first.
            Contract.Requires<ArgumentException>(!bindingProvider.Online, "Binding provider must not be online when unregistering with the binding extender.");
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Public events

        /// <summary>
        /// Raised when there is one more binding errors.
        /// </summary>
        [Description("Raised when there is one more binding errors.")]
        public event EventHandler<BindingErrorsEventArgs> BindingErrors
        {
            add
            {
                for (;;)
                {
                    EventHandler<BindingErrorsEventArgs> oldHandler = _bindingErrors;
                    EventHandler<BindingErrorsEventArgs> newHandler = (EventHandler<BindingErrorsEventArgs>) Delegate.Combine(oldHandler, value);
                    // Lock-free add: if another thread replaces the field between the read and the
                    // exchange, the exchange fails and the loop retries with the fresh value, so
                    // no concurrent subscription is lost. Delegate.Combine with a null old value
                    // just returns the new handler.
                    if (Interlocked.CompareExchange(ref _bindingErrors, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
            remove
            {
                for (;;)
                {
                    EventHandler<BindingErrorsEventArgs> oldHandler = _bindingErrors;
                    EventHandler<BindingErrorsEventArgs> newHandler = (EventHandler<BindingErrorsEventArgs>) Delegate.Remove(oldHandler, value);
                    // Same retry pattern for removal. Delegate.Remove returns the list unchanged
                    // when the handler is absent, and returns null once the last handler goes, so
                    // the field is then null again.
                    if (Interlocked.CompareExchange(ref _bindingErrors, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
        }

        /// <summary>
        /// Raised when a binding provider is registered or unregistered.
        /// </summary>
        [Browsable(false)]
        [Description("Raised when a binding provider is registered or unregistered.")]
        public event EventHandler BindingProvidersChanged
        {
            add
            {
                for (;;)
                {
                    EventHandler oldHandler = _bindingProvidersChanged;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                    // Same compare-and-swap retry as BindingErrors; a failed exchange means
                    // another thread changed the list first, so the loop rebuilds from the current
                    // value.
                    if (Interlocked.CompareExchange(ref _bindingProvidersChanged, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
            remove
            {
                for (;;)
                {
                    EventHandler oldHandler = _bindingProvidersChanged;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                    // Retries until the removal is applied to the list that is current at the
                    // moment of the exchange.
                    if (Interlocked.CompareExchange(ref _bindingProvidersChanged, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
        }

        /// <summary>
        /// Event raised when an event linking failure occurs.
        /// </summary>
        [Description("Raised when an event linking failure occurs.")]
        public event EventHandler<EventLinkingErrorEventArgs> EventLinkingError
        {
            add
            {
                for (;;)
                {
                    EventHandler<EventLinkingErrorEventArgs> oldHandler = _eventLinkingError;
                    EventHandler<EventLinkingErrorEventArgs> newHandler = (EventHandler<EventLinkingErrorEventArgs>) Delegate.Combine(oldHandler, value);
                    // Same compare-and-swap retry; it keeps handlers added concurrently from
                    // overwriting each other.
                    if (Interlocked.CompareExchange(ref _eventLinkingError, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
            remove
            {
                for (;;)
                {
                    EventHandler<EventLinkingErrorEventArgs> oldHandler = _eventLinkingError;
                    EventHandler<EventLinkingErrorEventArgs> newHandler = (EventHandler<EventLinkingErrorEventArgs>) Delegate.Remove(oldHandler, value);
                    // Retries until the removal lands on the current list; removing a handler that
                    // was never added leaves the list as it was.
                    if (Interlocked.CompareExchange(ref _eventLinkingError, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
        }

        /// <summary>
        /// Raised when the Online property has changed its value.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The <see cref="OnlineChanged"/> event occurs after the change has taken place.
        /// </para>
        /// </remarks>
        [Description("Raised when the Online property changes a value.")]
        public event EventHandler OnlineChanged
        {
            add
            {
                for (;;)
                {
                    EventHandler oldHandler = _onlineChanged;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                    // Same compare-and-swap retry, so handlers can be added from any thread
                    // without a lock.
                    if (Interlocked.CompareExchange(ref _onlineChanged, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
            remove
            {
                for (;;)
                {
                    EventHandler oldHandler = _onlineChanged;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                    // Retries until the removal is applied to the current list; the field becomes
                    // null when no handlers remain.
                    if (Interlocked.CompareExchange(ref _onlineChanged, newHandler, oldHandler) == oldHandler)
                        break;
                }
            }
        }

        #endregion

        // ------------------------------------------------------------------------
        #region IExtenderProvider Members

        // The IExtenderProvider interface.

        /// <summary>
        /// Determines whether this extender can provide its extender properties to the specified object.
        /// </summary>
        /// <param name="extendee">The object to receive the extender properties.</param>
        /// <returns>True if this extender can provide extender properties to the specified object; False otherwise.</returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public bool CanExtend([NotNull] object extendee)
        {
            // Contract
            PublicNoContract.RequiresNotNull(extendee, "extendee");

            // Can extend anything that's a component, and not one of the types worked on by the binding extender
            // There is also a De Morgan conversion of this to !(extendee is AbstractBinding || ...)
            return ((!((extendee is AbstractBinding)
                        || (extendee is AbstractBindingGroup)
                        || (extendee is BindingExtender)
                        || (extendee is IBindingProvider))));
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Initialization

        /// <summary>
        /// This function gets called before the initialization of the object. It is a part of <see cref="ISupportInitialize"/>
        /// implementation.
        /// </summary>
        /// <remarks>
        /// This method intentionally does not raise <see cref="Component.Disposed"/> event.
        /// </remarks>
        public void BeginInit()
        {
            // A second BeginInit without an EndInit is ignored. Nesting is not counted, so the
            // first EndInit ends initialization.
            if (_initializing)
                return;
            _initializing = true;
        }

        /// <summary>
        /// This function gets called after the initialization of the object. It is a part of <see cref="ISupportInitialize"/> implementation.
        /// </summary>
        public void EndInit()
        {
            // EndInit without a matching BeginInit does nothing. This keeps the bindings from
            // being applied twice.
            if (!_initializing)
                return;

            // Resume processing of events
            _initializing = false;

            // First changing the bindings, as if adding them
            ChangeBindings(new IAbstractBinding[0], _composedBindingBag.Bindings);

            // After that making the links
            MakeLinks(true);

            // Set our Online value according to where we are (Design vs. Run)
            if (Online && (DesignMode ? OnlineDesign : OnlineRuntime))
                SetProvidersOnline(true);
            else
                Online = (DesignMode ? OnlineDesign : OnlineRuntime);
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Overridable methods

        /// <summary>
        /// Releases the unmanaged resources used by the component and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false
        /// to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // First make the component offline
            Online = false;

            // Break the link between our extender and its bindings
            MakeLinks(false);

            // OK, clean up after ourselves
            if (disposing)
                if (components != null)
                    components.Dispose();

            // Now call out base class to do the rest of cleanup
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes (or breaks) a link between the extender and it's binding providers.
        /// </summary>
        /// <param name="make">Indicates whether to break or make the link.</param>
        /// <remarks>
        /// <para>
        /// Call this method to break (if make==<b>false</b>) or (re)make (if make==<b>true</b>) links between
        /// the extender and event sources of bindings.
        /// </para>
        /// <para>
        /// This method is normally called automatically, do not call it yourself unless you really know
        /// what are you doing.
        /// </para>
        /// </remarks>
        protected virtual void MakeLinks(bool make)
        {
            // Event links are made only at run time. In the designer the event sources are never
            // hooked, and _runtimeLinked stays false.
            if (!DesignMode)
            {
                // Make the links, if requested or breaking after requested link-up.
                // (Don't break "unmade" links)
                if (make || _runtimeLinked)
                {
                    // Make (or break) links between PropertyOffline/PropertyOnline controls and the binding extender
                    LinkEventSource(make, this.OnlineEventSource, this.OnlineEventHandler);
                    // The online and offline sources are linked or unlinked together with the same
                    // flag, so the two are always either both linked or both unlinked.
                    LinkEventSource(make, this.OfflineEventSource, this.OfflineEventHandler);
                }
                // Remember for next time
                _runtimeLinked = make;
            }
        }

        /// <summary>
        /// Resets the <see cref="ComposedBindingBag"/> property to its default value.
        /// </summary>
        protected void ResetComposedBindingBag()
        {
            // A new empty bag. ShouldSerializeComposedBindingBag returns false for an empty bag,
            // so after a reset nothing is written.
            ComposedBindingBag = new BindingBag();
        }

        /// <summary>
        /// Determines whether the Binding property should be serialized.
        /// </summary>
        /// <param name="component">The subject component.</param>
        /// <returns>
        /// True if the property should be serialized; False otherwise.
        /// </returns>
        protected bool ShouldSerializeBinding([NotNull] IComponent component)
        {
            ContractUtils.RequiresNotNull(component, "component");

            return false;
        }

        /// <summary>
        /// Determines whether the BindingBag property should be serialized.
        /// </summary>
        /// <param name="component">The subject component.</param>
        /// <returns>
        /// True if the property should be serialized; False otherwise.
        /// </returns>
        protected bool ShouldSerializeBindingBag([NotNull] IComponent component)
        {
            ContractUtils.RequiresNotNull(component, "component");

            return false;
        }

        /// <summary>
        /// Determines whether the <see cref="BindingProviders"/> property should be serialized.
        /// </summary>
        /// <returns>
        /// True if the property should be serialized; False otherwise.
        /// </returns>
        protected bool ShouldSerializeBindingProviders()
        {
            // Serialized only when at least one provider is registered.
            return this.BindingProviders.Any();
        }

        /// <summary>
        /// Determines whether the BindingTypes property should be serialized.
        /// </summary>
        /// <returns>
        /// True if the property should be serialized; False otherwise.
        /// </returns>
        protected bool ShouldSerializeBindingTypes()
        {
            // Serialized only when at least one binding type is known.
            return BindingTypes.Any();
        }

        /// <summary>
        /// Determines whether the <see cref="ComposedBindingBag"/> property should be serialized.
        /// </summary>
        /// <returns>
        /// True if the property should be serialized; False otherwise.
        /// </returns>
        protected bool ShouldSerializeComposedBindingBag()
        {
            // An empty bag is not serialized.
            return !this.ComposedBindingBag.IsEmpty;
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Non-public methods

        private void BreakBinding([NotNull] IAbstractBinding binding)
        {
            ContractUtils.RequiresNotNull(binding, "binding");
        }

        /// <summary>
        /// Constructor initializing code.
        /// </summary>
        private void Construct()
        {
            // Setup component
            InitializeComponent();

#pragma warning disable 612
            // Setup events
            ResetOfflineEventSource();
            // Both event sources are set to fresh instances at construction. ShouldSerialize* and
            // MakeLinks read their members without a null check, so neither source may be left
            // null.
            ResetOnlineEventSource();
#pragma warning restore 612

            // Setup properties
            _composedBindingBag.BindingProvider = _compositeBindingProvider;
        }

        private void LockBindingExceptions()
        {
            // Locking twice without an unlock in between breaks this precondition.
            Contract.Requires<InvalidOperationException>(!_bindingExceptionsLock);
        }

        private void MakeBinding([NotNull] IAbstractBinding binding)
        {
            ContractUtils.RequiresNotNull(binding, "binding");
        }

        private void OnBindingError([NotNull] BindingException bindingException)
        {
            ContractUtils.RequiresNotNull(bindingException, "bindingException");
            // Binding errors may be reported only while the exception list is locked.
            Contract.Requires<InvalidOperationException>(_bindingExceptionsLock);
        }

        private void OfflineEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
        }

        private void OnlineEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
        }

        private void OnOnlineChanged()
        {
            // During initialization the providers are left alone. EndInit clears the flag first
            // and then assigns Online, so switching happens only after the bindings are applied
            // and the links are made.
            if (!_initializing)
                SetProvidersOnline(this.Online);
            // Call events
            RaiseOnlineChanged(new EventArgs());
        }

        private void RaiseBindingErrors([NotNull] BindingErrorsEventArgs e)
        {
            ContractUtils.RequiresNotNull(e, "e");
        }

        private void RaiseBindingProvidersChanged([NotNull] EventArgs e)
        {
            ContractUtils.RequiresNotNull(e, "e");
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        private void RaiseEventLinkingError([NotNull] EventLinkingErrorEventArgs eventLinkingErrorEventArgs)
        {
            ContractUtils.RequiresNotNull(eventLinkingErrorEventArgs, "eventLinkingErrorEventArgs");
        }

        private void RaiseOnlineChanged([NotNull] EventArgs e)
        {
            ContractUtils.RequiresNotNull(e, "e");
        }

        private void SanitizeBindingBag([NotNull] BindingBag bindingBag)
        {
            ContractUtils.RequiresNotNull(bindingBag, "bindingBag");
        }

        private void UnlockBindingExceptions()
        {
            // Unlocking requires a prior lock; an unbalanced unlock breaks this precondition.
            Contract.Requires<InvalidOperationException>(_bindingExceptionsLock);
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }

        #endregion
    }
}
