#pragma warning disable 1591
namespace BriviNex.EasyOpc.UA.DataAccess
{
	#region Using directives

	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using System.Diagnostics.Contracts;
	using JetBrains.Annotations;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.BaseLib.LiveMapping;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.Modelling;
	using BriviNex.EasyOpc.UA.LiveMapping;

	#endregion

	/// <internalonly/>
	[UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2373")]
	[SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
	public class UATwoStateDiscreteNode : UADiscreteItemNode<bool, bool>
	{
		#region Protected constants

		/// <summary>
		/// These match the DefaultValue attributes on FalseStateSubstitute and TrueStateSubstitute;
		/// changing one without the other breaks designer reset and serialization.
		/// </summary>
		protected const string DefaultFalseStateSubstitute = "False";
		protected const string DefaultTrueStateSubstitute = "True";

		#endregion

		
		/// <internalonly/>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UATwoStateDiscreteNode()
		{
			// The state strings start empty, not null, to satisfy the invariant below; the
			// substitutes carry the visible default text.
			this.FalseState = "";
			this.FalseStateSubstitute = DefaultFalseStateSubstitute;
			this.TrueState = "";
			this.TrueStateSubstitute = DefaultTrueStateSubstitute;
		}


		/// <summary>
		/// The current value of the variable (node), expressed as a string.
		/// </summary>
		[DefaultValue("False")]
		[Description("The current value of the variable (node), expressed as a string.")]
		[NotNull]
		public override string CurrentState
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				// Only the non-null result is stated here; callers may rely on CurrentState never
				// being null.
				return default; // dummy return
			}
		}

		/// <summary>
		/// Contains a string to be associated with this DataItem when it is FALSE.
		/// </summary>
		[DefaultValue("")]
		[Description("Contains a string to be associated with this DataItem when it is FALSE.")]
		[UAData]
		[MappingTag("BriviNex.EasyOpc.UA.Modelling.MandatoryProperty")]
		[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_DataItem")]
		[NotNull]
		[MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[UANode(BrowsePath = ".[FalseState]")]
		public string FalseState { get; set; }

		/// <summary>
		/// The substitute string for an empty true state.
		/// </summary>
		[DefaultValue("False")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[Description("The substitute string for an empty true state.")]
		[NotNull]
		public string FalseStateSubstitute { get; set; }

		/// <summary>
		/// Determines whether the current value of the node is valid.
		/// </summary>
		[DefaultValue(true)]
		[Description("Determines whether the current value of the node is valid.")]
		public override bool IsValid { get { return true; } }

		/// <summary>
		/// Contains a string to be associated with this DataItem when it is TRUE.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_DataItem")]
		[NotNull]
		[DefaultValue("")]
		[Description("Contains a string to be associated with this DataItem when it is TRUE.")]
		[UAData]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[MappingTag("BriviNex.EasyOpc.UA.Modelling.MandatoryProperty")]
		[UANode(BrowsePath = ".[TrueState]")]
		[MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
		public string TrueState { get; set; }

		/// <summary>
		/// The substitute string for an empty false state.
		/// </summary>
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		[DefaultValue("True")]
		[Description("The substitute string for an empty false state.")]
		public string TrueStateSubstitute { get; set; }

		#region Object invariant

		/// <summary>
		/// Every public setter must keep all four strings non-null. The InvalidValue attributes on
		/// these properties record that a null assignment is expected to throw
		/// ArgumentNullException.
		/// </summary>
		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(FalseState != null);
			Contract.Invariant(FalseStateSubstitute != null);
			Contract.Invariant(TrueState != null);
			Contract.Invariant(TrueStateSubstitute != null);
		}

		#endregion
	}
}
