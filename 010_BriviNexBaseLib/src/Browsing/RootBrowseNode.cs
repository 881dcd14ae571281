using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The root node of a browse tree. All root nodes of one type are equal, so a root node created anew (for
    /// example, for a browse path) denotes the same root as the one the browseables were built with.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(false), CLSCompliant(true)]
    public class RootBrowseNode
    {
        public override bool Equals([CanBeNull] object obj)
        {
            return (obj != null) && (obj.GetType() == GetType());
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        public override string ToString()
        {
            return "Root";
        }
    } // RootBrowseNode
} // BriviNex.BaseLib.Browsing
