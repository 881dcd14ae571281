/*
 * Models an analog data item: engineering units, a mandatory normal-operation range (EURange) and
 * an optional instrument range, each mapped to a browse path under the node and layered on the
 * value, status and precision members it inherits. Both range setters reject single-value ranges
 * and NaN bounds. EURange also rejects null, which keeps the object invariant on its backing
 * field. The default range is UARange.Empty, and the Reset, ShouldSerialize and IsDefault members
 * all compare against that one value. ToString adds units and ranges to the base text only while
 * no exception is held.
 */
namespace BriviNex.EasyOpc.UA.DataAccess
{
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Text;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.Modelling;

#endregion


    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=2368")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class UAAnalogItemNode<TValue, TAttribute> : UADataItemNode<TValue, TAttribute>
    {
        #region Object Invariant

        /// <summary>
        /// Code Contracts checks this invariant at the exits of public members. The EURange
        /// setter's null check is what keeps _euRange from becoming null through the public
        /// surface.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_euRange != null);
        }

        #endregion

        #region EngineeringUnits

        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DataItem’s")]
        [UANode(BrowsePath = ".[EngineeringUnits]")]
        [UAData]
        [DefaultValue(null)]
        [Description("Specifies the units for the DataItem’s value (e.g., DEGC, hertz, seconds).")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [CanBeNull]
        public UAEUInformation EngineeringUnits { get; set; }

        #endregion

        #region EURange

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UARange _euRange;

        /// <summary>
        /// Designers and property grids find this ResetEURange/ShouldSerializeEURange pair by name
        /// under the System.ComponentModel convention. The reset goes through the EURange setter,
        /// so the default range must pass the same null, single-value and NaN checks as any
        /// caller's value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected void ResetEURange()
        {
            EURange = DefaultEURange;
        }

        /// <summary>
        /// Uses the != comparison against UARange.Empty, so a serializer or designer only persists
        /// EURange after it has been replaced.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected bool ShouldSerializeEURange()
        {
            return EURange != DefaultEURange;
        }

        [Description("Determines whether the EURange property is set to its default value.")]
        [Category("Classification")]
        [DefaultValue(true)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EURange")]
        public bool IsDefaultEURange
        {
            // Read-only view of the same comparison ShouldSerializeEURange makes, inverted. It is
            // exposed under the Classification category.
            get { return EURange == DefaultEURange; }
        }

        [NotNull]
        private static UARange DefaultEURange
        {
            get
            {
                // Code Contracts postcondition promising callers a non-null result; UARange.Empty
                // is returned for it.
                ContractUtils.EnsuresNotNullResult<UARange>();

                return UARange.Empty;
            }
        }

        #endregion

        #region InstrumentRange

        /// <summary>
        /// Null means no instrument range is set; ToString then leaves the InstrumentRange part
        /// out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private UARange _instrumentRange;

        [UANode(BrowsePath = ".[InstrumentRange]")]
        [UAData]
        [DefaultValue(null)]
        [Description("Defines the value range that can be returned by the instrument.")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [CanBeNull]
        public UARange InstrumentRange
        {
            get
            {
                return _instrumentRange;
            }
            set
            {
                // Each check passes when value is null, so the range can be cleared. Otherwise,
                // Low 0 and High 0 fail the first check as an empty range, and Low NaN fails the
                // second check with its own message. The field is only assigned after all three
                // checks pass.
                Contract.Requires<ArgumentException>((value == null) || (!value.IsSingleValue),
                    "The InstrumentRange property of OPC-UA AnalogItem node cannot contain an empty range (a range with the same High and Low values).");
                Contract.Requires<ArgumentException>((value == null) || (!Double.IsNaN(value.Low)),
                    "The InstrumentRange.Low property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");
                Contract.Requires<ArgumentException>((value == null) || (!Double.IsNaN(value.High)),
                    "The InstrumentRange.High property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");

                _instrumentRange = value;
            }
        }

        #endregion

        #region ToString

        [NotNull]
        public override string ToString()
        {
            // The base text comes first. It is "*** message" when an exception is held, or "Value:
            // ..." otherwise.
            var resultBuilder = new StringBuilder();

            resultBuilder.Append(base.ToString());

            // While an exception is held, the base text already reports the error, so units and
            // ranges would only add noise and are skipped.
            if (Exception == null)
            {
                if (EngineeringUnits != null)
                    resultBuilder.AppendFormat(CultureInfo.InvariantCulture, " {0}", EngineeringUnits);

                // EURange is always appended because it is declared non-null, while units and
                // InstrumentRange are only appended when present. For a value of 12.5 with no
                // units or instrument range set, the text is "Value: 12.5; EURange: " followed by
                // the range's own text.
                resultBuilder.AppendFormat(CultureInfo.InvariantCulture, "; EURange: {0}", EURange);

                if (InstrumentRange != null)
                    resultBuilder.AppendFormat(CultureInfo.InvariantCulture, "; InstrumentRange: {0}", InstrumentRange);
            }

            return resultBuilder.ToString();
        }

        #endregion

        #region Properties - FiniteExclusiveEURange

        #region EURange

        /// <summary>
        /// Mandatory, unlike the other two properties. InvalidValue declares null as a value that
        /// fails with ArgumentNullException, which matches the setter's first check.
        /// </summary>
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableProperty")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.MandatoryProperty")]
        [Description("Defines the value range likely to be obtained in normal operation. It is intended for such use as automatically scaling a bar graph display.")]
        [NotNull]
        [UANode(BrowsePath = ".[EURange]")]
        [UAData]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UARange EURange
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UARange>();

                return _euRange;
            }
            set
            {
                // Null is refused here first, so the "value == null" alternatives in the next
                // three checks never decide the outcome. What remains are the single-value and NaN
                // tests, the same ones InstrumentRange applies.
                ContractUtils.RequiresNotNull(value, "value");
                Contract.Requires<ArgumentException>((value == null) || (!value.IsSingleValue),
                                                     "The EURange property of OPC-UA AnalogItem node cannot contain an empty range (a range with the same High and Low values).");
                Contract.Requires<ArgumentException>((value == null) || (!Double.IsNaN(value.Low)),
                                                     "The EURange.Low property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");
                Contract.Requires<ArgumentException>((value == null) || (!Double.IsNaN(value.High)),
                                                     "The EURange.High property of OPC-UA AnalogItem node cannot contain a NaN value (not a number).");

                _euRange = value;
            }
        }

        #endregion

        #endregion
    }
}
