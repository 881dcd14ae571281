using System;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Client (.NET Framework) mapping for property data. 
    /// </summary>
    public sealed class DAClientPropertyMapping : DAPropertyMapping, IDAClientMapping
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientPropertyMapping"/> class.
        /// </summary>
        /// <param name="parent">Parent mapping.</param>
        /// <param name="propertyType">Property type.</param>
        /// <param name="kind">Mapping kind.</param>
        public DAClientPropertyMapping([CanBeNull] AbstractMapping parent, [NotNull] Type propertyType,
            DAPropertyMappingKind kind)
            : base(parent, propertyType, kind)
        {
            if (propertyType == null) throw new ArgumentNullException("propertyType");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientPropertyMapping"/> class.
        /// </summary>
        /// <param name="propertyType">Property type.</param>
        /// <param name="kind">Mapping kind.</param>
        public DAClientPropertyMapping([NotNull] Type propertyType, DAPropertyMappingKind kind)
            : this(null, propertyType, kind)
        {
            if (propertyType == null) throw new ArgumentNullException("propertyType");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientPropertyMapping"/> class.
        /// </summary>
        /// <param name="propertyType">Property type.</param>
        public DAClientPropertyMapping([NotNull] Type propertyType)
            : this(null, propertyType, DefaultPropertyMappingKind)
        {
            if (propertyType == null) throw new ArgumentNullException("propertyType");
        }

        #region IDAClientMapping Members

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Get(DAClientOperationContext clientOperationContext)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
            // Property mappings always register for get; there is no operations filter as on item
            // mappings.
            clientOperationContext.RegisterGetProperty(this);
        }

        /// <summary>
        /// Property data is not read, subscribed or written through this mapping; these members
        /// only validate the argument.
        /// </summary>
        public void Read(DAClientOperationContext clientOperationContext)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
        }

        public void Subscribe(DAClientOperationContext clientOperationContext, bool active)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
        }

        public void Write(DAClientOperationContext clientOperationContext)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
        }

        #endregion // IDAClientMapping Members
    }
}
