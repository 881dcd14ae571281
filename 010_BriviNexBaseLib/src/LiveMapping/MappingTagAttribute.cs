using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Tags the mappings made for a member; operations can then select mappings by their tags.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
    [CLSCompliant(true)]
    [ComVisible(false)]
    public sealed class MappingTagAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingTagAttribute"/> class.
        /// </summary>
        /// <param name="tag">The mapping tag.</param>
        public MappingTagAttribute([NotNull] string tag)
        {
            if (String.IsNullOrEmpty(tag))
                throw new ArgumentException("The mapping tag must not be null or an empty string.", "tag");
            Tag = tag;
        }

        /// <summary>
        /// Gets the mapping tag.
        /// </summary>
        [NotNull]
        public string Tag { get; private set; }
    } // MappingTagAttribute
}
