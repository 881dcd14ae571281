using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// The base of binders that organize their bindings in binding groups and register with a
    /// <see cref="LiveBinding.BindingExtender"/>.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ToolboxItem(false)]
    [Designable]
    [ContractClass(typeof(BinderBaseContract))]
    public abstract class BinderBase : AbstractBinder
    {
        [CanBeNull]
        private BindingExtender _bindingExtender;

        [CanBeNull]
        private AbstractBindingGroup _defaultBindingGroup;

        /// <summary>
        /// Initializes a new instance of the <see cref="BinderBase"/> class.
        /// </summary>
        protected BinderBase()
        {
            Construct();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinderBase"/> class, and adds it to the container.
        /// </summary>
        protected BinderBase([NotNull] IContainer container)
            : this()
        {
            if (container == null)
                throw new ArgumentNullException("container");
            container.Add(this);
        }

        /// <summary>
        /// The binding extender this binder is registered with.
        /// </summary>
        [DefaultValue(null)]
        [CanBeNull]
        [Description("The binding extender this binder is registered with.")]
        public BindingExtender BindingExtender
        {
            get { return _bindingExtender; }
            set
            {
                if (ReferenceEquals(value, _bindingExtender))
                    return;
                if (_bindingExtender != null)
                    _bindingExtender.UnregisterBindingProvider(this);
                _bindingExtender = value;
                if (_bindingExtender != null)
                    _bindingExtender.RegisterBindingProvider(this);
            }
        }

        /// <summary>
        /// The binding group used with bindings that have no binding group specified.
        /// </summary>
        [NotNull]
        public AbstractBindingGroup DefaultBindingGroup
        {
            get
            {
                if (_defaultBindingGroup == null)
                    _defaultBindingGroup = CreateDefaultBindingGroup();
                return _defaultBindingGroup;
            }
        }

        /// <summary>
        /// Gets all binding groups of the binder: the default binding group and the ones defined.
        /// </summary>
        [NotNull]
        protected IEnumerable<AbstractBindingGroup> AllBindingGroups
        {
            get { return new[] { DefaultBindingGroup }.Concat(CreateBindingGroups()).Distinct(); }
        }

        /// <summary>
        /// Gets the binding groups defined on the binder (without the default binding group).
        /// </summary>
        [NotNull]
        protected abstract IEnumerable<AbstractBindingGroup> CreateBindingGroups();

        /// <summary>
        /// Creates the default binding group.
        /// </summary>
        [NotNull]
        protected abstract AbstractBindingGroup CreateDefaultBindingGroup();

        /// <summary>
        /// Initializes the binder; called from the constructor.
        /// </summary>
        protected virtual void Construct()
        {
        }

        /// <summary>
        /// Prevents an operation while the designer host of the binder is loading the design.
        /// </summary>
        protected void PreventDuringLoadingState()
        {
            var designerHost = GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
            if ((designerHost != null) && designerHost.Loading)
                throw new InvalidOperationException(
                    "The operation cannot be performed while the designer is loading.");
        }

        /// <summary>
        /// Determines whether the default binding group differs from a new one and needs to be serialized.
        /// </summary>
        protected bool ShouldSerializeDefaultBindingGroup()
        {
            return !Equals(DefaultBindingGroup, CreateDefaultBindingGroup());
        }

        /// <summary>
        /// Links (or unlinks) an event source to an event handler; binding groups link their read and write events
        /// through their online binder.
        /// </summary>
        public void LinkEventSource(bool link, [NotNull] ComponentModel.EventSource eventSource, [NotNull] EventHandler eventHandler)
        {
            if (eventSource == null) throw new ArgumentNullException("eventSource");
            if (eventHandler == null) throw new ArgumentNullException("eventHandler");
            eventSource.Link(link, eventHandler);
        }

        /// <summary>
        /// Unlinks the bindings and the binding groups from this binder before going offline.
        /// </summary>
        protected override void OnOnlineChanging(bool newValue)
        {
            base.OnOnlineChanging(newValue);
            if (newValue)
                return;
            // The groups are unlinked first, while the bindings still have their links (e.g. for a final write).
            foreach (AbstractBindingGroup bindingGroup in AllBindingGroups)
                bindingGroup.OnlineBinder = null;
            foreach (BindingBase binding in Bindings.OfType<BindingBase>())
                binding.MakeLinks(this, false);
        }

        /// <summary>
        /// Links the binding groups and the bindings to this binder after going online.
        /// </summary>
        protected override void OnOnlineChanged(bool newValue)
        {
            if (newValue)
            {
                // The bindings are linked first, so that the groups (e.g. an automatic read) find them linked.
                foreach (BindingBase binding in Bindings.OfType<BindingBase>())
                    binding.MakeLinks(this, true);
                foreach (AbstractBindingGroup bindingGroup in AllBindingGroups)
                    bindingGroup.OnlineBinder = this;
            }
            base.OnOnlineChanged(newValue);
        }

        /// <summary>
        /// Links a binding attached while online.
        /// </summary>
        protected override void OnBindingAttached(BindingBase binding)
        {
            base.OnBindingAttached(binding);
            if (Online)
                binding.MakeLinks(this, true);
        }

        /// <summary>
        /// Unlinks a binding detached while online.
        /// </summary>
        protected override void OnBindingDetaching(BindingBase binding)
        {
            if (Online)
                binding.MakeLinks(this, false);
            base.OnBindingDetaching(binding);
        }
    } // BinderBase
}
