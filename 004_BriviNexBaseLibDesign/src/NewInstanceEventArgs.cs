using System;
using System.ComponentModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Event information for events involving a new instance of an item.
    /// </summary>
    public class NewInstanceEventArgs : HandledEventArgs
    {
        /// <summary>
        /// Constructor, internal.
        /// </summary>
        /// <param name="instanceType"></param>
        /// <param name="instance"></param>
        internal NewInstanceEventArgs([CanBeNull] Type instanceType, [CanBeNull] object instance)
        {
            // The constructor is internal, so only this library creates these arguments; handlers
            // change them through the setters.
            this.InstanceType = instanceType;
            this.Instance = instance;
        }

        /// <summary>
        /// Specifies, or receives, information on the type of the object to be created.
        /// </summary>
        /// <remarks>
        /// An event handler that can determine the instance itself may choose to create the instance early and assign both
        /// the <see cref="InstanceType"/> and <see cref="Instance"/> properties with that information.
        /// Otherwise, the event handler might only specify the <see cref="InstanceType"/>. If in turn both properties get
        /// <c>null</c>, the collection editor will create the instance itself using its standard automatism.
        /// </remarks>
        [CanBeNull]
        public Type InstanceType
        {
            get; set;
        }

        /// <summary>
        /// Specifies, or receives, an instance of the item.
        /// </summary>
        [CanBeNull]
        public object Instance
        {
            get; set;
        }
    }
}
