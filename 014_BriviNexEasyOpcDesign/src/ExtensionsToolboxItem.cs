#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Design.Extensions;

using TMarshal = System.Runtime.InteropServices.Marshal;
using TToolboxItem = System.Drawing.Design.ToolboxItem;

#endregion

namespace BriviNex.EasyOpc.Design
{
    #region ExtensionsToolboxItem

    /// <summary>
    /// Represents data associated with available component type in the toolbox.
    /// </summary>
    /// <remarks>
    /// <para>It fills the dependent assemblies collection, which makes sure that the assemblies are installed
    /// when they are needed.</para>
    /// </remarks>
    [Serializable]
    public class ExtensionsToolboxItem : TToolboxItem
    {
        /// <summary>
        /// Creates a new instance of <c>ExtensionsToolboxItem</c>.
        /// </summary>
        /// <param name="toolType">The associated type.</param>
        public ExtensionsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Check for obsolete attribute
            if (toolType != null)
            {
                // Only an ObsoleteAttribute declared directly on the tool type counts; one
                // inherited from a base class does not mark the entry.
                object[] attributes = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false);
                if (attributes.Length > 0)
                    DisplayName += " (obsolete)";
            }
            // Dependencies are added from general to specific: the base library sets first, then
            // this library's common and extensions sets.
            this.AddDependentAssemblies(BaseLib.Design.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Design.Dependencies.Extensions);
            this.AddDependentAssemblies(Design.Dependencies.Common);
            this.AddDependentAssemblies(Design.Dependencies.Extensions);
        }

        /// <summary>
        /// Creates a new instance of <c>ExtensionsToolboxItem</c> from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ExtensionsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The deserialization constructor skips the dependency setup above because Deserialize
            // restores the stored state, including the dependency list saved with the item.
            Contract.Requires<ArgumentNullException>(info != null);

            Deserialize(info, context);
        }
    }

    #endregion ExtensionsToolboxItem
}
