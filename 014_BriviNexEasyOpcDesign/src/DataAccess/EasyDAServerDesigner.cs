/*
 * Adds design-time verbs to an EasyDAServer component: editing its node address space, turning
 * online design on or off, and registering or unregistering its COM class. The five verbs are
 * built once in the constructor. They are appended to the base verbs the first time Verbs is read,
 * then cached. Every handler works through Server, which casts the designed Component. The design
 * and edit handlers call NotifyDesignerOfChange after changing the server. The register handlers
 * first check ClassRegistration and report through the site's IUIService when one is available.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel.Extensions;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Design.Extensions;
using BriviNex.BaseLib.Design.Utilities;
using BriviNex.BaseLib.ObjectSpace;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.DataAccess;

using TComponentDesigner = System.ComponentModel.Design.ComponentDesigner;
using TDesignerVerb = System.ComponentModel.Design.DesignerVerb;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    // SHORT: Designer for EasyDAServer component

    /// <summary>
    /// Designer for <see cref="EasyDAServer"/> component.
    /// </summary>
    /// <seealso cref="BriviNex.EasyOpc.DataAccess.EasyDAServer"/>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EasyDAServerDesigner : TComponentDesigner
    {
        #region Private Fields

        /// <summary>
        /// The verb instances live as long as the designer, so the cached collection always holds
        /// these same objects.
        /// </summary>
        [NotNull]
        private readonly DesignerVerb _designOfflineVerb;
        [NotNull]
        private readonly DesignerVerb _designOnlineVerb;
        [NotNull]
        private readonly DesignerVerb _editAddressSpaceVerb;
        [NotNull]
        private readonly DesignerVerb _registerVerb;
        [NotNull]
        private readonly DesignerVerb _unregisterVerb;
        /// <summary>
        /// Null until Verbs is first read, then holds the base verbs plus the five added ones.
        /// </summary>
        [CanBeNull]
        private DesignerVerbCollection _verbs;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EasyDAServerDesigner()
        {
            // Each verb pairs its resource text with a handler. The menu order comes from the
            // order of the Add calls in Verbs, not from the order here.
            _editAddressSpaceVerb = DesignerVerbUtilities.CreateNonBreakable(Resource1.EasyDAServerDesigner_VerbText_EditAddressSpace, EditAddressSpaceHandler);
            _designOnlineVerb = DesignerVerbUtilities.CreateNonBreakable(Resource1.EasyDAServerDesigner_VerbText_DesignOnline, DesignOnlineHandler);
            _designOfflineVerb = DesignerVerbUtilities.CreateNonBreakable(Resource1.EasyDAServerDesigner_VerbText_DesignOffline, DesignOfflineHandler);
            _registerVerb = DesignerVerbUtilities.CreateNonBreakable(Resource1.EasyDAServerDesigner_VerbText_Register, RegisterHandler);
            _unregisterVerb = DesignerVerbUtilities.CreateNonBreakable(Resource1.VerbText_Unregister, UnregisterHandler);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds three newline-terminated lines for the success messages. The B format writes the
        /// CLSID as a hyphenated Guid enclosed in braces, followed by the ProgID and the
        /// version-independent ProgID.
        /// </summary>
        [NotNull]
        private static string GetRegistrationInfo([NotNull] BaseLib.ComInterop.ComClassRegistration classRegistration)
        {
            return string.Format(
                CultureInfo.CurrentCulture,
                "CLSID: {0:B}\nProgID: {1}\nVersionIndependentProgID: {2}\n",
                classRegistration.Clsid,
                classRegistration.ProgId,
                classRegistration.VersionIndependentProgId);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the associated <see cref="BriviNex.EasyOpc.DataAccess.EasyDAServer"/> off the design time canvas.
        /// </summary>
        [CanBeNull]
        public EasyDAServer Server
        {
            // A direct cast, so a component of another type throws InvalidCastException.
            get { return (EasyDAServer) Component; }
        }

        #endregion

        #region Type Descriptor Support

        #region Public Properties

        /// <summary>
        /// Gets the design-time verbs supported by the component associated with the designer.
        /// </summary>
        [NotNull]
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // The base verbs come first, followed by edit, offline, online, register and
                // unregister. Caching ensures the five are added only once, however often Verbs is
                // read.
                if (_verbs == null)
                {
                    _verbs = base.Verbs;
                    _verbs.Add(_editAddressSpaceVerb);
                    _verbs.Add(_designOfflineVerb);
                    _verbs.Add(_designOnlineVerb);
                    _verbs.Add(_registerVerb);
                    _verbs.Add(_unregisterVerb);
                }
                return _verbs;
            }
        }

        #endregion

        #region Private Methods

        private void DesignOnlineHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Only the OnlineDesign flag changes here; the notification lets the designer pick up
            // the new value.
            Server.OnlineDesign = true;
            Server.NotifyDesignerOfChange();
        }

        private void DesignOfflineHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Mirrors the online handler with the flag cleared.
            Server.OnlineDesign = false;
            Server.NotifyDesignerOfChange();
        }

        /// <summary>
        /// The editor gets a RuntimeServiceProvider as both context and provider, not the
        /// designer's site. The value EditValue returns is not assigned back. Only changes made
        /// inside the Nodes instance itself persist, and the designer is told about them
        /// afterwards.
        /// </summary>
        private void EditAddressSpaceHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Use the "do it yourself" method to create the service provider
            var serviceProvider = new RuntimeServiceProvider();
            // Create an instance of the editor for this type
            var editor = new DANodeCollectionEditor();
            // Launch the editor
            editor.EditValue(serviceProvider, serviceProvider, Server.Nodes);

            Server.NotifyDesignerOfChange();
        }

        private void RegisterHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            var uiService = Server.GetSiteService<IUIService>();
            // Without a class registration there is no CLSID to register. An error is shown if the
            // UI service exists, and Register is never called.
            if (Server.ClassRegistration.IsNull)
            {
                if (uiService != null)
                    uiService.ShowError(Resource1.EasyDAServerDesigner_RegisterHandler_ClassRegistration);
                return;
            }

            // If Register throws, the success message is skipped and the exception propagates.
            Server.Register();
            if (uiService != null)
            {
                // The resource text receives the CLSID and ProgID block as its single argument.
                string message = string.Format(
                    CultureInfo.CurrentCulture,
                    Resource1.EasyDAServerDesigner_RegisterHandler_Success,
                    GetRegistrationInfo(Server.ClassRegistration));
                uiService.ShowMessage(message);
            }
        }

        private void UnregisterHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            var uiService = Server.GetSiteService<IUIService>();
            // The same guard as in RegisterHandler, with its own error text.
            if (Server.ClassRegistration.IsNull)
            {
                if (uiService != null)
                    uiService.ShowError(Resource1.EasyDAServerDesigner_UnregisterHandler_ClassRegistration);
                return;
            }

            // If Unregister throws, the success message is skipped.
            Server.Unregister();
            if (uiService != null)
            {
                // Reports the same registration details that were just removed.
                string message = string.Format(
                    CultureInfo.CurrentCulture,
                    Resource1.EasyDAServerDesigner_UnregisterHandler_Success,
                    GetRegistrationInfo(Server.ClassRegistration));
                uiService.ShowMessage(message);
            }
        }

        #endregion

        #endregion
    }
}
