using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.Engine;

namespace BriviNex.EasyOpc.DataAccess
{
 /// <content>
 /// Contains contracted code for the <see cref="EasyDAClientSelector"/> class.
 /// </content>
 [Serializable]
 [BriviNex.BaseLib.Testing.Instances(typeof(EasyDAClientSelector))]
 [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
 [BriviNex.BaseLib.Testing.Instances("BriviNex.EasyOpcClassicFactory.DataAccess.EasyDAClientSelectorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
 public partial class EasyDAClientSelector : FlyweightSelector<EasyDAInstanceParameters, EasyDAAdaptableParameters>
 {
  /// <summary>
  /// Initializes a new instance that contains the default settings.
  /// </summary>
  public EasyDAClientSelector()
   : this(String.Empty, false)
  {
  }


  /// <summary>
  /// Initializes a new instance with the specified selector.
  /// </summary>
  /// <param name="selector">Selector specifying instance parameters and
  /// isolation settings.</param>
  [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
  [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  public EasyDAClientSelector([NotNull] EasyDAClientSelector selector) :
   base(new EasyDAInstanceParameters(selector.InstanceParameters), selector.Isolated, selector.Differentiator, new EasyDAAdaptableParameters(selector.IsolatedParameters))
  {
   // The base call dereferences selector before this check runs, so a null selector fails there
   // first.
   ContractUtils.RequiresNotNull(selector, "selector");
   Contract.Requires(selector.InstanceParameters != null);
  }


  /// <summary>
  /// Initializes a new instance with a specified differentiator.
  /// </summary>
  /// <param name="differentiator">Optional distinguishing character or characters
  /// to differentiate this object from others in the same group.</param>
  public EasyDAClientSelector([NotNull] string differentiator)
   : this(differentiator, false)
  {
   ContractUtils.RequiresNotNull(differentiator, "differentiator");
  }

  /// <summary>
  /// Initializes a new instance with a specified differentiator and the isolation setting.
  /// </summary>
  /// <param name="differentiator">Optional distinguishing character or character to differentiate
  /// this object from others in the same group.</param>
  /// <param name="isolated">Value indicating whether the instance is isolated.</param>
  [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  public EasyDAClientSelector([NotNull] string differentiator, bool isolated)
   : base(EasyDAInstanceParameters.Default, isolated, differentiator, EasyDAAdaptableParameters.Default)
  {
   ContractUtils.RequiresNotNull(differentiator, "differentiator");
  }

  /// <summary>
  /// Gets the default EasyDAClientSelector.
  /// </summary>
  [NotNull]
  public static EasyDAClientSelector Default
  {
   get
   {
    ContractUtils.EnsuresNotNullResult<EasyDAClientSelector>();

    return _default;
   }
  }

  /// <summary>
  /// Converts the value of this instance to its equivalent string representation.
  /// </summary>
  /// <returns>Textual representation of this instance.</returns>
  [NotNull]
  public override string ToString()
  {
   // The comparison uses the == operator as declared, and equal selectors print "(Default)".
   return (this == Default) ? "(Default)" : base.ToString();
  }
 }
}
