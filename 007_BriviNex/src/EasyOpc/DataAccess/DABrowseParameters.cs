using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComInterop;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Contains parameters that control the browsing of OPC DA nodes (which nodes are returned).
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains parameters that control the browsing of OPC DA nodes.")]
    public class DABrowseParameters
    {
        [NotNull] private string _elementNameFilter = "";
        [NotNull] private string _vendorFilter = "";
        [NotNull] private VarType _dataTypeFilter = new VarType();

        /// <summary>
        /// Default constructor: all nodes.
        /// </summary>
        public DABrowseParameters()
            : this(DABrowseFilter.All)
        {
        }

        /// <summary>
        /// Constructor with a kind of nodes.
        /// </summary>
        public DABrowseParameters(DABrowseFilter browseFilter)
            : this(browseFilter, "", "")
        {
        }

        /// <summary>
        /// Constructor with a kind of nodes, an element name filter and a vendor filter.
        /// </summary>
        public DABrowseParameters(DABrowseFilter browseFilter, [NotNull] string elementNameFilter, [NotNull] string vendorFilter)
        {
            BrowseFilter = browseFilter;
            ElementNameFilter = elementNameFilter;
            VendorFilter = vendorFilter;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public DABrowseParameters([NotNull] DABrowseParameters browseParameters)
            : this(browseParameters.BrowseFilter, browseParameters.ElementNameFilter, browseParameters.VendorFilter)
        {
            DataTypeFilter = browseParameters.DataTypeFilter;
            AccessRightsFilter = browseParameters.AccessRightsFilter;
        }

        /// <summary>Parameters that return all nodes.</summary>
        [NotNull]
        public static DABrowseParameters Default { get { return new DABrowseParameters(); } }

        /// <summary>Parameters that return branches only.</summary>
        [NotNull]
        public static DABrowseParameters Branches { get { return new DABrowseParameters(DABrowseFilter.Branches); } }

        /// <summary>Parameters that return leaves only.</summary>
        [NotNull]
        public static DABrowseParameters Leaves { get { return new DABrowseParameters(DABrowseFilter.Leaves); } }

        /// <summary>Which kinds of nodes are returned.</summary>
        [Description("Which kinds of nodes are returned.")]
        public DABrowseFilter BrowseFilter { get; set; }

        /// <summary>A wildcard pattern the element names must match ("" for all).</summary>
        [NotNull]
        [Description("A wildcard pattern the element names must match.")]
        public string ElementNameFilter
        {
            get { return _elementNameFilter; }
            set { if (value == null) throw new ArgumentNullException("value"); _elementNameFilter = value; }
        }

        /// <summary>A vendor-specific filter ("" for none).</summary>
        [NotNull]
        [Description("A vendor-specific filter.")]
        public string VendorFilter
        {
            get { return _vendorFilter; }
            set { if (value == null) throw new ArgumentNullException("value"); _vendorFilter = value; }
        }

        /// <summary>The data type the leaves must have (empty for any).</summary>
        [NotNull]
        [Description("The data type the leaves must have.")]
        public VarType DataTypeFilter
        {
            get { return _dataTypeFilter; }
            set { if (value == null) throw new ArgumentNullException("value"); _dataTypeFilter = value; }
        }

        /// <summary>The access rights the leaves must have (<see cref="DAAccessRights.None"/> for any).</summary>
        [Description("The access rights the leaves must have.")]
        public DAAccessRights AccessRightsFilter { get; set; }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as DABrowseParameters;
            return (other != null) && (other.GetType() == GetType()) && (other.BrowseFilter == BrowseFilter) &&
                (other.ElementNameFilter == ElementNameFilter) && (other.VendorFilter == VendorFilter) &&
                Equals(other.DataTypeFilter, DataTypeFilter) && (other.AccessRightsFilter == AccessRightsFilter);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return BrowseFilter.GetHashCode() ^ ElementNameFilter.GetHashCode() ^ VendorFilter.GetHashCode();
        }
    } // DABrowseParameters


    /// <summary>
    /// The node filter of the raw interfaces: the same parameters as <see cref="DABrowseParameters"/>.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class DANodeFilter : DABrowseParameters
    {
        /// <summary>Default constructor: all nodes.</summary>
        public DANodeFilter()
        {
        }

        /// <summary>Constructor from browse parameters.</summary>
        public DANodeFilter([NotNull] DABrowseParameters browseParameters)
            : base(browseParameters)
        {
        }
    } // DANodeFilter
}
