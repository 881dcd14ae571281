/*
 * Abstract base for discrete data items, whose numeric value is shown together with a textual
 * state. Derived classes supply CurrentState (the value as a string) and IsValid, and DisplayValue
 * combines them with Value, so the inherited ToString picks up this richer text automatically.
 * SubstituteEmptyStates is a plain switch that derived state lookups can consult; this class only
 * sets it to true in the constructor.
 */
namespace BriviNex.EasyOpc.UA.DataAccess
{
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Modelling;

#endregion


    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2372")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [ContractClass(typeof(UADiscreteItemNodeContract<,>))]
    public abstract class UADiscreteItemNode<TValue, TAttribute> : UADataItemNode<TValue, TAttribute>
    {
        #region Constructors

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UADiscreteItemNode()
        {
            // Assigns the same constant that DefaultValue names, so a fresh instance starts out
            // reporting the default to designers.
            SubstituteEmptyStates = DefaultSubstituteEmptyStates;
        }

        #endregion

        #region SubstituteEmptyStates

        [Description("Determines whether the empty strings are substituted for the purpose of CurrentState return value.")]
        [DefaultValue(DefaultSubstituteEmptyStates)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_CurrentState")]
        public bool SubstituteEmptyStates { get; set; }

        #endregion

        #region CurrentState

        [Description("The current value of the variable (node), expressed as a string.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public abstract String CurrentState { get; }

        #endregion

        #region IsValid

        [Description("Determines whether the current value of the node is valid.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public abstract bool IsValid { get; }

        #endregion

        #region Methods

        public override string DisplayValue()
        {
            // An invalid value shows only the raw number with a marker, for example "5
            // (invalid!)", and CurrentState is not read. A valid one shows the number and its
            // quoted state, for example 5 "Open".
            if (!IsValid)
                return string.Format(CultureInfo.CurrentCulture, "{0} (invalid!)", Value);

            return string.Format(CultureInfo.CurrentCulture, "{0} \"{1}\"", Value, CurrentState);
        }

        #endregion

        #region Constants

        protected const bool DefaultSubstituteEmptyStates = true;

        #endregion
    }
}
