namespace BriviNex.BaseLib.Design
{
    using System;
    using System.ComponentModel;
    using System.Linq;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Forms.Common;
    using BriviNex.BaseLib.Diagnostics;

    /// <summary>
    /// Represents a set of editor parameters used with <see cref="MillisecondsDoubleEditor"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MillisecondsEditorParametersAttribute: Attribute
    {
        /// <summary>
        /// Constructor for disabling disallowed.
        /// </summary>
        /// <param name="upDownsToDisplay">
        /// Specifies the two time units to be displayed in two up-down controls.
        /// </param>
        /// <param name="textBoxesToDisplay">
        /// Specifies the time units to be displayed in text boxes.
        /// </param>
        /// <param name="minValue">
        /// The minimum value for the input. Must not exceed <see cref="MaxValue"/>.
        /// </param>
        /// <param name="maxValue">
        /// The maximum value for the input. Must not be less than <see cref="MinValue"/>.
        /// </param>
        /// <param name="lastUnitDecimalPlaces">
        /// Specifies how many decimal digits are shown for the smallest time unit.
        /// </param>
        public MillisecondsEditorParametersAttribute(
            TimeUnitCombination upDownsToDisplay, TimeUnits textBoxesToDisplay, double minValue, double maxValue,
            int lastUnitDecimalPlaces)
        {
            // The values are stored as given; the documented ordering of MinValue, MaxValue and
            // DisabledValue is up to the caller.
            UpDownsToDisplay = upDownsToDisplay;
            TextBoxesToDisplay = textBoxesToDisplay;
            MinValue = minValue;
            MaxValue = maxValue;
            LastUnitDecimalPlaces = lastUnitDecimalPlaces;
            // With disabling off, the 0 stored in DisabledValue is never applied by
            // MillisecondsDoubleEditor.
            AllowDisabling = false;
            DisabledValue = 0;
        }

        /// <summary>
        /// Constructor for disabling allowed.
        /// </summary>
        /// <param name="upDownsToDisplay">
        /// Specifies the two time units to be displayed in two up-down controls.
        /// </param>
        /// <param name="textBoxesToDisplay">
        /// Specifies the time units to be displayed in text boxes.
        /// </param>
        /// <param name="minValue">
        /// The minimum value for the input. Must not exceed <see cref="MaxValue"/>.
        /// </param>
        /// <param name="maxValue">
        /// The maximum value for the input. Must not be less than <see cref="MinValue"/>.
        /// </param>
        /// <param name="lastUnitDecimalPlaces">
        /// Specifies how many decimal digits are shown for the smallest time unit.
        /// </param>
        /// <param name="disabledValue">
        /// The value which means disabled. Must not be less than <see cref="MinValue"/> or more than <see cref="MaxValue"/>.
        /// </param>
        public MillisecondsEditorParametersAttribute(
            TimeUnitCombination upDownsToDisplay, TimeUnits textBoxesToDisplay, double minValue, double maxValue,
            int lastUnitDecimalPlaces, double disabledValue)
        {
            // The values are stored as given; DisabledValue should lie within MinValue to
            // MaxValue.
            UpDownsToDisplay = upDownsToDisplay;
            TextBoxesToDisplay = textBoxesToDisplay;
            MinValue = minValue;
            MaxValue = maxValue;
            LastUnitDecimalPlaces = lastUnitDecimalPlaces;
            // This constructor alone turns disabling on, so the editor applies DisabledValue.
            AllowDisabling = true;
            DisabledValue = disabledValue;
        }

        /// <summary>
        /// Finds an instance of <see cref="MillisecondsEditorParametersAttribute"/> associated with a property.
        /// </summary>
        /// <param name="propertyDescriptor">
        /// Property descriptor to examine.
        /// </param>
        [CanBeNull]
        public static MillisecondsEditorParametersAttribute FindMillisecondsEditorParametersAttribute(
            [NotNull] MemberDescriptor propertyDescriptor)
        {
            Always.RequiresNotNull(propertyDescriptor, nameof(propertyDescriptor));

            // AttributeUsage leaves AllowMultiple false, so a property declares at most one.
            // FirstOrDefault returns null when there is none.
            return propertyDescriptor.Attributes.OfType<MillisecondsEditorParametersAttribute>().FirstOrDefault();
        }

        /// <summary>
        /// Specifies the two time units to be displayed in two up-down controls.
        /// </summary>
        public TimeUnitCombination UpDownsToDisplay { get; }

        /// <summary>
        /// Specifies the time units to be displayed in text boxes.
        /// </summary>
        public TimeUnits TextBoxesToDisplay { get; }

        /// <summary>
        /// The minimum value for the input. Must not exceed <see cref="MaxValue"/>.
        /// </summary>
        public double MinValue { get; }

        /// <summary>
        /// The maximum value for the input. Must not be less than <see cref="MinValue"/>.
        /// </summary>
        public double MaxValue { get; }

        /// <summary>
        /// Specifies how many decimal digits are shown for the smallest time unit.
        /// </summary>
        public int LastUnitDecimalPlaces { get; }

        /// <summary>
        /// If true, disabling (using a CheckBox) is allowed.
        /// </summary>
        public bool AllowDisabling { get; }

        /// <summary>
        /// The value which means disabled. Must not be less than <see cref="MinValue"/> or more than <see cref="MaxValue"/>.
        /// </summary>
        public double DisabledValue { get; }
    }
}
