#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Design.Extensions;

using TApplication = System.Windows.Forms.Application;
using TMarshal = System.Runtime.InteropServices.Marshal;
using TToolboxItem = System.Drawing.Design.ToolboxItem;

#endregion

namespace BriviNex.EasyOpc.Design
{
    // ------------------------------------------------------------------------------------------------------------
    #region FormsToolboxItem

    /// <summary>
    /// Represents data associated with available component type in the toolbox.
    /// </summary>
    /// <remarks>
    /// <para>It fills the dependent assemblies collection, which makes sure that the assemblies are installed
    /// when they are needed.</para>
    /// </remarks>
    [Serializable]
    public class FormsToolboxItem : TToolboxItem
    {
        /// <summary>
        /// Creates a new instance of <c>FormsToolboxItem</c>.
        /// </summary>
        /// <param name="toolType">The associated type.</param>
        public FormsToolboxItem([CanBeNull] Type toolType)
            : base(toolType)
        {
            // Check for obsolete attribute
            if (toolType != null)
            {
                // Only an ObsoleteAttribute declared directly on the tool type marks the entry as
                // obsolete in the toolbox.
                object[] attributes = toolType.GetCustomAttributes(typeof(ObsoleteAttribute), false);
                if (attributes.Length > 0)
                    DisplayName += " (obsolete)";
            }
            // Forms items need every set: common, extensions and forms, from both the base library
            // and this library, base library first.
            this.AddDependentAssemblies(BaseLib.Design.Dependencies.Common);
            this.AddDependentAssemblies(BaseLib.Design.Dependencies.Extensions);
            this.AddDependentAssemblies(BaseLib.Design.Dependencies.Forms);
            this.AddDependentAssemblies(Design.Dependencies.Common);
            this.AddDependentAssemblies(Design.Dependencies.Extensions);
            this.AddDependentAssemblies(Design.Dependencies.Forms);
        }

        /// <summary>
        /// Creates a new instance of FormsToolboxItem from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected FormsToolboxItem([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Dependencies are not re-added here; the saved state restored by Deserialize is used
            // as is.
            Contract.Requires<ArgumentNullException>(info != null);

            Deserialize(info, context);
        }

    }

    #endregion

}
