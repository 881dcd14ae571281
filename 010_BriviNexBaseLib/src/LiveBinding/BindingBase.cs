/*
 * Adds binder membership to AbstractBinding: a binding is attached to at most one binder at a time
 * through Attach and Detach. The private CurrentBinder setter reports each real change through
 * OnCurrentBinderChange before the AfterAttach or AfterDetach hook runs. It also stores an
 * optional binding group, which can only be changed while neither the old nor the new group has an
 * online binder. MakeLinks, the hooks and OnCurrentBinderChange do nothing here beyond argument
 * checks and are left for derived bindings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.UnitTestLib.Testers;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.LiveBinding
{
	/// <summary>
	/// The base class for all generic binding implementations.
	/// </summary>
	[ToolboxItem(false)]
	[ComVisible(false)]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = Globals.ContractSufficesJustification)]
	[CLSCompliant(true)]
	public class BindingBase : AbstractBinding
	{
		// Construction

		protected BindingBase()
		{
		}

		/// <summary>
		/// The argument is only checked for null, here and in the base constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected BindingBase([NotNull] BindingBase binding)
			: base(binding)
		{
			ContractUtils.RequiresNotNull(binding, "binding");
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected BindingBase([NotNull] IContainer container)
			: base(container)
		{
			ContractUtils.RequiresNotNull(container, "container");
		}

		// Properties

		/// <summary>
		/// Specifies the binding group that this binding belongs to.
		/// </summary>
		/// <remarks>
		/// Binding group contains some properties used for operations on that binding.
		/// <p/>
		/// When null, bindings default to <see cref="BinderBase.DefaultBindingGroup"/> of the current binder.
		/// </remarks>
		[DefaultValue(null)]
		[Category("Binding")]
		[Description("The binding group. Determines behavior common for all bindings in the group. A default " +
			"binding group is used if none specified.")]
		[PropertyBehavior(true)]
		[CanBeNull]
		public AbstractBindingGroup BindingGroup
		{
			get { return _bindingGroup; }
			set
			{
				// Assigning the current group again is a no-op, even while online.
				if (ReferenceEquals(value, _bindingGroup))
					return;

				AbstractBindingGroup groupCurr = _bindingGroup;
				bool groupCurrOnline = groupCurr != null && groupCurr.OnlineBinder != null;
				bool groupValueOnline = value != null && value.OnlineBinder != null;
				// Refuses if either side is online. With the current group offline and a new group
				// whose OnlineBinder is set, this throws and the old group stays assigned.
				if (groupCurrOnline || groupValueOnline)
				{
					throw new InvalidOperationException(
						"It is not possible to change the binding group of the binding while online.");
				}
				_bindingGroup = value;
			}
		}

		/// <summary>
		/// Gets the binder that this binding is currently attached to, or null.
		/// </summary>
		[Browsable(false)]
		[PropertyBehavior(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[CanBeNull]
		public AbstractBinder CurrentBinder
		{
			get { return _currentBinder; }
			private set
			{
				// Same-reference assignments skip the notification, so OnCurrentBinderChange fires
				// only on real transitions and receives the previous binder, which is null when
				// attaching.
				if (ReferenceEquals(value, _currentBinder))
					return;

				AbstractBinder oldValue = _currentBinder;
				_currentBinder = value;
				OnCurrentBinderChange(oldValue);
			}
		}

		/// <summary>
		/// Gets a value that denotes whether this binding is attached to a binder.
		/// </summary>
		[Category("Classification")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsAttached
		{
			get { return CurrentBinder != null; }
		}

		// Methods

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public void Attach([NotNull] AbstractBinder binder)
		{
			ContractUtils.RequiresNotNull(binder, "binder");
			// Binder may differ because of clone operations!
			Contract.Requires<InvalidOperationException>(CurrentBinder == null,
				"The binding is already attached to some binder.");
			// CurrentBinder is set first, so OnCurrentBinderChange and then AfterAttach both see
			// the new binder.
			CurrentBinder = binder;
			AfterAttach();
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public void Detach([NotNull] AbstractBinder binder)
		{
			ContractUtils.RequiresNotNull(binder, "binder");
			Contract.Requires<InvalidOperationException>(CurrentBinder != null,
				"This binding is not attached to any binder.");
			// Checked by reference, so detaching with a different binder instance fails even if it
			// compares equal to the attached one.
			Contract.Requires<InvalidOperationException>(ReferenceEquals(binder, CurrentBinder),
				"The binding is not attached to this binder.");
			// Clearing first means AfterDetach already sees IsAttached as false.
			CurrentBinder = null;
			AfterDetach();
		}

		/// <summary>
		/// The base implementation only validates the binder and does nothing for either value of
		/// make.
		/// </summary>
		protected internal virtual void MakeLinks([NotNull] BinderBase binder, bool make)
		{
			ContractUtils.RequiresNotNull(binder, "binder");
		}
		protected virtual void AfterAttach()
		{
		}

		protected virtual void AfterDetach()
		{
		}

		protected virtual void OnCurrentBinderChange([CanBeNull] AbstractBinder oldValue)
		{
		}

		[UsedImplicitlyAttribute]
		[ContractInvariantMethod]
		private void ObjectInvariant()
		{
			Contract.Invariant(_serialize != null);
		}

		// Non-public fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[CanBeNull]
		private AbstractBindingGroup _bindingGroup;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[CanBeNull]
		private AbstractBinder _currentBinder;
		[NotNull]
		private readonly object _serialize = new object();
	}
}
