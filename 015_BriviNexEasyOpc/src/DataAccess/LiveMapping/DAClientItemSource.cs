using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Represents a mapping source connecting to a .NET client library.
    /// </summary>
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    public class DAClientItemSource : DAItemSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientItemSource"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="itemDescriptor">Item descriptor.</param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor)
            : this(serverDescriptor, itemDescriptor, null, null)
        {
            // The checks run after the chained constructor has already run, so a null argument
            // reaches the base constructor before it is rejected here.
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (itemDescriptor == null) throw new ArgumentNullException("itemDescriptor");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientItemSource"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="itemDescriptor">Item descriptor.</param>
        /// <param name="groupParameters">Group parameters.</param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAGroupParameters groupParameters)
            : this(serverDescriptor, itemDescriptor, groupParameters, null)
        {
            // Unlike the four-argument overload, this one rejects null group parameters.
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (itemDescriptor == null) throw new ArgumentNullException("itemDescriptor");
            if (groupParameters == null) throw new ArgumentNullException("groupParameters");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">Server descriptor. </param>
        /// <param name="itemDescriptor">Item descriptor. </param>
        /// <param name="readParameters">Read parameters. </param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAReadParameters readParameters)
            : this(serverDescriptor, itemDescriptor, null, readParameters)
        {
            // Unlike the four-argument overload, this one rejects null read parameters.
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (itemDescriptor == null) throw new ArgumentNullException("itemDescriptor");
            if (readParameters == null) throw new ArgumentNullException("readParameters");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">Server descriptor. </param>
        /// <param name="itemDescriptor">Item descriptor. </param>
        /// <param name="groupParameters">Group parameters.</param>
        /// <param name="readParameters">Read parameters. </param>
        public DAClientItemSource([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [CanBeNull] DAGroupParameters groupParameters,
            [CanBeNull] DAReadParameters readParameters)
            : base(serverDescriptor, itemDescriptor)
        {
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (itemDescriptor == null) throw new ArgumentNullException("itemDescriptor");
            // Either parameter object may be null; equality and hashing treat null as a distinct
            // value.
            GroupParameters = groupParameters;
            ReadParameters = readParameters;
        }

        #region Equality comparison

        /// <summary>
        /// Determines whether two objects of this type are equal.
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns>True if the two objects are equal; false otherwise.</returns>
        public static bool operator ==([CanBeNull] DAClientItemSource left, [CanBeNull] DAClientItemSource right)
        {
            // Routes through the virtual object Equals, so two nulls compare equal and a null
            // never equals an instance.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether two objects of this type are not equal.
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns>True if the two objects are not equal; false otherwise.</returns>
        public static bool operator !=([CanBeNull] DAClientItemSource left, [CanBeNull] DAClientItemSource right)
        {
            return !Equals(left, right);
        }

        #endregion // Equality comparison

        /// <summary>
        /// The OPC item involved in the operation.
        /// </summary>
        [Description("The OPC item involved in the operation.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        public DAItemDescriptor ItemDescriptor => (DAItemDescriptor)NodeDescriptor;

        /// <summary>
        /// An object containing subscription parameters, such as the requested update rate.
        /// </summary>
        [DefaultValue(null)]
        [CanBeNull]
        [Description("An object containing subscription parameters, such as the requested update rate.")]
        public DAGroupParameters GroupParameters { get; private set; }

        /// <summary>
        /// The read parameters (such as data source or value age).
        /// </summary>
        [DefaultValue(null)]
        [CanBeNull]
        [Description("The read parameters (such as data source or value age).")]
        public DAReadParameters ReadParameters { get; private set; }

        /// <summary>
        /// Gets the number of subscriptions tied to this source.
        /// </summary>
        [DefaultValue(0)]
        [Description("Gets the number of subscriptions tied to this source.")]
        public int SubscriptionCount { get; internal set; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>True if the specified object is equal to the current object; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Requires the exact runtime type, so an instance of a derived type never equals a
            // base instance even with the same descriptors.
            if (obj.GetType() != GetType())
                return false;
            return Equals((DAClientItemSource) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Unchecked because the multiply and XOR are meant to wrap on overflow rather than
            // throw.
            unchecked {
                int hashCode = base.GetHashCode();
                // Multiplying by 397 before mixing keeps equal group parameters from cancelling
                // the base hash outright.
                hashCode = (hashCode*397) ^ (GroupParameters == null ? 0 : GroupParameters.GetHashCode());
                // Read parameters are XORed without a multiplier, so swapping equal hashes between
                // the two parameter slots yields the same code; equality still tells them apart.
                hashCode = hashCode ^ (ReadParameters == null ? 0 : ReadParameters.GetHashCode());
                return hashCode;
            }
        }

        /// <summary>
        /// Gets the collection of mappings in this source.
        /// </summary>
        [NotNull]
        protected System.Collections.Generic.IEnumerable<DAClientItemMapping> Mappings
        {
            // Cast throws if any base mapping is not a client item mapping, so only those may be
            // attached to this source.
            get { return base.Mappings.Cast<DAClientItemMapping>(); }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DAClientItemSource other)
        {
            // Callers must pass a non-null instance of the same type; the object overload
            // guarantees this before calling.
            if (ReferenceEquals(other, null)) throw new ArgumentNullException("other");
            if (ReferenceEquals(this, other))
                return true;
            return base.Equals(other)
                   && Equals(other.GroupParameters, GroupParameters)
                   && Equals(other.ReadParameters, ReadParameters);
        }

        /// <summary>
        /// Kept separately from SubscriptionCount; this type never reads or writes it itself.
        /// </summary>
        internal int SubscriptionHandle { get; set; }

        /// <summary>
        /// Invoked when an item changes.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="eventArgs">Event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal void ItemChanged(
            [NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs eventArgs)
        {
            // The event arguments convert (explicitly) to a value-timestamp-quality result, shared
            // by every mapping below.
            DAVtqResult result = (DAVtqResult)eventArgs;
            // The subscription state must be the mapper that created it, or this cast throws.
            var mapper = (DAClientMapper) eventArgs.Arguments.State;
            foreach (var mapping in Mappings) {
                // Mappings that are attached but not subscribed receive no updates.
                if (!mapping.Subscribed)
                    continue;
                try {
                    // A failure in one mapping is reported and does not stop delivery to the
                    // remaining mappings.
                    mapping.SetResult(result);
                }
                catch (Exception exception) {
                    mapper.RaiseUpdateFailure(exception, this);
                }
            }
        }
    }
}
