using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Content of an object: the media (such as "text/richtext") the object can be presented as.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface IContent
    {
        /// <summary>
        /// The media types this content can be presented as.
        /// </summary>
        [NotNull]
        ISet<string> MediaTypes { get; }

        /// <summary>
        /// Gets the content in the given media type, or null when that type is not supported.
        /// </summary>
        [CanBeNull]
        object GetMedia([NotNull] string mediaType, [CanBeNull] object rendering);
    } // IContent
} // BriviNex.BaseLib
