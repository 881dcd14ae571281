using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Standardized descriptor for a UA client session with related isolator.
    /// </summary>
    [ComVisible(false)]
    public class UASmartSessionDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartSessionDescriptor"/> class.
        /// </summary>
        /// <param name="endpointDescriptor">The endpoint descriptor.</param>
        /// <param name="isolator">The isolator.</param>
        public UASmartSessionDescriptor([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UASmartClientIsolator isolator)
        {
            // Both parts take part in equality, so a null in either would make Equals throw; they
            // are checked here so the invariant holds from construction on.
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(isolator, nameof(isolator));
            EndpointDescriptor = endpointDescriptor;
            Isolator = isolator;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartSessionDescriptor"/> class.
        /// </summary>
        /// <param name="smartSessionDescriptor">The smart session descriptor to copy data from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASmartSessionDescriptor([NotNull] UASmartSessionDescriptor smartSessionDescriptor)
            : this(new UAEndpointDescriptor(smartSessionDescriptor.EndpointDescriptor), smartSessionDescriptor.Isolator)
        {
            // This check runs only after the chained constructor has already read the argument's
            // EndpointDescriptor, so a null argument fails there first with a
            // NullReferenceException rather than the contract message.
            ContractUtils.RequiresNotNull(smartSessionDescriptor, nameof(smartSessionDescriptor));
            Contract.Requires(smartSessionDescriptor.EndpointDescriptor != null);
        }

        /// <summary>
        /// Gets the endpoint descriptor.
        /// </summary>
        /// <value>The endpoint descriptor.</value>
        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        /// <summary>
        /// Gets the isolator.
        /// </summary>
        /// <value>The isolator.</value>
        [NotNull]
        public UASmartClientIsolator Isolator { get; private set; }

        /// <summary>
        /// Determines whether the specified <see cref="UASmartSessionDescriptor"/> is equal to the current
        /// <see cref="UASmartSessionDescriptor"/>.
        /// </summary>
        /// <param name="left">The left <see cref="UASmartSessionDescriptor"/> to compare.</param>
        /// <param name="right">The right <see cref="UASmartSessionDescriptor"/> to compare.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UASmartSessionDescriptor"/> is equal to the current
        /// <see cref="UASmartSessionDescriptor"/>; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==([CanBeNull] UASmartSessionDescriptor left, [CanBeNull] UASmartSessionDescriptor right)
        {
            // The static object Equals handles null on either side and then calls the virtual
            // Equals(object), so two nulls compare equal and null against an instance does not.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="UASmartSessionDescriptor"/> is equal to the current
        /// <see cref="UASmartSessionDescriptor"/>.
        /// </summary>
        /// <param name="left">The left <see cref="UASmartSessionDescriptor"/> to compare.</param>
        /// <param name="right">The right <see cref="UASmartSessionDescriptor"/> to compare.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UASmartSessionDescriptor"/> is not equal to the current
        /// <see cref="UASmartSessionDescriptor"/>; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=([CanBeNull] UASmartSessionDescriptor left, [CanBeNull] UASmartSessionDescriptor right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="UASmartSessionDescriptor"/>.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="UASmartSessionDescriptor"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="UASmartSessionDescriptor"/>; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Exact type match is required, so an instance of a derived class never equals a base
            // instance even with identical parts.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((UASmartSessionDescriptor) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // Only the endpoint descriptor feeds the hash while equality also compares the
            // isolator; descriptors that differ only by isolator share a hash, which is allowed
            // since equal objects still hash alike.
            unchecked
            {
                var result = 0;
                // Starting from zero, the multiply by 397 has no effect for the first part, so the
                // result is just the endpoint descriptor's hash.
                result = (result * 397) ^ EndpointDescriptor.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="UASmartSessionDescriptor"/> is equal to the current
        /// <see cref="UASmartSessionDescriptor"/>.
        /// </summary>
        /// <param name="other">The <see cref="UASmartSessionDescriptor"/> to compare with the current object.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UASmartSessionDescriptor"/> is equal to the current
        /// <see cref="UASmartSessionDescriptor"/>; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UASmartSessionDescriptor other)
        {
            // The endpoint descriptor is compared by value, while the isolator is also compared
            // through its own Equals, which compares its five parameter groups by value.
            ContractUtils.RequiresNotNull(other, nameof(other));
            var result =
                EndpointDescriptor.Equals(other.EndpointDescriptor) &&
                Isolator.Equals(other.Isolator);
            return result;
        }

        /// <summary>
        /// Checked by Code Contracts only when runtime checking is enabled; the private setters
        /// keep both parts non-null after construction.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(EndpointDescriptor != null);
            Contract.Invariant(Isolator != null);
        }
    }
}
