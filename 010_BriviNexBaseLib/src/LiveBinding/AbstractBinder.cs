using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// The base of binding providers (binders): keeps the bindings attached to the binder and its online
    /// state.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ToolboxItem(false)]
    public abstract class AbstractBinder : Component, IBindingProvider
    {
        [NotNull]
        private readonly List<BindingBase> _bindings = new List<BindingBase>();

        private bool _online;

        /// <summary>
        /// Raised before the <see cref="Online"/> property changes.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler OnlineChanging;

        /// <summary>
        /// Raised after the <see cref="Online"/> property has changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler OnlineChanged;

        /// <summary>
        /// Determines whether the binder is online, i.e. capable of communicating with the targets.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Online
        {
            get { return _online; }
            set
            {
                if (value == _online)
                    return;
                OnOnlineChanging(value);
                _online = value;
                OnOnlineChanged(value);
            }
        }

        /// <summary>
        /// Gets the bindings attached to this binder.
        /// </summary>
        [NotNull]
        protected IEnumerable<IAbstractBinding> Bindings
        {
            get { return _bindings.ToArray(); }
        }

        /// <summary>
        /// Binds the specified binding, i.e. attaches it to this binder.
        /// </summary>
        public abstract void Bind(IAbstractBinding binding);

        /// <summary>
        /// Creates a binding of the specified type, suitable for this binder.
        /// </summary>
        public abstract IAbstractBinding CreateBinding(Type bindingType);

        /// <summary>
        /// Gets the types of the bindings this binder supports.
        /// </summary>
        public abstract IEnumerable<Type> GetBindingTypes();

        /// <summary>
        /// Determines whether the specified binding is attached to this binder.
        /// </summary>
        public bool IsBound(IAbstractBinding binding)
        {
            if (binding == null)
                throw new ArgumentNullException("binding");
            return _bindings.Contains(binding as BindingBase);
        }

        /// <summary>
        /// Unbinds the specified binding, i.e. detaches it from this binder.
        /// </summary>
        public void Unbind(IAbstractBinding binding)
        {
            if (binding == null)
                throw new ArgumentNullException("binding");
            var bindingBase = binding as BindingBase;
            if (bindingBase == null)
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, Resource1.BinderBase_Unbind_InvalidBindingType, binding.GetType()),
                    "binding");
            DetachBinding(bindingBase);
        }

        /// <summary>
        /// Attaches the specified binding to this binder.
        /// </summary>
        protected void AttachBinding([NotNull] BindingBase binding)
        {
            if (binding == null)
                throw new ArgumentNullException("binding");
            if (_bindings.Contains(binding))
                return;
            binding.Attach(this);
            _bindings.Add(binding);
            OnBindingAttached(binding);
        }

        /// <summary>
        /// Detaches the specified binding from this binder.
        /// </summary>
        protected void DetachBinding([NotNull] BindingBase binding)
        {
            if (binding == null)
                throw new ArgumentNullException("binding");
            if (!_bindings.Contains(binding))
                return;
            OnBindingDetaching(binding);
            _bindings.Remove(binding);
            binding.Detach(this);
        }

        /// <summary>
        /// Called after a binding is attached.
        /// </summary>
        protected virtual void OnBindingAttached([NotNull] BindingBase binding)
        {
        }

        /// <summary>
        /// Called before a binding is detached.
        /// </summary>
        protected virtual void OnBindingDetaching([NotNull] BindingBase binding)
        {
        }

        /// <summary>
        /// Invoked before the <see cref="Online"/> property is actually changed.
        /// </summary>
        /// <param name="newValue">The value the <see cref="Online"/> property is about to take.</param>
        protected virtual void OnOnlineChanging(bool newValue)
        {
            EventHandler handler = OnlineChanging;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invoked after the <see cref="Online"/> property has changed.
        /// </summary>
        /// <param name="newValue">The new value of the <see cref="Online"/> property.</param>
        protected virtual void OnOnlineChanged(bool newValue)
        {
            EventHandler handler = OnlineChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Goes offline and detaches all bindings.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Online = false;
                _bindings.ToList().ForEach(DetachBinding);
            }
            base.Dispose(disposing);
        }
    } // AbstractBinder
}
