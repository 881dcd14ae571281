#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;

using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;

#endregion

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Attribute used to mark the millisecond property, to declare editor parameters easily
    /// without having to tweak the editor itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public sealed class MillisecondsEditorParametersAttribute : Attribute
    {
        #region Public Instance Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MillisecondsEditorParametersAttribute"/> class.
        /// </summary>
        /// <param name="upDownsToDisplay">UpDowns to display.</param>
        /// <param name="textBoxesToDisplay">TextBoxes to display.</param>
        /// <param name="minValue">Minimum value.</param>
        /// <param name="maxValue">Maximum value.</param>
        /// <param name="lastUnitDecimalPlaces">Decimal places for the last time unit.</param>
        public MillisecondsEditorParametersAttribute(TimeUnitCombination upDownsToDisplay, TimeUnits textBoxesToDisplay,
            double minValue, double maxValue, int lastUnitDecimalPlaces)
        {
            // The five-argument form fixes AllowDisabling to false. DisabledValue 0 only fills the
            // property here.
            UpDownsToDisplay = upDownsToDisplay;
            TextBoxesToDisplay = textBoxesToDisplay;
            MinValue = minValue;
            MaxValue = maxValue;
            LastUnitDecimalPlaces = lastUnitDecimalPlaces;
            AllowDisabling = false;
            DisabledValue = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MillisecondsEditorParametersAttribute"/> class.
        /// </summary>
        /// <param name="upDownsToDisplay">UpDowns to display.</param>
        /// <param name="textBoxesToDisplay">TextBoxes to display.</param>
        /// <param name="minValue">Minimum value (excluding the possible disabled value).</param>
        /// <param name="maxValue">Maximum value.</param>
        /// <param name="lastUnitDecimalPlaces">Decimal places for the last time unit.</param>
        /// <param name="disabledValue">Value that is used with the checkbox is unchecked.</param>
        public MillisecondsEditorParametersAttribute(TimeUnitCombination upDownsToDisplay, TimeUnits textBoxesToDisplay,
            double minValue, double maxValue, int lastUnitDecimalPlaces, double disabledValue)
        {
            // The six-argument form always enables disabling. DisabledValue may lie below
            // MinValue; for example, MinValue 100 with DisabledValue 0.
            UpDownsToDisplay = upDownsToDisplay;
            TextBoxesToDisplay = textBoxesToDisplay;
            MinValue = minValue;
            MaxValue = maxValue;
            LastUnitDecimalPlaces = lastUnitDecimalPlaces;
            AllowDisabling = true;
            DisabledValue = disabledValue;
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Finds the attribute.
        /// </summary>
        /// <param name="propertyDescriptor">Property descriptor of the property.</param>
        [CanBeNull]
        [SuppressMessage ("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static MillisecondsEditorParametersAttribute FindMillisecondsEditorParametersAttribute(
            [NotNull] MemberDescriptor propertyDescriptor)
        {
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");
            // Returns the first matching attribute, or null when the property carries none.
            // AttributeUsage leaves AllowMultiple false, so at most one can be declared.
            return propertyDescriptor.Attributes.OfType<MillisecondsEditorParametersAttribute>().FirstOrDefault();
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// Specifies which time unit up-downs to display.
        /// </summary>
        public TimeUnitCombination UpDownsToDisplay { get; private set; }

        /// <summary>
        /// Specifies which time unit textboxes to display.
        /// </summary>
        public TimeUnits TextBoxesToDisplay { get; private set; }

        /// <summary>
        /// Minimum value, in milliseconds.
        /// Disabled value exceptionally may be less than this value.
        /// </summary>
        public double MinValue { get; private set; }

        /// <summary>
        /// Maximum value, in milliseconds.
        /// </summary>
        public double MaxValue { get; private set; }

        /// <summary>
        /// Decimal places of the last unit; overrides the value in <see cref="TimeUnitCombination"/>.
        /// </summary>
        public int LastUnitDecimalPlaces { get; private set; }

        /// <summary>
        /// Whether to allow disabling (with the value of the disabled checkbox is checked).
        /// </summary>
        public bool AllowDisabling { get; private set; }

        /// <summary>
        /// Denotes the value used with the checkbox is unchecked.
        /// </summary>
        public double DisabledValue { get; private set; }

        #endregion
    }
}
