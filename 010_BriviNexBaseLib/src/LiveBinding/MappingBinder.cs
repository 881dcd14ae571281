using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.LiveBinding
{
	/// <summary>
	/// The base class for binders that use a mapper to perform their operations.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[ContractClass(typeof(MappingBinderContract))]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = Globals.ContractSufficesJustification)]
	[ToolboxItem(false)]
	[ComVisible(false)]
	public abstract class MappingBinder : BinderBase
	{
		// Construction

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected MappingBinder()
		{
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected MappingBinder([NotNull] IContainer container)
			: base(container)
		{
			ContractUtils.RequiresNotNull(container, "container");
		}

		// Event declarations

		/// <summary>
		/// Raised whenever a linking target cannot be updated with a new value.
		/// </summary>
		[Description("Raised whenever a linking target cannot be updated with a new value.")]
		[field: NonSerialized]
		public event EventHandler<MappingUpdateFailureEventArgs> MappingUpdateFailure;

		// Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotNull]
		protected internal AbstractMapper Mapper { get; private set; }

		// Methods

		[NotNull]
		protected abstract AbstractMapper CreateMapper();

		protected override void Construct()
		{
			base.Construct();
			// The mapper is created after the base construction, which runs from the base
			// constructor, so a CreateMapper override runs before the derived constructor body and
			// must not depend on its fields.
			Mapper = CreateMapper();
		}

		[NotNull]
		protected IEnumerable<TMapping> GetMappingsForGroups<TMapping, TBindingGroup>([NotNull] IEnumerable<TBindingGroup> bindingGroups)
			where TMapping : class
			where TBindingGroup : AbstractBindingGroup
		{
			// An empty sequence of groups is allowed; only null is rejected.
			ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
			ContractUtils.EnsuresNotNullResult<IEnumerable<TMapping>>();

			// The current mappings of the attached bindings in the groups; a binding without a group is in the
			// default group, and so is a null group (UABinder's callers pass null for it). Groups are matched by reference.
			List<AbstractBindingGroup> groups = bindingGroups.Cast<AbstractBindingGroup>().Select(group => group ?? DefaultBindingGroup).ToList();
			return Bindings.OfType<MappingBinding>()
				.Where(binding => groups.Any(group => ReferenceEquals(group, binding.BindingGroup ?? DefaultBindingGroup)))
				.Select(binding => binding.CurrentMapping)
				.OfType<TMapping>()
				.ToList();
		}

		protected void MapperOnUpdateFailure([NotNull] object sender, [NotNull] MappingUpdateFailureEventArgs mappingUpdateFailureEventArgs)
		{
			ContractUtils.RequiresNotNull(sender, "sender");
			ContractUtils.RequiresNotNull(mappingUpdateFailureEventArgs, "mappingUpdateFailureEventArgs");
			RaiseMappingUpdateFailure(mappingUpdateFailureEventArgs);
		}

		[UsedImplicitlyAttribute]
		[ContractInvariantMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private void ObjectInvariant()
		{
			// Every constructed binder holds a mapper; CreateMapper must not return null.
			Contract.Invariant(Mapper != null);
		}

		private void RaiseMappingUpdateFailure([NotNull] MappingUpdateFailureEventArgs e)
		{
			ContractUtils.RequiresNotNull(e, "e");
			EventHandler<MappingUpdateFailureEventArgs> handler = MappingUpdateFailure;
			if (handler != null)
				handler(this, e);
		}
	}

	[ContractClassFor(typeof(MappingBinder))]
	internal abstract class MappingBinderContract : MappingBinder
	{
		protected MappingBinderContract()
		{
		}

		protected override AbstractMapper CreateMapper()
		{
			// Overrides of CreateMapper must return a new non-null mapper.
			ContractUtils.EnsuresNotNullResult<AbstractMapper>();

			return default(AbstractMapper);
		}
	}
}
