using System;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A runtime attribute specifying the template from which the node IDs of the members of a mapped type are made;
    /// the macros "ParentNodeId" and "BrowseName" are expanded in it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class UANodeIdTemplateAttribute : Attribute
    {
        public UANodeIdTemplateAttribute([CanBeNull] string nodeIdTemplateString)
        {
            NodeIdTemplateString = nodeIdTemplateString;
        }

        /// <summary>
        /// The node ID template string.
        /// </summary>
        [CanBeNull]
        public string NodeIdTemplateString { get; set; }
    } // UANodeIdTemplateAttribute
}
