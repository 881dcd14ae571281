using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Toolbox.Extensions;

namespace BriviNex.EasyOpc.Toolbox
{
    /// <summary>
    /// Represents a toolbox item intended for individual components that call methods from extensions library
    /// in the supplied creation, during initial placement on the design surface.
    /// </summary>
    /// <seealso cref="CommonToolboxItem"/>
    /// <seealso cref="FormsToolboxItem"/>
    [Serializable]
    public class ExtensionsToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionsToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">The <see cref="Type"/> of the tool to create when this instance of the <see cref="T:System.Drawing.Design.ToolboxItem"/> is invoked; or <see langword="null"/> if the type cannot be determined.</param>
        public ExtensionsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {

            // toolType may be null when the type cannot be determined. In that case the obsolete
            // check is skipped but the dependencies are still registered.
            if (toolType != null)
            {
                // inherit: false means only an Obsolete attribute declared on the type itself
                // marks the item. A subclass of an obsolete type is not flagged.
                var myAttributes = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), inherit: false);
                if (myAttributes.Length > 0)
                {
                    // This appends to the display name set by the base constructor. For example, a
                    // type shown as "EasyDAClient" becomes "EasyDAClient (obsolete)".
                    DisplayName += " (obsolete)";
                }
            }

            // Base library sets are added before this product's own sets. This item includes
            // extensions from both libraries, but no forms.
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Extensions);
            this.AddDependentAssemblies(Dependencies.Common);
            this.AddDependentAssemblies(Dependencies.Extensions);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionsToolboxItem"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to retrieve data from.</param>
        /// <param name="context">The context of the serialized data stream.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">One of the properties contains an invalid value.</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
             Justification = "Calling the overridden method is the intended behavior.")]
        protected ExtensionsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The parameterless base constructor is used, so all state, including dependent
            // assemblies, comes from Deserialize and not from the constructor body.
            ContractUtils.RequiresNotNull(info, nameof(info));
            this.Deserialize(info, context);
        }
    }
}
