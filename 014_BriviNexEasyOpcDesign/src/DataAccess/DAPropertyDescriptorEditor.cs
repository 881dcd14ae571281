#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.Forms.Browsing;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    /// <summary>
    /// Modal editor that opens a DA property dialog. The dialog is pre-filled with the server and node
    /// from context properties and recent values, and the editor returns the picked property descriptor.
    /// </summary>
    [CLSCompliant(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAPropertyDescriptorEditor : UITypeEditor, IDisposable
    {
        /// <summary>
        /// Dispose(false) does not touch the dialog.
        /// </summary>
        ~DAPropertyDescriptorEditor()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [CanBeNull]
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Create the browse dialog, if not yet created
            if (_daPropertyDialog == null)
            {
                // Created on first edit and then reused, so the dialog's state carries over
                // between edits.
                _daPropertyDialog = new DAPropertyDialog();
                // Runs once per dialog, at creation only, never on later edits.
                InitializeDialog(_daPropertyDialog);
            }

            // Server descriptor is searched in this sequence:
            // 1) Property "ServerDescriptor"
            // 2) Property "ServerDescriptorTemplate"
            // 3) Context instance
            // 4) Recently used
            ServerDescriptor serverDescriptor = BriviNex.EasyOpc.Design.RecentValues.ServerDescriptor;
            DesignUtilities.FindPropertyValueInContext(provider, new[] { "ServerDescriptor", "ServerDescriptorTemplate" },
                ref serverDescriptor);
            // A null descriptor leaves the dialog's current server descriptor in place.
            if (serverDescriptor != null)
            {
                _daPropertyDialog.ServerDescriptor = serverDescriptor;
            }

            // Location
            string location = BriviNex.EasyOpc.Design.RecentValues.Location;
            DesignUtilities.FindPropertyValueInContext(provider, "MachineName", ref location);
            DesignUtilities.FindPropertyValueInContext(provider, "Location", ref location);
            // Location, server class and object ID are each applied separately onto whatever
            // server descriptor the dialog now holds.
            if (location != null)
                _daPropertyDialog.ServerDescriptor.Location = location;

            // Server class
            string serverClass = BriviNex.EasyOpc.Design.RecentValues.ServerClass;
            DesignUtilities.FindPropertyValueInContext(provider, "ServerClass", ref serverClass);
            if (serverClass != null)
                _daPropertyDialog.ServerDescriptor.ServerClass = serverClass;

            // Object Id
            string objectId = BriviNex.EasyOpc.Design.RecentValues.ObjectId;
            DesignUtilities.FindPropertyValueInContext(provider, "ObjectId", ref objectId);
            if (objectId != null)
                _daPropertyDialog.ServerDescriptor.ObjectId = objectId;

            // Node descriptor -- the node whose properties are browsed: property "NodeDescriptor"
            // (property arguments, bindings, points), then "NodeDescriptorTemplate" (binder), then
            // the node most recently picked in the node editors.
            DANodeDescriptor nodeDescriptor = RecentValues.NodeDescriptor;
            DesignUtilities.FindPropertyValueInContext(provider, new[] { "NodeDescriptor", "NodeDescriptorTemplate" },
                ref nodeDescriptor);
            // A null descriptor leaves the dialog's current node in place.
            if (nodeDescriptor != null)
            {
                _daPropertyDialog.NodeDescriptor = nodeDescriptor;
            }

            // Property descriptor -- based on an editing property's value
            DAPropertyDescriptor propertyDescriptor = value as DAPropertyDescriptor;
            // A null or IsNull value leaves the property already selected in the reused dialog.
            if (propertyDescriptor != null && !propertyDescriptor.IsNull)
            {
                _daPropertyDialog.PropertyDescriptor = propertyDescriptor;
            }

            // Show the dialog
            if (_daPropertyDialog.ShowDialog() != DialogResult.OK)
                return value;

            // Return the collected value
            propertyDescriptor = _daPropertyDialog.PropertyDescriptor;
            // Remembered for the next edit in this process. A cancel has already returned the
            // original value, and nothing is remembered then.
            RecentValues.PropertyDescriptor = propertyDescriptor;
            return propertyDescriptor;
        }

        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // Modal style makes the property grid show a button that opens the dialog.
            return UITypeEditorEditStyle.Modal;
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second call does nothing to the dialog.
            if (!_disposed)
            {
                if (disposing)
                {
                    _daPropertyDialog?.Dispose();
                }
            }
            _disposed = true;
        }

        /// <summary>
        /// Hook for derived editors to configure the new dialog. The base only validates the
        /// argument.
        /// </summary>
        protected virtual void InitializeDialog([NotNull] DAPropertyDialog daPropertyDialog)
        {
            if (daPropertyDialog == null) throw new ArgumentNullException(nameof(daPropertyDialog));
        }

        private bool _disposed;

        [CanBeNull]
        private DAPropertyDialog _daPropertyDialog;
    }
}
