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
    /// Represents a toolbox item that adds a component from <c>EasyOPC UA</c> product.
    /// </summary>
    [Serializable]
    public class CommonToolboxItem : ToolboxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonToolboxItem"/> class with the specified component type.
        /// </summary>
        /// <param name="toolType">The type of the component to create from this toolbox item.</param>
        public CommonToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Append " (obsolete)" to the display name, if needed.
            if (toolType != null)
            {
                // Only attributes declared directly on toolType are checked (inherit is false), so
                // a subclass of an obsolete type is not marked.
                object[] attrs = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false);
                if (attrs.Length != 0)
                    this.DisplayName += " (obsolete)";
            }

            // The BaseLib lists go first and the product lists after them; every component needs
            // both.
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Toolbox.Dependencies.Extensions);
            this.AddDependentAssemblies(Dependencies.Common);
        }

        /// <summary>
        /// Serialization constructor: it does not chain to a base constructor that takes info, so
        /// the state is restored by calling Deserialize explicitly.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // A null info throws ArgumentNullException with paramName "info" before any
            // deserialization is tried.
            __ContractsRuntime.Requires<ArgumentNullException>(info != null, nameof(info), "value != null");

            Deserialize(info, context);
        }
    }
}
