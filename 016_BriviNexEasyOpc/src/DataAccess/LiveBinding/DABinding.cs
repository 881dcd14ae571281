using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.LiveMapping;
using BriviNex.EasyOpc.LiveBinding;
using BriviNex.BaseLib.Diagnostics.Contracts;
using System;

namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{
/// <summary>
/// <c>OBSOLETE:</c> This class is only made available to assist in migrating older code.
/// </summary>
[Obsolete("OBSOLETE: This class is only made available to assist in migrating older code.")]
[CLSCompliant(true)]
public class DABinding : CommonBinding
{
	#region Protected Construction

	/// <summary>
	/// Protected constructor.
	/// </summary>
	protected DABinding()
	{
		// On the design surface the "always run online" default is server type "OPC DA".
		ServerFamilies = ServerFamilies.OpcDA;
	}

	/// <summary>
	/// Protected constructor.
	/// </summary>
	/// <param name="daBinding">The original DA binding.</param>
	protected DABinding([NotNull] DABinding daBinding) : base(daBinding)
	{
		// Contract
		ContractUtils.RequiresNotNull(daBinding, "daBinding");
	}

	/// <summary>
	/// Protected constructor.
	/// </summary>
	/// <param name="container">The container to add this component to.</param>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
	protected DABinding([NotNull] IContainer container) : base(container)
	{
		// Contract
		ContractUtils.RequiresNotNull(container, "container");
	}

	/// <summary>
	/// Protected constructor.
	/// </summary>
	/// <param name="serverDescriptor">The server descriptor.</param>
	protected DABinding([NotNull] ServerDescriptor serverDescriptor) : base(serverDescriptor)
	{
		// Contract
		ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
	}
	#endregion

	/// <summary>
	/// The binding group. Determines behavior common for all bindings in the group.
	/// A default binding group is used if none specified.
	/// </summary>
	[Category("Binding")]
	[DefaultValue(null)]
	[CanBeNull]
	[Description("The binding group. Determines behavior common for all bindings in the group. " +
		"A default binding group is used if none specified.")]
	public new DABindingGroup BindingGroup
	{
		get
		{
			// This cast throws InvalidCastException if the base group is not a DABindingGroup;
			// null passes through unchanged.
			return (DABindingGroup) base.BindingGroup;
		}
		set
		{
			base.BindingGroup = value;
		}
	}


	/// <summary>
	/// Provides direct access to the current mapper, through down-cast to <c>DAClientMapper</c>, so that
	/// the subscription-related members specific to the OPC Data Access are visible by IntelliSense.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[CanBeNull]
	public new DAClientMapper CurrentMapper
	{
		get
		{
			// This cast throws InvalidCastException if the current mapper is not a DAClientMapper;
			// a null mapper is returned as null.
			return (DAClientMapper) base.CurrentMapper;
		}
	}


	/// <summary>
	/// This hides the inherited constant; code compiled against DABinding reads the empty string
	/// here.
	/// </summary>
	public new const string DefaultAsString = "";
}

}
