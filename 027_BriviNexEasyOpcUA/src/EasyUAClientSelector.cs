#pragma warning disable 1591
namespace BriviNex.EasyOpc.UA
{
	#region Using directives

	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;
	using JetBrains.Annotations;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.Engine;
	using BriviNex.BaseLib.TypeConversions;
	using BriviNex.BaseLib.Algorithms;
	using BriviNex.BaseLib.TextSerialization;

	#endregion

	/// <summary>
	/// Provides parameters used for creating an instance of an <see cref="EasyUAClient"/> object, including internal parameters.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Serializable]
	[Instances(typeof(EasyUAClientSelector))]
	[Instances("BriviNex.EasyOpcUAFactory.EasyUAClientSelectorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class EasyUAClientSelector : FlyweightSelector<EasyUAInstanceParameters, EasyUAAdaptableParameters>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EasyUAClientSelector"/> class with default parameters.
		/// </summary>
		public EasyUAClientSelector()
			: this("", false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EasyUAClientSelector"/> class with the specified properties.
		/// </summary>
		/// <remarks>
		/// Effectively copies the specified <paramref name="selector"/>.
		/// </remarks>
		/// <param name="selector">A selector to get the properties from.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public EasyUAClientSelector([NotNull] EasyUAClientSelector selector)
			: base(new EasyUAInstanceParameters(selector.InstanceParameters), selector.Isolated, selector.Differentiator, new EasyUAAdaptableParameters(selector.IsolatedParameters))
		{
			// The base initializer has already dereferenced selector before this check runs, so a
			// null selector fails there first with a NullReferenceException.
			ContractUtils.RequiresNotNull(selector, "selector");
			// The copy constructor of EasyUAInstanceParameters needs a non-null source.
			Contract.Requires(selector.InstanceParameters != null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EasyUAClientSelector"/> class with a differentiator.
		/// </summary>
		/// <param name="differentiator">A string that makes multiple instances distinct from one another.</param>
		public EasyUAClientSelector([NotNull] string differentiator) : this(differentiator, false)
		{
			// This check runs after the chained constructor has already checked the same argument.
			ContractUtils.RequiresNotNull(differentiator, "differentiator");
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EasyUAClientSelector"/> class with isolation and a differentiator.
		/// </summary>
		/// <param name="differentiator">A string that makes multiple instances distinct from one another.</param>
		/// <param name="isolated">
		/// Determines whether the instance is isolated.
		/// </param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public EasyUAClientSelector([NotNull] string differentiator, bool isolated)
			: base(EasyUAInstanceParameters.Default, isolated, differentiator, EasyUAAdaptableParameters.Default)
		{
			// A null differentiator is rejected; an empty string is the value used by the
			// parameterless constructor.
			ContractUtils.RequiresNotNull(differentiator, "differentiator");
		}
		
		/// <summary>
		/// Gets the default <see cref="EasyUAClientSelector"/> object.
		/// </summary>
		/// <returns>Default <see cref="EasyUAClientSelector"/></returns>
		[NotNull]
		public static EasyUAClientSelector Default
		{
			get
			{
				// Default never returns null, so the ToString comparison below can rely on it.
				ContractUtils.EnsuresNotNullResult<EasyUAClientSelector>();
				// A new selector each time, so that a caller changing it cannot change the default.
				return new EasyUAClientSelector();
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		[NotNull]
		public override string ToString()
		{
			// This uses the == operator as defined for the selector hierarchy, so a selector equal
			// to Default prints as "(Default)" even when it is a different object.
			if (this == Default)
			{
				// This fixed text is shown in place of the full parameter listing.
				return "(Default)"; // no need to localize
			}
			// For other selectors the base formatting lists the selector's parameters.
			return base.ToString();
		}
	}
}
