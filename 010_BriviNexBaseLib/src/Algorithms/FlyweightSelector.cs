#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.BaseLib.Algorithms
{
	/// <summary>
	/// Selection of a flyweight object that supports isolation of operations.
	/// </summary>
	/// <typeparam name="TInstanceParameters">
	/// Type of the <see cref="InstanceParameters"/> property.
	/// </typeparam>
	/// <typeparam name="TAdaptableParameters">
	/// Type of the <see cref="IsolatedParameters"/> property.
	/// </typeparam>
	///
	///<preliminary/>
	///
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	[Designable]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[ComVisible(false)]
	[CLSCompliant(true)]
	public class FlyweightSelector<TInstanceParameters, TAdaptableParameters>
		where TInstanceParameters : class, new()
		where TAdaptableParameters : class, new()
	{
		/// <summary>
		/// Initializes the structure.
		/// </summary>
		///
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public FlyweightSelector([NotNull] TInstanceParameters instanceParameters, bool isolated, [NotNull] string differentiator,
			[NotNull] TAdaptableParameters isolatedParameters)
		{
			ContractUtils.RequiresNotNull(instanceParameters, nameof(instanceParameters));
			ContractUtils.RequiresNotNull(differentiator, nameof(differentiator));
			ContractUtils.RequiresNotNull(isolatedParameters, nameof(isolatedParameters));

			// The properties have public setters, so the non-null invariant holds only as long as
			// callers never assign null afterwards.
			InstanceParameters = instanceParameters;
			Isolated = isolated;
			Differentiator = differentiator;
			IsolatedParameters = isolatedParameters;
		}

		/// <summary>
		/// Define equals operator. This is necessary because of a FxCop warning CA1036.
		/// </summary>
		///
		public static bool operator ==([CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> left,
			[CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> right)
		{
			// The static Equals handles null on either side, so null == null is true and comparing
			// null with a non-null instance is false, with no exception.
			return Equals(left, right);
		}

		/// <summary>
		/// Define not-equals operator. This is necessary because of a FxCop warning CA1036.
		/// </summary>
		///
		public static bool operator !=([CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> left,
			[CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Instance parameters of the object that should be selected.
		/// </summary>
		///
		[NotNull]
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[Description("Instance parameters of the object that should be selected.")]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public TInstanceParameters InstanceParameters { get; set; }

		/// <summary>
		/// Determines whether the object selected should operate isolated from other objects.
		/// </summary>
		///
		[DefaultValue(false)]
		[Description("Determines whether the object selected should operate isolated from other objects.")]
		public bool Isolated { get; set; }

		/// <summary>
		/// An arbitrary string that differentiates the selected object from others with the same parameters.
		/// </summary>
		///
		[NotNull]
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[DefaultValue("")]
		[Description("An arbitrary string that differentiates the selected object from others with the same parameters.")]
		public string Differentiator { get; set; }

		/// <summary>
		/// Adaptable parameters of the isolated object that should be selected.
		/// </summary>
		///
		[NotNull]
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[Description("Adaptable parameters of the isolated object that should be selected.")]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public TAdaptableParameters IsolatedParameters { get; set; }

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to this instance.
		/// </summary>
		///
		public override bool Equals([CanBeNull] object? obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// An exact runtime type match is required, so a derived selector never equals a base
			// instance even with equal members, which keeps Equals symmetric.
			if (obj.GetType() != GetType())
				return false;
			return MembersEqual((FlyweightSelector<TInstanceParameters, TAdaptableParameters>)obj);
		}

		/// <summary>
		/// The hash function.
		/// </summary>
		///
		public override int GetHashCode()
		{
			// Each step multiplies the running value by 397 and then xors in the next field. In
			// unchecked int arithmetic this overflow wraps around silently. The fields must stay
			// the same ones compared in MembersEqual so that equal objects hash equally.
			var result = 0;
			// This throws NullReferenceException if a property was set to null after construction.
			result = (result * 397) ^ Differentiator.GetHashCode();
			result = (result * 397) ^ InstanceParameters.GetHashCode();
			result = (result * 397) ^ Isolated.GetHashCode();
			result = (result * 397) ^ IsolatedParameters.GetHashCode();
			return result;
		}

		/// <summary>
		/// Used to support the Equals method.
		/// </summary>
		///
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> other)
		{
			ContractUtils.RequiresNotNull(other, nameof(other));

			// Differentiator is compared by string value and ordinally, so "" and "a" are
			// different selectors.
			return Equals(InstanceParameters, other.InstanceParameters)
				&& Isolated == other.Isolated
				&& Differentiator == other.Differentiator
			 && Equals(IsolatedParameters, other.IsolatedParameters);
		}

		/// <summary>
		/// Resets the <see cref="InstanceParameters" /> to its default value.
		/// </summary>
		///
		protected void ResetInstanceParameters()
		{
			// This is the designer reset hook, found by its Reset<Property> name; it replaces the
			// value with a freshly constructed default.
			InstanceParameters = new TInstanceParameters();
		}

		/// <summary>
		/// Determines if <see cref="InstanceParameters" /> needs to be persisted.
		/// </summary>
		///
		protected bool ShouldSerializeInstanceParameters()
		{
			var obj = InstanceParameters;
			// The value is persisted only when it differs from a new default instance, which
			// relies on TInstanceParameters overriding Equals. Otherwise reference equality makes
			// this always true.
			return !obj.Equals(new TInstanceParameters());
		}

		/// <summary>
		/// Resets the <see cref="IsolatedParameters" /> to its default value.
		/// </summary>
		///
		protected void ResetIsolatedParameters()
		{
			IsolatedParameters = new TAdaptableParameters();
		}

		/// <summary>
		/// Determines if <see cref="IsolatedParameters" /> needs to be persisted.
		/// </summary>
		///
		protected bool ShouldSerializeIsolatedParameters()
		{
			var obj = IsolatedParameters;
			// The same rule applies here: without a value-based Equals on TAdaptableParameters,
			// the property is always serialized.
			return !obj.Equals(new TAdaptableParameters());
		}

		/// <summary>
		/// Represents all the invariants of the class.
		/// </summary>
		///
		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			// The invariants repeat the constructor's non-null requirements for all three
			// reference properties.
			Contract.Invariant(Differentiator != null);
			Contract.Invariant(InstanceParameters != null);
			Contract.Invariant(IsolatedParameters != null);
		}
	}
}
