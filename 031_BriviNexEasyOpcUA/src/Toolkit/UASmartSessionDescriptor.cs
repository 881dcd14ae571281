using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region UASmartSessionDescriptor class

    /// <summary>
    /// UA-specific information uniquely identifying and characterizing a UA Smart Session.
    /// </summary>
    [ComVisible(false)]
    public class UASmartSessionDescriptor
    {
        /// <summary>
        /// Identifies a pooled session by endpoint plus the exact isolator instance; two equal but
        /// distinct isolators give different descriptors.
        /// </summary>
        public UASmartSessionDescriptor([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UASmartClientIsolator isolator)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(isolator != null, "isolator");

            this.EndpointDescriptor = endpointDescriptor;
            this.Isolator = isolator;
        }

        // Copy constructor: its own copy of the endpoint descriptor, the same isolator (the isolator identifies).
        public UASmartSessionDescriptor([NotNull] UASmartSessionDescriptor smartSessionDescriptor)
            : this(new UAEndpointDescriptor(smartSessionDescriptor.EndpointDescriptor), smartSessionDescriptor.Isolator)
        {
        }

        public static bool operator ==([CanBeNull] UASmartSessionDescriptor left,
            [CanBeNull] UASmartSessionDescriptor right)
        {
            // Object.Equals handles null on either side before calling the overridden Equals.
            return Object.Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UASmartSessionDescriptor left,
            [CanBeNull] UASmartSessionDescriptor right)
        {
            return !Object.Equals(left, right);
        }

        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        [NotNull]
        public UASmartClientIsolator Isolator { get; private set; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            // Steps 1-3 are for performance reasons.
            // Step 1: Check for null.
            if (Object.ReferenceEquals(null, obj))
                return false;

            // Step 2: Check for ReferenceEquals.
            if (ReferenceEquals(this, obj))
                return true;

            // Step 3: Check for same types.
            if (obj.GetType() != this.GetType())
                return false;

            // Reached only for a non-null object of exactly this runtime type, so the cast cannot
            // fail.
            return Equals((UASmartSessionDescriptor) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses only the endpoint, since the isolator is compared by reference;
            // descriptors that differ only in isolator share a hash, which is allowed.
            unchecked
            {
                var hash = 0;
                hash = (hash*397) ^ EndpointDescriptor.GetHashCode();
                return hash;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UASmartSessionDescriptor other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Isolator is compared by reference, not by value, so a copied isolator yields a
            // distinct descriptor.
            return EndpointDescriptor.Equals(other.EndpointDescriptor) &&
                   object.ReferenceEquals(Isolator, other.Isolator);
        }
    }

    #endregion
}
