using System;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// The editor for collections of strings.
    /// </summary>
    public class StringSetEditor : HashSetEditor<string>
    {
        /// <summary>
        /// Creates a new form to display and edit the current collection.
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        protected override object CreateInstance(Type itemType)
        {
            // New entries start as an empty string. A second empty entry collapses into the first
            // when the set is refilled.
            return "";
        }
    }
}
