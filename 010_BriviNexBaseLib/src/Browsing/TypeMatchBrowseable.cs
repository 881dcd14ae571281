using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A browseable in which two nodes of one of given types match by their type alone (for example, the
    /// root node of a browse path matches the root node of the tree). This is the <see cref="RootBrowseable"/>
    /// under the name that <c>BrowseableExtension.TypeMatch</c> gives it.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class TypeMatchBrowseable : RootBrowseable
    {
        public TypeMatchBrowseable([NotNull] IBrowseable baseBrowseable, [NotNull] ISet<Type> matchTypes)
            : base(baseBrowseable, matchTypes)
        {
            ContractUtils.RequiresNotNull(baseBrowseable, "baseBrowseable");
            ContractUtils.RequiresNotNull(matchTypes, "matchTypes");
        }
    } // TypeMatchBrowseable
} // BriviNex.BaseLib.Browsing
