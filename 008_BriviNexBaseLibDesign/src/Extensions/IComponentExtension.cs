#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel.Extensions;
using BriviNex.BaseLib.Extensions;

#endregion

namespace BriviNex.BaseLib.Design.Extensions
{
    /// <summary>
    /// Extension methods for the <see cref="IComponent"/> type.
    /// </summary>
    public static class IComponentExtension
    {
        /// <summary>
        /// Notifies the designer that an extension or property has been changed. In some cases
        /// this notification is required for the property grid to update.
        /// </summary>
        /// <param name="component">The sender component.</param>
        /// <remarks>
        /// It is critical to call the OnComponentChanging/Change methods in timely fashion.
        /// For example, in extender providers, if you disable the extender when processing the
        /// GetExtenderCapabilities call instead of simply returning null, the .NET framework will
        /// be caching that the extender does not support the extended property. This can be
        /// observed when an error occurs at design time when something does not allow a call into the
        /// extender, even if the design time server disappears and the extender sends null to new
        /// design time servers, the .NET framework may consider it providing the property. Restart
        /// Visual Studio to regain clean environment.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void NotifyDesignerOfChange([NotNull] this IComponent component)
        {
            Contract.Requires<ArgumentNullException>(component != null, "component");

            var designerHost = component.GetSiteService<IDesignerHost>();
            // Without a site or designer host there is no one to notify, and the call does
            // nothing.
            if (designerHost == null)
                return; // Unable to inform services of change, just bail out

            var changeService = designerHost.GetService<IComponentChangeService>();
            if (changeService != null)
            {
                // This is the only real way we have to inform the designer that a property has changed.
                // Note OnComponentChanging CAN throw a CheckoutException which is handled upstream of
                // this call stack.
                changeService.OnComponentChanging(component, null);
                // A null member and null values report the component as changed as a whole, with
                // no specific property.
                changeService.OnComponentChanged(component, null, null, null);
            }
        }
    }
}
