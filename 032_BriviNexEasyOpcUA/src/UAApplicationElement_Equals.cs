using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// OPC-UA application element.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////
    public partial class UAApplicationElement
    {
        #region // Public methods
        //
        // Public methods
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public override bool Equals([CanBeNull] object obj)
        {
            // A null argument is never equal, and the same reference is always equal without
            // comparing the fields.
            if (Object.ReferenceEquals(null, obj))
                return false;
            if (Object.ReferenceEquals(this, obj))
                return true;
            // An exact type check is used, so an instance of a derived class never equals a base
            // instance.
            if (obj.GetType() != GetType())
                return false;
            return Equals((UAApplicationElement) obj);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public override int GetHashCode()
        {
            unchecked
            {
                // Any null string property throws here, so hashing relies on the non-null
                // invariant. Multiplying by 397 in an unchecked context lets overflow wrap instead
                // of throwing. The hash mixes the same seven members that Equals compares, so
                // equal elements always hash alike.
                Int32 result = ProductUriString.GetHashCode();
                result = (result*397) ^ GatewayServerUriString.GetHashCode();
                result = (result*397) ^ DiscoveryUriString.GetHashCode();
                result = (result*397) ^ DiscoveryProfileUriString.GetHashCode();
                result = (result*397) ^ ApplicationUriString.GetHashCode();
                result = (result*397) ^ (Int32) ApplicationType;
                result = (result*397) ^ ApplicationName.GetHashCode();
                return result;
            }
        }
        #endregion


        #region // Protected methods
        //
        // Protected methods
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAApplicationElement other)
        {
            // Every field uses ordinal comparison, so URIs that differ only in case are different
            // elements.
            ContractUtils.RequiresNotNull(other, "other");

            return
                string.Equals(ApplicationName, other.ApplicationName) &&
                ApplicationType == other.ApplicationType &&
                string.Equals(ApplicationUriString, other.ApplicationUriString) &&
                string.Equals(DiscoveryProfileUriString, other.DiscoveryProfileUriString) &&
                string.Equals(DiscoveryUriString, other.DiscoveryUriString) &&
                string.Equals(GatewayServerUriString, other.GatewayServerUriString) &&
                string.Equals(ProductUriString, other.ProductUriString);
        }
        #endregion
    }
}
