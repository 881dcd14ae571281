/*
 * Models an analog item node: on top of the data item node's value state it adds a mandatory
 * engineering-unit range, an optional instrument range and optional engineering units. The
 * constructor seeds EURange with a fresh -100..100 range, so the non-null rule holds before any
 * caller assigns one. Both range setters reject NaN bounds and ranges whose Low equals High.
 * ToString extends the base text with units and ranges only when no exception is recorded.
 * ResetEURange and ShouldSerializeEURange follow the component-model Reset/ShouldSerialize naming
 * pattern, which lets a designer restore or skip the default range.
 */
using System;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.Modelling;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    /// <summary>
    /// UAAnalogItemNode
    /// OPC-UA AnalogItemType node class (generated).
    /// </summary>
    /// <typeparam name="TValue">The type parameter describing the .NET Type of the value of the node.</typeparam>
    /// <typeparam name="TAttribute">The type parameter describing the type of the Value attribute of the node.</typeparam>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2368")]
    public class UAAnalogItemNode<TValue, TAttribute> : UADataItemNode<TValue, TAttribute>
    {
        /// <summary>
        /// Never null after construction: the constructor assigns the default range and the EURange
        /// setter refuses null.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UARange _euRange;
        /// <summary>
        /// Null means no instrument range was supplied; the setter accepts null but rejects NaN
        /// bounds and single-value ranges.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UARange _instrumentRange;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAnalogItemNode()
        {
            // Seeds the mandatory range so EURange is never null, even on a node that has not yet
            // been read from a server.
            EURange = DefaultEURange;
        }

        /// <summary>
        /// Defines the value range that can be returned by the instrument.
        /// </summary>
        [Description("Defines the value range that can be returned by the instrument.")]
        [UAData]
        [UANode(BrowsePath = ".[InstrumentRange]")]
        [DefaultValue(null)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [CanBeNull]
        public UARange InstrumentRange
        {
            get { return (_instrumentRange); }
            set
            {
                // The value == null guard in each check lets null through while keeping the range
                // tests from dereferencing it; a range such as Low 5, High 5 is refused.
                Contract.Requires<ArgumentException>(value == null || (!value.IsSingleValue), "The InstrumentRange property of OPC-UA AnalogItem node cannot contain an empty range (a range with the same High and Low values).");
                Contract.Requires<ArgumentException>(value == null || (!double.IsNaN(value.Low)), "The InstrumentRange.Low property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");
                Contract.Requires<ArgumentException>(value == null || (!double.IsNaN(value.High)), "The InstrumentRange.High property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");
                _instrumentRange = value;
            }
        }

        /// <summary>
        /// Defines the value range likely to be obtained in normal operation. It is intended for such use as automatically scaling a bar graph display.
        /// </summary>
        [Description("Defines the value range likely to be obtained in normal operation. It is intended for such use as automatically scaling a bar graph display.")]
        [UAData]
        [UANode(BrowsePath = ".[EURange]")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.MandatoryProperty")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [NotNull]
        public UARange EURange
        {
            get { return (_euRange); }
            set
            {
                // Null is refused first, so the null guards in the three checks that follow never
                // let null through here.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                Contract.Requires<ArgumentException>(value == null || (!value.IsSingleValue), "The EURange property of OPC-UA AnalogItem node cannot contain an empty range (a range with the same High and Low values).");
                Contract.Requires<ArgumentException>(value == null || (!double.IsNaN(value.Low)), "The EURange.Low property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");
                Contract.Requires<ArgumentException>(value == null || (!double.IsNaN(value.High)), "The EURange.High property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");
                _euRange = value;
            }
        }

        /// <summary>
        /// Specifies the units for the DataItem’s value (e.g., DEGC, hertz, seconds).
        /// </summary>
        [Description("Specifies the units for the DataItem’s value (e.g., DEGC, hertz, seconds).")]
        [UAData]
        [UANode(BrowsePath = ".[EngineeringUnits]")]
        [DefaultValue(null)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DataItem’s")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [CanBeNull]
        public UAEUInformation EngineeringUnits { get; set; }

        /// <summary>
        /// Determines whether the EURange property is set to its default value.
        /// </summary>
        [Description("Determines whether the EURange property is set to its default value.")]
        [Category("Classification")]
        [DefaultValue(true)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EURange")]
        public bool IsDefaultEURange
        {
            // DefaultEURange builds a new (-100, 100) instance on every read, so this result
            // depends on how UARange defines ==.
            get { return (EURange == DefaultEURange); }
        }

        /// <summary>
        /// Provides a detailed string representation of the object.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(base.ToString());

            // When an exception is recorded, the base text is already "*** message", so unit and
            // range details are left out.
            if (Exception == null)
            {
                if (EngineeringUnits != null)
                    builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, " {0}", EngineeringUnits);

                // With no units and no instrument range this yields "Value: 12.5; EURange: "
                // followed by the range's own text.
                builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "; EURange: {0}", EURange);

                if (InstrumentRange != null)
                    builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "; InstrumentRange: {0}", InstrumentRange);
            }
            return (builder.ToString());
        }

        /// <summary>
        /// Component-model Reset method, found by name; it restores the -100..100 default.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="TurnOff")]
        protected void ResetEURange()
        {
            EURange = DefaultEURange;
        }

        /// <summary>
        /// Component-model ShouldSerialize method; the default range is left out of serialized
        /// output.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="TurnOff")]
        protected bool ShouldSerializeEURange()
        {
            return (EURange != DefaultEURange);
        }


        /// <summary>
        /// Returns a fresh instance on every read, so no two nodes ever share the same default
        /// range object.
        /// </summary>
        [NotNull]
        private static UARange DefaultEURange
        {
            get { return (new UARange(-100.0, 100.0)); }
        }
    }
}
