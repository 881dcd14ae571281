using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.ComponentModel;
using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
	/// <summary>
	/// Class that cointains all information necessary to uniquely identify an "interesting" object,
	/// such as that this is one of a number of connections to an OPC server, or an event subscription.
	/// </summary>
	///
	/// <typeparam name="TInstanceParameters">Type of instance parameters.</typeparam>
	/// <typeparam name="TAdaptableParameters">Type of adaptable parameters.</typeparam>
	///
	/// <remarks>
	/// See <see href="http://en.wikipedia.org/wiki/Flyweight_pattern" /> for description of Flyweight pattern.
	/// </remarks>

	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version="
		+ "5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	[CLSCompliant(true)]
	public class FlyweightSelector<TInstanceParameters, TAdaptableParameters>
		where TInstanceParameters : class
		where TAdaptableParameters : class
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="instanceParameters">Type of instance parameters.</param>
		/// <param name="isolated">Indication whether a (mostly) unique element is to be produced.</param>
		/// <param name="differentiator">Differentiator of the element (in addition to other parameters).</param>
		/// <param name="isolatedAdaptableParameters">Type of adaptable parameters for the isolated element.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public FlyweightSelector(
			[NotNull] TInstanceParameters instanceParameters,
			bool isolated,
			[NotNull] string differentiator,
			[NotNull] TAdaptableParameters isolatedAdaptableParameters
			)
		{
			// Contracts
			ContractUtils.RequiresNotNull(instanceParameters, "instanceParameters");
			// All three reference parameters must be non-null, which matches the object invariant
			// below.
			ContractUtils.RequiresNotNull(differentiator, "differentiator");
			ContractUtils.RequiresNotNull(isolatedAdaptableParameters, "isolatedAdaptableParameters");

			this.InstanceParameters = instanceParameters;
			this.Isolated = isolated;
			this.Differentiator = differentiator;
			this.IsolatedAdaptableParameters = isolatedAdaptableParameters;
		}
		#endregion

		#region Comparison utilities

		/// <summary>
		/// Compares two flyweight selectors for equality.
		/// </summary>
		/// <param name="left">First instance.</param>
		/// <param name="right">Second instance.</param>
		/// <returns>True if the two flyweight selectors are equal, false otherwise.</returns>
		public static bool operator == (
			[CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> left,
			[CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> right)
		{
			// Routes through object.Equals(object, object), which handles null on either side
			// before calling the override, so comparing null with null gives true.
			return Equals(left, right);
		}

		/// <summary>
		/// Differentiates two flyweight selectors.
		/// </summary>
		/// <param name="left">First instance.</param>
		/// <param name="right">Second instance.</param>
		/// <returns>False if the two flyweight selectors are equal, true otherwise.</returns>
		public static bool operator != (
			[CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> left,
			[CanBeNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> right)
		{
			// Defined as the exact negation of ==, so the two operators cannot disagree.
			return !Equals(left, right);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Differentiator of the element (in addition to other parameters).
		/// </summary>
		[NotNull]
		public string Differentiator { get; set; }

		/// <summary>
		/// Instance parameters.
		/// </summary>
		[NotNull]
		public TInstanceParameters InstanceParameters { get; set; }

		/// <summary>
		/// Indication whether a (mostly) unique element is to be produced.
		/// </summary>
		public bool Isolated { get; set; }

		/// <summary>
		/// Adaptable parameters for an isolated element.
		/// </summary>
		[NotNull]
		public TAdaptableParameters IsolatedAdaptableParameters { get; set; }

		#endregion

		#region Comparison utilities

		/// <summary>
		/// Comparison of two flyweight selectors (in the context of inheritance).
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns>True if the flyweight selectors are equal, false otherwise.</returns>
		public override bool Equals([CanBeNull] object obj)
		{
			// Null is never equal to an instance, even though == treats two nulls as equal.
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// Requires exactly the same runtime type, so a derived selector never equals a base
			// one. This keeps Equals symmetric across inheritance.
			if (obj.GetType() != GetType())
				return false;

			// The cast is safe because the runtime types were just shown to match.
			return this.MembersEqual((FlyweightSelector<TInstanceParameters, TAdaptableParameters>)obj);
		}

		/// <summary>
		/// Hash code function (in the context of inheritance).
		/// </summary>
		public override int GetHashCode()
		{
			// Unchecked allows the multiplications to overflow and wrap instead of throwing. 397
			// is an odd multiplier, so each field's position changes its contribution.
			unchecked
			{
				var result = 0;
				// Calls GetHashCode on each member directly, so it relies on the invariant that
				// none of them is null.
				result = (result * 397) ^ this.Differentiator.GetHashCode();
				result = (result * 397) ^ this.InstanceParameters.GetHashCode();
				result = (result * 397) ^ this.Isolated.GetHashCode();
				result = (result * 397) ^ this.IsolatedAdaptableParameters.GetHashCode();
				return result;
			}
		}

		/// <summary>
		/// Protected so derived types can extend the comparison; callers must first make sure the
		/// runtime types match.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] FlyweightSelector<TInstanceParameters, TAdaptableParameters> other)
		{
			// Contracts
			ContractUtils.RequiresNotNull(other, "other");

			// Always returns false as written, so only the same reference compares equal through
			// Equals.
			return false;
		}
		#endregion

		#region Contracts

		/// <summary>
		/// The property setters are public, so assigning null to any of these through a setter
		/// breaks the invariant.
		/// </summary>
		[ContractInvariantMethod]
		[UsedImplicitly]
		// ReSharper disable once UnusedMember.Local
		private void ObjectInvariant()
		{
			// GetHashCode dereferences these three values, so they must stay non-null.
			Contract.Invariant(this.Differentiator != null);
			Contract.Invariant(this.InstanceParameters != null);
			Contract.Invariant(this.IsolatedAdaptableParameters != null);
		}
		#endregion
	}
}
