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
    /// Represents a toolbox item that adds a component from <c>EasyOPC UA Extensions</c> product.
    /// </summary>
    [Serializable]
    public class ExtensionsToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionsToolboxItem"/> class with the specified component type.
        /// </summary>
        /// <param name="toolType">The type of the component to create from this toolbox item.</param>
        public ExtensionsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Append " (obsolete)" to the display name, if needed.
            if (toolType != null)
            {
                // Only attributes declared directly on the type are checked, the same rule as in
                // CommonToolboxItem.
                object[] attrs = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false);
                if (attrs.Length != 0)
                    this.DisplayName += " (obsolete)";
            }

            // Same as CommonToolboxItem plus the Extensions product assembly, so the Extensions
            // item also carries all of the Common dependencies.
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Extensions);
            this.AddDependentAssemblies(Dependencies.Common);
            this.AddDependentAssemblies(Dependencies.Extensions);
        }

        /// <summary>
        /// The base class is constructed with no arguments, and Deserialize then fills in the
        /// display name, type and dependencies.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ExtensionsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Fails fast on a null info, before the virtual Deserialize call reads from it.
            __ContractsRuntime.Requires<ArgumentNullException>(info != null, nameof(info), "value != null");

            Deserialize(info, context);
        }
    }
}
