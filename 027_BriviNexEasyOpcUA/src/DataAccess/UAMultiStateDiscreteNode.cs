/*
 * Models a discrete item whose numeric value selects a state string from a lookup table, plus a
 * format string for states with no entry. The constructor starts the table empty, so that both
 * IsValid and ShouldSerializeEnumStrings can read its length without a null check. IsValid accepts
 * a value only when it falls inside the table's index range. ResetEnumStrings and
 * ShouldSerializeEnumStrings follow the component-model Reset/ShouldSerialize pattern for the
 * EnumStrings property.
 */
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
	[SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
	[UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2376")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiState")]
	public class UAMultiStateDiscreteNode<TValue, TAttribute> : UADiscreteItemNode<TValue, TAttribute>
	{
		#region Protected constants

		/// <summary>
		/// Composite format with a single placeholder, used as the initial SubstituteStateFormat.
		/// </summary>
		protected const string DefaultSubstituteStateFormat = "{0}";

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="UAMultiStateDiscreteNode{T,TAttribute}"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAMultiStateDiscreteNode()
		{
			// Empty rather than null, so length checks elsewhere never dereference null.
			this.EnumStrings = new string[0];
			this.SubstituteStateFormat = DefaultSubstituteStateFormat;
		}


		/// <summary>
		/// The current value of the variable (node), expressed as a string.
		/// </summary>
		[NotNull]
		[DefaultValue("")]
		[Description("The current value of the variable (node), expressed as a string.")]
		public override string CurrentState
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return default; // dummy return
			}
		}

		/// <summary>
		/// A string lookup table corresponding to sequential numeric values (0, 1, 2, etc.).
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_etc")]
		[MappingTag("BriviNex.EasyOpc.UA.Modelling.MandatoryProperty")]
		[UANode(BrowsePath = ".[EnumString]")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[UAData]
		[MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
		[Description("A string lookup table corresponding to sequential numeric values (0, 1, 2, etc.).")]
		public string[] EnumStrings { get; set; }

		/// <summary>
		/// Determines whether the current value of the node is valid.
		/// </summary>
		[DefaultValue(false)]
		[Description("Determines whether the current value of the node is valid.")]
		public override bool IsValid
		{
			get
			{
				// Decimal holds every signed and unsigned 64-bit integer, so comparing against
				// LongLength cannot overflow. A null Value converts to 0, and a non-numeric string
				// throws.
				decimal value = Convert.ToDecimal(this.Value, System.Globalization.CultureInfo.InvariantCulture);
				// For example, with three strings, 0, 1 and 2 pass, while -1 and 3 fail. No
				// integer check is made, so 1.5 also passes. With an empty table every value
				// fails.
				return (0 <= value) && (value < this.EnumStrings.LongLength);
			}
		}

		/// <summary>
		/// The format string used for substituting empty states.
		/// </summary>
		[DefaultValue("{0}")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		[Description("The format string used for substituting empty states.")]
		public string SubstituteStateFormat { get; set; }


		/// <internalonly/>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
		protected void ResetEnumStrings()
		{
			// Restores the constructor's empty table, which ShouldSerializeEnumStrings then
			// reports as not worth serializing.
			this.EnumStrings = new string[0];
		}

		/// <internalonly/>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
		protected bool ShouldSerializeEnumStrings()
		{
			// Only a non-empty table counts as differing from the default.
			return this.EnumStrings.Length != 0;
		}

		private bool HasEnumString(int i)
		{
			// The index must lie in 0..Length-1, or the array access throws. An empty string still
			// counts as present.
			return (this.EnumStrings[i] != null);
		}
	}
}
