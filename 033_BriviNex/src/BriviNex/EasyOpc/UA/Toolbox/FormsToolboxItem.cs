using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Toolbox;
using BriviNex.BaseLib.Toolbox.Extensions;
using CodeAnalysis = System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA.Toolbox
{
    /// <summary>
    /// Represents a toolbox item that adds a component from <c>EasyOPC UA Forms</c> product.
    /// </summary>
    [Serializable]
    public class FormsToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormsToolboxItem"/> class with the specified component type.
        /// </summary>
        /// <param name="toolType">The type of the component to create from this toolbox item.</param>
        public FormsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Append " (obsolete)" to the display name, if needed.
            if (toolType != null)
            {
                // Only attributes declared directly on the type are checked, as in the other
                // toolbox items.
                object[] attrs = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false);
                if (attrs.Length != 0)
                    this.DisplayName += " (obsolete)";
            }

            // The Forms item carries all three tiers (Common, Extensions, Forms) from both BaseLib
            // and the product.
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Extensions);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Forms);
            this.AddDependentAssemblies(Dependencies.Common);
            this.AddDependentAssemblies(Dependencies.Extensions);
            this.AddDependentAssemblies(Dependencies.Forms);
        }

        /// <summary>
        /// Restores state by calling Deserialize, because this constructor does not chain to a base
        /// constructor that takes info.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected FormsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Rejects a null info before the Deserialize call.
            __ContractsRuntime.Requires<ArgumentNullException>(info != null, nameof(info), "value != null");

            Deserialize(info, context);
        }
    }
}
