using System;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Toolbox.Extensions;

namespace BriviNex.EasyOpc.Toolbox
{
    /// <summary>
    /// Represents a toolbox item intended for individual components that do not
    /// take advantage of Tool interface or other forms, and do not call methods
    /// from extensions library, in the supplied creation, during initial placement on the design surface.
    /// </summary>
    /// <seealso cref="ExtensionsToolboxItem"/>
    /// <seealso cref="FormsToolboxItem"/>
    [Serializable]
    public class CommonToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">The <see cref="Type"/> of the tool to create when this instance of the <see cref="T:System.Drawing.Design.ToolboxItem"/> is invoked; or <see langword="null"/> if the type cannot be determined.</param>
        public CommonToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Same obsolete marking as ExtensionsToolboxItem: only an attribute declared directly
            // on toolType counts.
            if (toolType != null)
            {
                var myAttributes = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), inherit: false);
                if (myAttributes.Length > 0)
                {
                    DisplayName += " (obsolete)";
                }
            }

            // Unlike ExtensionsToolboxItem, this product's Extensions set is not added here, only
            // the base library's extensions.
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Extensions);
            this.AddDependentAssemblies(Dependencies.Common);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommonToolboxItem"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to retrieve data from.</param>
        /// <param name="context">The context of the serialized data stream.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">One of the properties contains an invalid value.</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
             Justification = "Calling the overridden method is the intended behavior.")]
        protected CommonToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // All state is restored by Deserialize. The constructor body's name suffix and
            // dependencies are not re-applied.
            ContractUtils.RequiresNotNull(info, nameof(info));
            this.Deserialize(info, context);
        }
    }
}
