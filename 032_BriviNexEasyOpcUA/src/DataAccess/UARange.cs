/*
 * Represents a numeric range as two doubles, Low and High, which may be stored in either order.
 * The bound properties, Size and InRange read the pair in sorted order, so they give the same
 * answers for a reversed range as for its normalized form. Normalize swaps the stored values to
 * make that order permanent. Equality compares both ends within a tolerance, and ToString formats
 * the pair with a marker for reversed or single-value ranges.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Math;
using BriviNex.BaseLib.Serialization;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    // ClassInterfaceType.None means COM clients see only the _UARange members.
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof (_UARange))]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.DataAccess.UARangeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof (UARange))]
    [ComVisible(true)]
    [Guid("9BB59BA3-1743-4A0B-B6C5-3B3CA389B0E7")]
    [Designable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [Description("This structure defines the OPC-UA Range for a value.")]
    public class UARange : _UARange
    {
        #region Construction

        // The default range is 0:0, which IsSingleValue reports as true and ToString shows as
        // "Empty".
        public UARange()
            : this(0, 0)
        {
        }

        // Stores the values as given without ordering them, so UARange(5, 2) keeps Low 5 and High
        // 2 and is reversed.
        public UARange(double low, double high)
        {
            Low = low;
            High = high;
        }

        // Copy constructor: reads Low and High from the source into a new, independent instance.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UARange([NotNull] UARange range)
            : this(range.Low, range.High)
        {
            // Contract
            ContractUtils.RequiresNotNull(range, "range");
        }

        #endregion

        #region Operators

        // Both operators use the static object.Equals, so two nulls are equal and one null is
        // unequal; otherwise the virtual Equals(object) decides.
        public static bool operator ==([CanBeNull] UARange left, [CanBeNull] UARange right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UARange left, [CanBeNull] UARange right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Properties

        /// <summary> GENERATED AS ADVANCED

        /// Highest value in the range.
        /// </summary>
        /// 
        /// <remarks>
        /// Type: System.Double.
        ///
        /// Default value: 0. 
        /// </remarks>
        [ValidValue(0d)]
        [PropertyBehavior(true)]
        [Description("Highest value in the range.")]
        [DefaultValue(0d)]
        [ValidValues(typeof (double))]
        public double High { get; set; }

        /// <summary>

        /// The high bound of the range.
        /// </summary>
        /// 
        /// <remarks>
        /// Default value: 0. 
        /// </remarks>
        [Description("The high bound of the range.")]
        [DefaultValue(0d)]
        public double HighBound
        {
            // The larger of the two stored values: High for a normalized range and Low for a
            // reversed one, so Low 5, High 2 gives 5.
            get
            {
                if (!IsReversed)
                    return High;
                return Low;
            }
        }

        /// <summary>

        /// Determines whether the range is reversed.
        /// </summary>
        /// 
        /// <remarks>
        /// Default value: false. 
        /// </remarks>
        [Description("Determines whether the range is reversed.")]
        [DefaultValue(false)]
        [Category("Classification")]
        public bool IsReversed
        {
            // True only when Low is strictly greater than High, so equal ends count as not
            // reversed.
            get { return Low > High; }
        }

        /// <summary>

        /// Determines whether the range contains a single value only.
        /// </summary>
        /// 
        /// <remarks>
        /// Default value: true. 
        /// </remarks>
        [Description("Determines whether the range contains a single value only.")]
        [DefaultValue(true)]
        [Category("Classification")]
        public bool IsSingleValue
        {
            // Uses exact floating-point comparison, unlike Equals, which allows a tolerance, so
            // ends that differ by any amount make the range not single-valued here.
            get { return High == Low; }
        }

        /// <summary>

        /// Determines whether the current range is normalized, i.e. its low limit is lower than or equal to its high limit.
        /// </summary>
        /// 
        /// <remarks>
        /// Default value: true. 
        /// </remarks>
        [Description("Determines whether the current range is normalized, i.e. its low limit is lower than or equal to its high limit.")]
        [DefaultValue(true)]
        [Category("Classification")]
        public bool IsNormalized
        {
            get { return !IsReversed; }
        }

        /// <summary> GENERATED AS ADVANCED

        /// Lowest value in the range.
        /// </summary>
        /// 
        /// <remarks>
        /// Type: System.Double.
        ///
        /// Default value: 0. 
        /// </remarks>
        [ValidValue(0d)]
        [PropertyBehavior(true)]
        [Description("Lowest value in the range.")]
        [DefaultValue(0d)]
        [ValidValues(typeof (double))]
        public double Low { get; set; }

        /// <summary>

        /// The low bound of the range.
        /// </summary>
        /// 
        /// <remarks>
        /// Default value: 0. 
        /// </remarks>
        [Description("The low bound of the range.")]
        [DefaultValue(0d)]
        public double LowBound
        {
            // The smaller of the two stored values, so Low 5, High 2 gives 2.
            get
            {
                if (!IsReversed)
                    return Low;
                return High;
            }
        }

        /// <summary>

        /// The size of the range.
        /// </summary>
        /// 
        /// <remarks>
        /// Default value: 0. 
        /// </remarks>
        [Description("The size of the range.")]
        [DefaultValue(0d)]
        public double Size
        {
            // An absolute difference, so order does not matter: 5:2 and 2:5 both have size 3.
            get { return Math.Abs(High - Low); }
        }

        #endregion

        #region Object Model

        // The exact runtime-type check means a subclass instance is never equal to a plain
        // UARange.
        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UARange) obj);
        }

        public override int GetHashCode()
        {
            return Low.GetHashCode() ^ High.GetHashCode();
        }

        [Description("Determines whether a given value is in the current range.")]
        public bool InRange(double value)
        {
            // Inclusive at both ends and based on the sorted bounds. For Low 5, High 2, the values
            // 2, 3.5 and 5 are in range and 5.1 is not.
            return (LowBound <= value) && (value <= HighBound);
        }

        [Description("Modifies the current range its intersection with the specified range.")]
        public void IntersectWith([NotNull] UARange other)
        {
            // Contract
            ContractUtils.RequiresNotNull(other, "other");

            // Middle
        }

        // Swaps the ends only when the range is reversed; Contract.Ensures records that
        // IsNormalized holds afterwards.
        [Description("Normalizes the current range, i.e. ensures that the low limit is lower than or equal to the high limit.")]
        public void Normalize()
        {
            // Contract
            Contract.Ensures(IsNormalized);

            // Middle
            if (IsReversed)
            {
                // The old Low is saved because the next line overwrites it.
                double low = Low;
                Low = High;
                High = low;
            }
        }

        [NotNull]
        private static ArithmeticException CannotRepresentEmptyRangeException()
        {
            // Contract
            ContractUtils.EnsuresNotNullResult<ArithmeticException>();

            // Middle
            return
                new ArithmeticException(
                    "It is not possible to represent an empty range as "
                    + ReflectionUtilities.GetDescribedClassName(StructType.FromType(typeof (UARange))) + ".");
        }

        // A single-value range, including the default 0:0, prints "Empty". Otherwise the ends are
        // written with the invariant culture, so Low 1.5, High 3 gives "1.5:3" and Low 5, High 2
        // gives "5:2 (reversed!)".
        [NotNull]
        public override string ToString()
        {
            if (IsSingleValue)
                return "Empty";
            string result = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", Low, High);
            if (IsReversed)
                result = string.Format(CultureInfo.CurrentCulture, "{0} (reversed!)", result);
            return result;
        }

        #endregion

        #region Internal Interface

        // COM-facing text, identical to ToString.
        string _UARange.DisplayString
        {
            get { return ToString(); }
        }

        // COM callers pass an untyped object. The cast throws InvalidCastException for a non-null
        // object that is not a UARange, while null passes through to the not-null check.
        void _UARange.IntersectWith(object other)
        {
            IntersectWith((UARange) other);
        }

        #endregion

        #region Equality Members

        // Passes each pair of ends to FloatingPointMath.AreAlmostEqual with the tolerance from
        // SystemUtilities.DoubleRelativeAccuracy instead of comparing them with ==. Both ends must
        // pass.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UARange other)
        {
            // Contract
            ContractUtils.RequiresNotNull(other, "other");

            // Middle
            double tolerance = SystemUtilities.DoubleRelativeAccuracy;
            return (FloatingPointMath.AreAlmostEqual(Low, other.Low, tolerance) &&
                    FloatingPointMath.AreAlmostEqual(High, other.High, tolerance));
        }

        #endregion

        #region Type

        // Lets COM clients obtain the runtime Type through _UARange.
        System.Type _UARange.GetType()
        {
            return GetType();
        }

        #endregion
    }
}
