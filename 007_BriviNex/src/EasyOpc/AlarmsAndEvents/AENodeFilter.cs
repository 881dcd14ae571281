using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;


// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    #region AENodeFilter class

    /// <summary>
    /// This class represents a node filter used for browsing specified start node of Alarms &amp;
    /// Events Condition Server hierarchical address space.
    /// </summary>
    /// <category>Alarms &amp; Events</category>
    /// <seealso cref="BriviNex.EasyOpc.AlarmsAndEvents.AEClient"/>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [BriviNex.BaseLib.Annotations.Designable]
    public sealed class AENodeFilter : ISerializable
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public AENodeFilter()
            : this(AEBrowseFilter.All, "")
        {
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="browseFilter">
        /// Represents the browse filter.
        /// </param>
        /// <param name="vendorFilter">
        /// Represents the vendor filter.
        /// Must not be null.
        /// </param>
        public AENodeFilter(AEBrowseFilter browseFilter, [NotNull] string vendorFilter)
        {
            // Only this constructor checks the vendor filter. The other two constructors pass an
            // empty string, so every instance starts with a non-null VendorFilter.
            Contract.Requires<System.ArgumentNullException>(vendorFilter != null, "vendorFilter");
            this.BrowseFilter = browseFilter;
            this.VendorFilter = vendorFilter;
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="browseFilter">
        /// Represents the browse filter.
        /// </param>
        public AENodeFilter(AEBrowseFilter browseFilter)
            : this(browseFilter, "")
        {
        }

        #endregion

        #region Object Serialization

        /// <summary>
        /// Deserializes an instance of the class. Provided for serialization purposes.
        /// </summary>
        /// <param name="info">
        /// Serialization information.
        /// </param>
        /// <param name="context">
        /// Serialization context.
        /// </param>
        private AENodeFilter([NotNull] SerializationInfo info, StreamingContext context)
        {
            // This constructor is private because the class is sealed; serialization locates it by
            // its signature. The keys must match those written in GetObjectData.
            this.BrowseFilter = info.GetObject<AEBrowseFilter>("BrowseFilter");
            // Assigning through the setter applies the non-null contract to deserialized data as
            // well.
            this.VendorFilter = info.GetStringNotNull("VendorFilter");
        }

        /// <summary>
        /// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">
        /// Serialization information.
        /// </param>
        /// <param name="context">
        /// Serialization context.
        /// </param>
        /// <exception cref="System.Security.SecurityException">
        /// The caller does not have the required permission.
        /// </exception>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);
            // Only these two members are written. A new member must be added both here and in the
            // deserialization constructor, under the same key.
            info.AddValue("BrowseFilter", this.BrowseFilter);
            info.AddValue("VendorFilter", this.VendorFilter);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Determines whether the specified instances of the class are equal.
        /// </summary>
        /// <param name="nodeFilter1">
        /// First AENodeFilter object, or null.
        /// </param>
        /// <param name="nodeFilter2">
        /// Second AENodeFilter object, or null.
        /// </param>
        /// <returns>
        /// True if the specified objects are equal; otherwise, false.
        /// </returns>
        public static bool operator ==([CanBeNull] AENodeFilter nodeFilter1, [CanBeNull] AENodeFilter nodeFilter2)
        {
            // ReferenceEquals is used instead of == so these checks do not recurse into this
            // operator. Two nulls compare equal; exactly one null compares unequal.
            if (ReferenceEquals(nodeFilter1, nodeFilter2))
                return true;
            if ((ReferenceEquals(nodeFilter1, null)) || (ReferenceEquals(nodeFilter2, null)))
                return false;
            return nodeFilter1.Equals(nodeFilter2);
        }

        /// <summary>
        /// Determines whether the specified instances of the class are not equal.
        /// </summary>
        /// <param name="nodeFilter1">
        /// First AENodeFilter object, or null.
        /// </param>
        /// <param name="nodeFilter2">
        /// Second AENodeFilter object, or null.
        /// </param>
        /// <returns>
        /// True if the specified objects are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=([CanBeNull] AENodeFilter nodeFilter1, [CanBeNull] AENodeFilter nodeFilter2)
        {
            return !(nodeFilter1 == nodeFilter2);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the browse filter.
        /// </summary>
        /// <value>
        /// The browse filter.
        /// </value>
        public AEBrowseFilter BrowseFilter { get; set; }

        /// <summary>
        /// Gets or sets the vendor filter.
        /// </summary>
        /// <value>
        /// The vendor filter.
        /// </value>
        [NotNull]
        public string VendorFilter
        {
            get
            {
                return _vendorFilter;
            }
            set
            {
                Contract.Requires(value != null);
                _vendorFilter = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">
        /// Object to compare with the current object.
        /// May be null.
        /// </param>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // This is an exact runtime type comparison. Because the class is sealed, it rejects
            // only objects of other types.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            var other = (AENodeFilter) obj;

            // String == is ordinal and case-sensitive, so vendor filters "Abc" and "abc" make two
            // filters unequal.
            return other.BrowseFilter == this.BrowseFilter
                && other.VendorFilter == this.VendorFilter;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// Hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses the same two members as Equals. Calling GetHashCode on VendorFilter
            // relies on it never being null, which every constructor and the setter require.
            return this.BrowseFilter.GetHashCode() ^ this.VendorFilter.GetHashCode();
        }

        #endregion

        #region Private fields
// ReSharper disable MemberInitializerValueIgnored
        private string _vendorFilter;
// ReSharper restore MemberInitializerValueIgnored
        #endregion
    }

    #endregion
}
