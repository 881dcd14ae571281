using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.Modelling;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    /// <summary>
    /// UADiscreteItemNode
    /// OPC-UA DiscreteItemType node class (generated).
    /// </summary>
    /// <typeparam name="TValue">The type parameter describing the .NET Type of the value of the node.</typeparam>
    /// <typeparam name="TAttribute">The type parameter describing the type of the Value attribute of the node.</typeparam>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2372")]
    public abstract class UADiscreteItemNode<TValue, TAttribute> : UADataItemNode<TValue, TAttribute>
    {
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UADiscreteItemNode()
        {
            // Empty state strings are substituted by default. Derived classes decide how
            // CurrentState uses this flag.
            SubstituteEmptyStates = DefaultSubstituteEmptyStates;
        }

        /// <summary>
        /// Determines whether the empty strings are substituted for the purpose of CurrentState return value.
        /// </summary>
        [Description("Determines whether the empty strings are substituted for the purpose of CurrentState return value.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_CurrentState")]
        [DefaultValue(DefaultSubstituteEmptyStates)]
        public bool SubstituteEmptyStates { get; set; }

        /// <summary>
        /// The current value of the variable (node), expressed as a string.
        /// </summary>
        [Description("The current value of the variable (node), expressed as a string.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public abstract string CurrentState { get; }

        /// <summary>
        /// Determines whether the current value of the node is valid.
        /// </summary>
        [Description("Determines whether the current value of the node is valid.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public abstract bool IsValid { get; }

        /// <summary>
        /// Provides the string representation of the value for display purposes.
        /// </summary>
        public override string DisplayValue()
        {
            // When the value is invalid, CurrentState is not consulted, and the raw value is shown
            // with an "(invalid!)" marker.
            if (!IsValid)
                return (string.Format(CultureInfo.CurrentCulture, "{0} (invalid!)", Value));

            // For example, a value of 1 with state Open displays as 1 "Open".
            return (string.Format(CultureInfo.CurrentCulture, "{0} \"{1}\"", Value, CurrentState));
        }

        /// <summary>
        /// This is a const so that it can be used as the argument of the DefaultValue attribute on
        /// SubstituteEmptyStates.
        /// </summary>
        protected const bool DefaultSubstituteEmptyStates = true;
    }
}
