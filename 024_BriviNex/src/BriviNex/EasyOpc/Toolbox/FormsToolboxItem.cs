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
    /// Represents a toolbox item intended for components that call
    /// methods to show forms, e.g. to show connection dialog.
    /// </summary>
    /// <seealso cref="ExtensionsToolboxItem"/>
    /// <seealso cref="CommonToolboxItem"/>
    [Serializable]
    public class FormsToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormsToolboxItem"/> class.
        /// </summary>
        /// <param name="toolType">The <see cref="Type"/> of the tool to create when this instance of the <see cref="T:System.Drawing.Design.ToolboxItem"/> is invoked; or <see langword="null"/> if the type cannot be determined.</param>
        public FormsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Same obsolete marking as the other items: only attributes declared on toolType
            // itself count.
            if (toolType != null)
            {
                var myAttributes = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), inherit: false);
                if (myAttributes.Length > 0)
                {
                    DisplayName += " (obsolete)";
                }
            }

            // This is the fullest set. Forms dependencies from both libraries are added on top of
            // the common and extensions sets.
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Extensions);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Forms);
            this.AddDependentAssemblies(Dependencies.Common);
            this.AddDependentAssemblies(Dependencies.Extensions);
            this.AddDependentAssemblies(Dependencies.Forms);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormsToolboxItem"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to retrieve data from.</param>
        /// <param name="context">The context of the serialized data stream.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">One of the properties contains an invalid value.</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
             Justification = "Calling the overridden method is the intended behavior.")]
        protected FormsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // State comes only from Deserialize, so the obsolete suffix and dependencies in the
            // other constructor do not run here.
            ContractUtils.RequiresNotNull(info, nameof(info));
            this.Deserialize(info, context);
        }
    }
}
