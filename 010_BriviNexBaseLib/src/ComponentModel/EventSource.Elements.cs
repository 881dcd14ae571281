using System;
using System.ComponentModel;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel
{
    // The path elements and the object type of the event source.
    public partial class EventSource
    {
        /// <summary>
        /// Gets the elements of the source path.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [NotNull]
        public string[] SourcePathElements
        {
            get
            {
                if (_sourcePathElements == null)
                    _sourcePathElements = ElementPath.Split(SourcePath);
                return _sourcePathElements;
            }
        }

        /// <summary>
        /// Gets the type of the source object, or <c>null</c> while there is no source component.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [CanBeNull]
        public Type ObjectType
        {
            get { return (SourceComponent == null) ? null : SourceComponent.GetType(); }
        }
    } // EventSource
}
