using System;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A runtime attribute specifying the default namespace URI of the node IDs and browse names of a mapped type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class UANamespaceAttribute : Attribute
    {
        public UANamespaceAttribute([CanBeNull] string uriString)
        {
            UriString = uriString;
        }

        /// <summary>
        /// The namespace URI string.
        /// </summary>
        [CanBeNull]
        public string UriString { get; set; }
    } // UANamespaceAttribute
}
