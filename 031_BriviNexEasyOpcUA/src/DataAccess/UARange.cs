namespace BriviNex.EasyOpc.UA.DataAccess
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// This structure defines the OPC-UA <b>Range</b> for a value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The <see cref="UARange"/> structure represents a closed range of values
    /// (floating-point numbers with double precision). 
    /// </para>
    /// </remarks>
    [Designable]
    [ComVisible(true)]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("This structure defines the OPC-UA Range for a value.")]
    [Instances("BriviNex.EasyOpcUAFactory.DataAccess.UARangeInstances, BriviNex.EasyOpcUAFactory")]
    [Instances(typeof(UARange))]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UARange))]
    [Guid("9BB59BA3-1743-4A0B-B6C5-3B3CA389B0E7")]
    public class UARange : _UARange
    {
        #region Constructors and Destructor

        /// <summary>
        /// Creates an instance with default property values.
        /// </summary>
        public UARange()
            : this(0.0, 0.0)
        {
        }

        /// <summary>
        /// Creates an instance with specified property <b>Low</b> and <b>High</b> values.
        /// </summary>
        /// <param name="low">Initial value of the <see cref="Low"/> property.</param>
        /// <param name="high">Initial value of the <see cref="High"/> property.</param>
        public UARange(double low, double high)
        {
            // No ordering is enforced here, so Low may be greater than High. Such a range is
            // reported by IsReversed rather than rejected.
            Low = low;
            High = high;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Tests the equality of two <see cref="UARange"/> structures.
        /// </summary>
        /// <param name="left">Structure on the left hand side of the equality operator.</param>
        /// <param name="right">Structure on the right hand side of the equality operator.</param>
        /// <returns>
        /// The result of the operation.
        /// </returns>
        public static bool operator ==([CanBeNull] UARange left, [CanBeNull] UARange right)
        {
            // As for ==, object.Equals handles nulls before it calls the virtual Equals(object),
            // which avoids calling this operator again.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Tests the inequality of two <see cref="UARange"/> structures.
        /// </summary>
        /// <param name="left">Structure on the left hand side of the inequality operator.</param>
        /// <param name="right">Structure on the right hand side of the inequality operator.</param>
        /// <returns>
        /// The result of the operation.
        /// </returns>
        public static bool operator !=([CanBeNull] UARange left, [CanBeNull] UARange right)
        {
            return !object.Equals(left, right);
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Returns a new <see cref="UARange"/> instance with the value equal to the intersection of two specified
        /// ranges.
        /// </summary>
        /// <param name="first">First specified range.</param>
        /// <param name="second">Second specified range.</param>
        /// <remarks>
        /// Throws an <see cref="ArgumentNullException"/> if any of the arguments is <b>null</b>.
        /// Throws an <see cref="ArithmeticException"/> if the ranges are disjunctive.
        /// </remarks>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UARange Intersect([NotNull] UARange first, [NotNull] UARange second)
        {
            if (first == null)
                throw new ArgumentNullException("first");
            if (second == null)
                throw new ArgumentNullException("second");

            // Both inputs are compared through their bounds, so reversed ranges are treated as
            // normalised. For example, 10:0 intersected with 5:20 uses the bounds 0..10 and 5..20
            // and gives 5:10.
            var first2Low = Math.Max(first.LowBound, second.LowBound);
            var last2High = Math.Min(first.HighBound, second.HighBound);

            // Ranges that only touch are still accepted. For example, 0:5 intersected with 5:9
            // gives the single value 5:5. Only disjoint ranges throw, because no empty range can
            // be represented.
            if (last2High < first2Low)
                throw CannotRepresentEmptyRangeException();

            // The result is built from the low and high bounds, so it is always normalised even
            // when both inputs are reversed.
            return new UARange(first2Low, last2High);
        }

        [NotNull]
        private static ArithmeticException CannotRepresentEmptyRangeException()
        {
            return new ArithmeticException(Resource1.UARange_CannotRepresentEmptyRange);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the highest value in the range.
        /// </summary>
        /// <value>
        ///   The <see cref="T:System.Double"/> value. The default value is 0.0.
        /// </value>
        [ValidValue(0.0)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(double))]
        [DefaultValue(0.0)]
        [Description("Highest value in the range.")]
        public double High { get; set; }

        /// <summary>
        /// Gets the full <b>High</b> bound of the range.
        /// </summary>
        /// <value>
        ///   The value this property can be <see cref="Double.NaN"/>, <see cref="Double.PositiveInfinity"/> or
        /// <see cref="Double.NegativeInfinity"/>.
        /// </value>
        [DefaultValue(0.0)]
        [Description("The high bound of the range.")]
        public double HighBound
        {
            // For a reversed range the stored Low is the larger end. For example, Low 10 and High
            // 2 give HighBound 10.
            get { return IsReversed ? Low : High; }
        }

        /// <summary>
        /// Returns a boolean value indicating whether the range is reversed.
        /// </summary>
        /// <value>
        ///   The <see cref="T:System.Boolean"/> value. The default value is <b>false</b>.
        /// </value>
        [Category("Classification")]
        [Description("Determines whether the range is reversed.")]
        [DefaultValue(false)]
        public bool IsReversed
        {
            // Any comparison with NaN is false, so a range with a NaN end is never reported as
            // reversed.
            get { return Low > High; }
        }

        /// <summary>
        /// Returns a boolean value indicating whether the range represents single value, i.e. does not cover an
        /// interval of values.
        /// </summary>
        /// <value>
        ///   The <see cref="T:System.Boolean"/> value. The default value is <b>true</b> (for zero-sized
        /// range).
        /// </value>
        [Category("Classification")]
        [Description("Determines whether the range contains a single value only.")]
        [DefaultValue(true)]
        public bool IsSingleValue
        {
            // The default range 0:0 is single-valued. Its display string is "Empty" even though it
            // contains the value 0.
            get { return High == Low; }
        }

        /// <summary>
        /// Returns a boolean value indicating whether the range is normalized, i.e. <see cref="Low"/>
        /// ≤ <see cref="High"/>.
        /// </summary>
        /// <value>
        ///   The <see cref="T:System.Boolean"/> value. The default value is <b>true</b>.
        /// </value>
        [Category("Classification")]
        [Description("Determines whether the current range is normalized, i.e. its low limit is lower than or" +
                     " equal to its high limit.")]
        [DefaultValue(true)]
        public bool IsNormalized
        {
            // A range with equal ends counts as normalised, because only Low > High makes a range
            // reversed.
            get { return !IsReversed; }
        }

        /// <summary>
        /// Gets and sets the lowest value in the range.
        /// </summary>
        /// <value>
        ///   The <see cref="T:System.Double"/> value. The default value is 0.0.
        /// </value>
        [ValidValue(0.0)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(double))]
        [DefaultValue(0.0)]
        [Description("Lowest value in the range.")]
        public double Low { get; set; }

        /// <summary>
        /// Gets the lowest limit of the range.
        /// </summary>
        [Description("The low bound of the range.")]
        [DefaultValue(0.0)]
        public double LowBound
        {
            // LowBound mirrors HighBound. For example, Low 10 and High 2 give LowBound 2.
            get { return IsReversed ? High : Low; }
        }

        /// <summary>
        /// Gets the size of the range, as absolute difference between the <b>High</b> and <b>Low</b> values.
        /// </summary>
        [Description("The size of the range.")]
        [DefaultValue(0.0)]
        public double Size
        {
            // The absolute value makes the size independent of orientation. For example, Low 10
            // and High 2 give 8, the same as for 2:10.
            get { return Math.Abs(High - Low); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current
        /// <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current
        /// <see cref="T:System.Object"/>. </param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="T:System.Object"/> is equal to the current
        /// <see cref="T:System.Object"/>; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // As in the other value types, only the exact runtime type can be equal, which keeps
            // equality symmetric with derived classes.
            if (obj.GetType() != GetType())
                return false;
            return Equals((UARange) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // This hashes the same two fields that Equals compares, so equal ranges hash alike.
            // Because XOR is symmetric, 2:10 and 10:2 share a hash while not being equal.
            return Low.GetHashCode() ^ High.GetHashCode();
        }

        /// <summary>
        /// Determines whether a given value is in the current range.
        /// </summary>
        /// <param name="value">
        /// The value to be tested for inclusion within the current range of values.
        /// </param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="double"/> value is within the bounds of the current range,
        /// <b>false</b> otherwise.
        /// </returns>
        [Description("Determines whether a given value is in the current range.")]
        public bool InRange(double value)
        {
            // Both ends are inclusive, and the bounds make the test orientation-independent. For
            // example, Low 10 and High 0 contain 3, 0 and 10.
            return (LowBound <= value) && (value <= HighBound);
        }

        /// <summary>
        /// Modifies the current range its intersection with the value of the <paramref name="other"/> value.
        /// </summary>
        /// <param name="other"><see cref="UARange"/> to replace intersect with.</param>
        [Description("Modifies the current range its intersection with the specified range.")]
        public void IntersectWith([NotNull] UARange other)
        {
            if (other == null)
                throw new ArgumentNullException("other");

            // Intersect throws before anything is assigned, so a failed call leaves this range
            // unchanged. On success a reversed range becomes normalised.
            var result = Intersect(this, other);
            Low = result.Low;
            High = result.High;
        }

        /// <summary>
        /// Normalizes the current range, i.e. ensures that the low limit is lower than or equal to the high
        /// limit.
        /// </summary>
        [Description("Normalizes the current range, i.e. ensures that the low limit is lower than or equal to" +
                     " the high limit.")]
        public void Normalize()
        {
            double low = Low;
            double high = High;

            // The values are swapped only when strictly reversed. Equal ends, and ends involving
            // NaN, are left as they are.
            if (high < low)
            {
                Low = high;
                High = low;
            }
        }

        /// <summary>
        /// Returns the display string for the range.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // Every single-valued range, including the default 0:0, displays as "Empty" instead of
            // its value.
            if (IsSingleValue)
                return "Empty";

            // The invariant culture keeps the number format fixed. For example, Low 1.5 and High 2
            // always give "1.5:2", whatever the thread culture.
            var resultString =
                string.Format(CultureInfo.InvariantCulture, "{0}:{1}", Low, High);
            if (IsReversed)
            {
                resultString = string.Format(
                    CultureInfo.CurrentCulture,
                    "{0} (reversed!)", resultString);
            }
            return resultString;
        }

        /// <summary>
        /// Returns the display string of the range.
        /// </summary>
        string _UARange.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Modifies the current range its intersection with the specified range.
        /// </summary>
        /// <param name="other"><see cref="UARange"/> object.</param>
        /// <remarks>
        /// Modifies the current range its intersection with the specified range.
        /// Throws an <see cref="ArithmeticException"/> if the ranges don't overlap.
        /// </remarks>
        void _UARange.IntersectWith(object other)
        {
            // COM passes the range as object, so null is checked here. The cast then throws
            // InvalidCastException for any object that is not a UARange.
            if (other == null)
                throw new ArgumentNullException("other");

            IntersectWith((UARange) other);
        }

        /// <summary>
        /// Tests for structural equivalence of the instance data with another instance.
        /// </summary>
        /// <param name="other">The other instance.</param>
        /// <returns>
        /// <b>true</b> if the two instances are (structurally) equivalent,
        /// <b>false</b> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UARange other)
        {
            if (other == null)
                throw new ArgumentNullException("other");

            // Doubles are compared exactly with ==, so two ranges are equal only when both ends
            // match bit-for-bit in value.
            return Low == other.Low && High == other.High;
        }

        /// <summary>
        /// Returns the <see cref="Type"/> of the current instance.
        /// </summary>
        /// <remarks>
        /// It is never needed to call this method directly from C# code, but COM clients need this method.
        /// </remarks>
        Type _UARange.GetType()
        {
            // This explicit implementation exposes GetType through the COM interface, where the
            // inherited object method is not visible.
            return GetType();
        }

        #endregion
    }
}
