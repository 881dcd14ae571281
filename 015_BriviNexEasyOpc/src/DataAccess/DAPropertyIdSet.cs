using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Represents a collection of OPC DA Properties.
    /// </summary>
    #region Has to be replicated from the base class (serialization attributes are not inherited)
    [Serializable()]
    #endregion
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    public class DAPropertyIdSet : System.Collections.Generic.HashSet<DAPropertyId>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyIdSet"/> class.
        /// </summary>
        public DAPropertyIdSet()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyIdSet"/> class,
        /// using the specified collection.
        /// </summary>
        /// <param name="collection"></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="collection"/> is <b>null</b>.</exception>
        public DAPropertyIdSet([NotNull] System.Collections.Generic.IEnumerable<DAPropertyId> collection)
            : base(collection)
        {
            // The base constructor runs first, so a null collection fails inside HashSet before
            // this check is reached; the check keeps the documented exception explicit.
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyIdSet"/> class
        /// with the specified serialization information and streaming context.
        /// </summary>
        /// <param name="info">The object that holds the serialization information.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected DAPropertyIdSet([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reached only during deserialization; the base restores the items from info.
            if (info == null)
                throw new ArgumentNullException(nameof(info));
        }
        #endregion

        #region Static properties
        #region Alarm&Events

        /// <summary>
        /// Alarm&amp;Event set.
        /// </summary>
        [NotNull]
        public static DAPropertyIdSet AlarmAndEventsSet
        {
            get
            {
                // Every call builds a fresh set, so callers may modify the result without
                // affecting later calls or other callers.
                return new DAPropertyIdSet(new DAPropertyId[] {
                    DAPropertyIds.ConditionStatus,
                    DAPropertyIds.AlarmQuickHelp,
                    DAPropertyIds.AlarmAreaList,
                    DAPropertyIds.PrimaryAlarmArea,
                    DAPropertyIds.ConditionLogic,
                    DAPropertyIds.LimitExceeded,
                    DAPropertyIds.Deadband,
                    DAPropertyIds.HiHiLimit,
                    DAPropertyIds.HiLimit,
                    DAPropertyIds.LoLimit,
                    DAPropertyIds.LoLoLimit,
                    DAPropertyIds.RateChangeLimit,
                    DAPropertyIds.DeviationLimit,
                    DAPropertyIds.SoundFile });
            }
        }

        #endregion
        #region Basic


        /// <summary>
        /// Basic OPC Foundation set.
        /// </summary>
        [NotNull]
        public static DAPropertyIdSet BasicSet
        {
            // Union of the two groups; changing either group changes this set too.
            get { return DAPropertyIdSet.BasicSetNoVtq + DAPropertyIdSet.VtqSet; }
        }

        /// <summary>
        /// Basic OPC Foundation set, minus Value (Property ID 2), Quality (Property ID 3) and
        /// Timestamp (Property ID 4).</summary>
        [NotNull]
        public static DAPropertyIdSet BasicSetNoVtq
        {
            get
            {
                // Value, Quality and Timestamp are kept out of this group so callers can ask for
                // item attributes without the live value triple.
                return new DAPropertyIdSet(new DAPropertyId[] {
                    DAPropertyIds.DataType,
                    DAPropertyIds.AccessRights,
                    DAPropertyIds.ScanRate,
                    DAPropertyIds.EuType,
                    DAPropertyIds.EuInfo });
            }
        }

        /// <summary>
        /// Extension set.
        /// </summary>
        [NotNull]
        public static DAPropertyIdSet ExtensionSet
        {
            get
            {
                return new DAPropertyIdSet(new DAPropertyId[] {
                    DAPropertyIds.EngineeringUnits,
                    DAPropertyIds.Description,
                    DAPropertyIds.HighEu,
                    DAPropertyIds.LowEu,
                    DAPropertyIds.HighIr,
                    DAPropertyIds.LowIr,
                    DAPropertyIds.CloseLabel,
                    DAPropertyIds.OpenLabel,
                    DAPropertyIds.TimeZone });
            }
        }

        /// <summary>
        /// OPC Foundation set.
        /// </summary>
        [NotNull]
        public static DAPropertyIdSet OpcFoundationSet
        {
            get
            {
                // Basic plus recommended, so this set holds the VTQ triple, the basic attributes,
                // the extension group and the alarm group.
                return BasicSet + RecommendedSet;
            }
        }

        /// <summary>
        /// Recommended OPC Foundation set.
        /// </summary>
        [NotNull]
        public static DAPropertyIdSet RecommendedSet
        {
            // The extension and alarm groups share no identifiers, so the union holds 9 + 14 = 23
            // entries, given that the identifiers in each group are distinct.
            get { return DAPropertyIdSet.ExtensionSet + DAPropertyIdSet.AlarmAndEventsSet; }
        }

        /// <summary>
        /// Value (Property ID 2), Quality (Property ID 3) and Timestamp (Property ID 4) set.
        /// </summary>
        [NotNull]
        public static DAPropertyIdSet VtqSet
        {
            get
            {
                // Each property getter returns a new instance, so a union such as BasicSet
                // allocates several intermediate sets.
                return new DAPropertyIdSet(new DAPropertyId[] {
                    DAPropertyIds.Value,
                    DAPropertyIds.Quality,
                    DAPropertyIds.Timestamp });
            }
        }
        #endregion
        #endregion

        #region Object
        #pragma warning disable 1591


        /// <summary>
        /// Defined through == so that the two operators can never disagree.
        /// </summary>
        public static bool operator !=([CanBeNull] DAPropertyIdSet first, [CanBeNull] DAPropertyIdSet second)
        {
            return !(first == second);
        }

        /// <summary>
        /// The result is a new set; neither operand is modified.
        /// </summary>
        [NotNull]
        public static DAPropertyIdSet operator +([NotNull] DAPropertyIdSet first, [NotNull] DAPropertyIdSet second)
        {
            // The cast to object avoids calling the overloaded == operator, which would otherwise
            // recurse into Equals.
            if ((object)first == null)
                throw new ArgumentNullException(nameof(first));
            if ((object)second == null)
                throw new ArgumentNullException(nameof(second));

            // Duplicates are dropped: a union of {2,3} and {3,4} gives {2,3,4}.
            return DAPropertyIdSet.Add(first, second);
        }

        /// <summary>
        /// This compares contents, not references, so two separately built sets with the same
        /// identifiers compare equal.
        /// </summary>
        public static bool operator ==([CanBeNull] DAPropertyIdSet first, [CanBeNull] DAPropertyIdSet second)
        {
            return DAPropertyIdSet.Equals(first, second);
        }

        #region Other static methods

        /// <summary>
        /// Gets the union of two sets.
        /// </summary>
        /// <param name="first">First set.</param>
        /// <param name="second">Second set.</param>
        /// <returns>The union.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="first"/> is <b>null</b>.</exception>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="second"/> is <b>null</b>.</exception>
        [NotNull]
        public static DAPropertyIdSet Add([NotNull] DAPropertyIdSet first, [NotNull] DAPropertyIdSet second)
        {
            if ((object)first == null)
                throw new ArgumentNullException(nameof(first));
            if ((object)second == null)
                throw new ArgumentNullException(nameof(second));

            // Union removes duplicates with the default equality of DAPropertyId, which is also
            // what the new HashSet uses.
            return new DAPropertyIdSet(System.Linq.Enumerable.Union(first, second));
        }

        /// <summary>
        /// Returns a value indicating whether its two arguments are either both <b>null</b>
        /// or have the same value.</summary>
        /// <param name="first">First item.</param>
        /// <param name="second">Second item.</param>
        /// <returns>True if both arguments are either both null or
        /// have the same value.</returns>
        public static bool Equals([CanBeNull] DAPropertyIdSet first, [CanBeNull] DAPropertyIdSet second)
        {
            // This also covers the case where both are null.
            if (object.ReferenceEquals(first, second))
                return true;
            if (object.ReferenceEquals(first, null) || object.ReferenceEquals(second, null))
                return false;
            // The call goes to the instance override, so the result depends on content regardless
            // of insertion order.
            return first.Equals(second);
        }

        #endregion
        #pragma warning restore 1591

        /// <summary>
        /// Determines whether the specified Object is equal to the current DAPropertyIdSet object.
        /// </summary>
        /// <param name="obj">The Object to compare with the current <see cref="DAPropertyIdSet"/> object.</param>
        /// <returns>True if the sets are equal.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // If obj is null, or represents a different type of the object
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            // Safe downcast after testing types
            DAPropertyIdSet other = (DAPropertyIdSet)obj;

            // Let the base class test for items
            return SetEquals(other);
        }

        /// <summary>
        /// Serves as a hash function for the current <see cref="DAPropertyIdSet"/> object.
        /// </summary>
        /// <returns>A hash code for the current DAPropertyIdSet object.</returns>
        public override int GetHashCode()
        {
            // XOR is order-independent, matching SetEquals, so equal sets hash alike. An empty set
            // hashes to 0, and a pair of identifiers with equal hashes cancels out.
            int result = 0;
            foreach (DAPropertyId item in this)
                result ^= item.GetHashCode();
            return result;
        }
        #endregion Object
    }
}
