using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Contains parameters that control the browsing of OPC-A&amp;E areas and sources.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains parameters that control the browsing of OPC Alarms and Events areas and sources.")]
    public class AEBrowseParameters
    {
        [NotNull]
        private string _nameFilter = "";

        [NotNull]
        private string _vendorFilter = "";

        /// <summary>Default constructor: areas and sources.</summary>
        public AEBrowseParameters()
            : this(AEBrowseFilter.All)
        {
        }

        /// <summary>Constructor with a kind of nodes.</summary>
        public AEBrowseParameters(AEBrowseFilter browseFilter)
            : this(browseFilter, "")
        {
        }

        /// <summary>Constructor with a kind of nodes and a name filter.</summary>
        public AEBrowseParameters(AEBrowseFilter browseFilter, [NotNull] string nameFilter)
        {
            BrowseFilter = browseFilter;
            NameFilter = nameFilter;
        }

        /// <summary>Parameters that return areas and sources.</summary>
        [NotNull]
        public static AEBrowseParameters Default { get { return new AEBrowseParameters(); } }

        /// <summary>Which kinds of nodes are returned.</summary>
        [Description("Which kinds of nodes are returned.")]
        public AEBrowseFilter BrowseFilter { get; set; }

        /// <summary>A wildcard pattern the names must match ("" for all).</summary>
        [NotNull]
        [Description("A wildcard pattern the names must match.")]
        public string NameFilter
        {
            get { return _nameFilter; }
            set { if (value == null) throw new ArgumentNullException("value"); _nameFilter = value; }
        }

        /// <summary>A vendor-specific filter.</summary>
        [NotNull]
        [Description("A vendor-specific filter.")]
        public string VendorFilter
        {
            get { return _vendorFilter; }
            set { if (value == null) throw new ArgumentNullException("value"); _vendorFilter = value; }
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as AEBrowseParameters;
            return (other != null) && (other.BrowseFilter == BrowseFilter) && (other.NameFilter == NameFilter) &&
                (other.VendorFilter == VendorFilter);
        }

        /// <inheritdoc/>
        public override int GetHashCode() { return BrowseFilter.GetHashCode() ^ NameFilter.GetHashCode(); }
    } // AEBrowseParameters
}
