using System;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Client (.NET Framework) mapping source for property data. 
    /// </summary>
    public class DAClientPropertySource : DAPropertySource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientPropertySource"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Server descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        /// <param name="propertyDescriptor">Property descriptor.</param>
        public DAClientPropertySource([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
            : base(serverDescriptor, nodeDescriptor, propertyDescriptor)
        {
            // These checks follow the base constructor, which has already received the arguments.
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            if (propertyDescriptor == null) throw new ArgumentNullException("propertyDescriptor");
        }
    }
}
