using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Data;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Holds an OPC quality (the 16-bit OPC quality code: quality, substatus, limit and vendor bits).
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Holds an OPC quality.")]
    public class DAQuality
    {
        /// <summary>Quality bits of "good, non-specific".</summary>
        public const int GoodNonspecific = 0xC0;

        /// <summary>Quality bits of "uncertain, non-specific".</summary>
        public const int UncertainNonspecific = 0x40;

        /// <summary>Quality bits of "bad, non-specific".</summary>
        public const int BadNonspecific = 0x00;

        /// <summary>Mask of the quality bits.</summary>
        public const int QualityMask = 0xC0;

        /// <summary>
        /// Default constructor: "good, non-specific".
        /// </summary>
        public DAQuality()
            : this(GoodNonspecific)
        {
        }

        /// <summary>
        /// Constructor from an OPC quality code.
        /// </summary>
        public DAQuality(int qualityCode)
        {
            QualityCode = qualityCode;
        }

        /// <summary>The default quality ("good, non-specific").</summary>
        [NotNull]
        public static DAQuality Default { get { return new DAQuality(); } }

        /// <summary>"Good, non-specific".</summary>
        [NotNull]
        public static DAQuality Good { get { return new DAQuality(GoodNonspecific); } }

        /// <summary>"Bad, non-specific".</summary>
        [NotNull]
        public static DAQuality Bad { get { return new DAQuality(BadNonspecific); } }

        /// <summary>"Uncertain, non-specific".</summary>
        [NotNull]
        public static DAQuality Uncertain { get { return new DAQuality(UncertainNonspecific); } }

        /// <summary>The OPC quality code.</summary>
        [Description("The OPC quality code.")]
        public int QualityCode { get; set; }

        /// <summary>The quality bits of the code (0xC0 good, 0x40 uncertain, 0x00 bad).</summary>
        [Browsable(false)]
        public int QualityChoiceBitField { get { return QualityCode & QualityMask; } }

        /// <summary>Determines whether the quality is good.</summary>
        [Browsable(false)]
        public bool IsGood { get { return QualityChoiceBitField == GoodNonspecific; } }

        /// <summary>Determines whether the quality is uncertain.</summary>
        [Browsable(false)]
        public bool IsUncertain { get { return QualityChoiceBitField == UncertainNonspecific; } }

        /// <summary>Determines whether the quality is bad.</summary>
        [Browsable(false)]
        public bool IsBad { get { return QualityChoiceBitField == BadNonspecific; } }

        /// <summary>The technology-independent status of this quality.</summary>
        [Browsable(false)]
        public StatusInfo StatusInfo
        {
            get { return IsGood ? StatusInfo.Normal : (IsUncertain ? StatusInfo.Warning : StatusInfo.Error); }
        }

        /// <summary>Converts a quality code to a quality.</summary>
        public static implicit operator DAQuality(int qualityCode) { return new DAQuality(qualityCode); }

        /// <summary>Tests equality of the quality codes.</summary>
        public static bool operator ==([CanBeNull] DAQuality left, [CanBeNull] DAQuality right) { return Equals(left, right); }

        /// <summary>Tests inequality of the quality codes.</summary>
        public static bool operator !=([CanBeNull] DAQuality left, [CanBeNull] DAQuality right) { return !Equals(left, right); }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as DAQuality;
            return (other != null) && (other.QualityCode == QualityCode);
        }

        /// <inheritdoc/>
        public override int GetHashCode() { return QualityCode; }

        /// <inheritdoc/>
        public override string ToString()
        {
            string choice = IsGood ? "Good" : (IsUncertain ? "Uncertain" : (IsBad ? "Bad" : "Unknown"));
            return string.Format(CultureInfo.InvariantCulture, "{0} ({1})", choice, QualityCode);
        }
    } // DAQuality
}
