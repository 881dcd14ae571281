using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Content (a facet of media the object can be presented as) of a data object of type <typeparamref name="T"/>.
    /// </summary>
    public abstract class ContentObject<T> : IContent
    {
        protected ContentObject([NotNull] T data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            Data = data;
        } // ContentObject

        [NotNull]
        public T Data { get; private set; }

        /// <summary>The media types (such as "text/richtext") this content can be presented as.</summary>
        [NotNull]
        public abstract ISet<string> MediaTypes { get; }

        /// <summary>The content in the given media type, or null when that type is not supported.</summary>
        [CanBeNull]
        public abstract object GetMedia([NotNull] string mediaType, [CanBeNull] object rendering);
    } // ContentObject
} // BriviNex.BaseLib
