using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Forms.Browsing;

namespace BriviNex.EasyOpc.UA.Design
{
    ////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Defines a UI type editor for <see cref="UANodeDescriptor"/> instances.
    /// .
    /// </summary>
    /// <seealso cref="System.Drawing.Design.UITypeEditor"/>
    ///
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
    [CLSCompliant(false)]
    public class UANodeDescriptorEditor : UITypeEditor, IDisposable
    {
        private bool _disposed;

        /// <summary>
        /// Created on the first edit and reused afterwards. This editor owns it and disposes it
        /// only through Dispose(true).
        /// </summary>
        [CanBeNull] private UADataDialog? _dataDialog;

        /// <summary>
        /// Finalizes an instance of the <see cref="UANodeDescriptorEditor"/> class.
        /// </summary>
        ///
        ~UANodeDescriptorEditor()
        {
            // Only the disposed flag is set here. The dialog is left alone because it may already
            // have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// Releases resources held by this component.
        /// </summary>
        ///
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the
        /// <see cref="UITypeEditor.GetEditStyle()"/> method.
        /// </summary>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed,
        /// this should return the same object it was passed.
        /// </returns>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that can be used to gain additional
        /// context information.
        /// </param>
        /// <param name="provider">An <see cref="IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="value">
        /// The object to edit. In all cases, the value passed is guaranteed to be of the type indicated
        /// by <see cref="UITypeEditor.GetEditStyle()"/>.
        /// </param>
        ///
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [CanBeNull]
        public override object? EditValue(ITypeDescriptorContext? context, IServiceProvider provider, object? value)
        {
            if (_dataDialog == null)
            {
                _dataDialog = new UADataDialog();
                InitializeDialog(_dataDialog);
            }

            // Starts from the endpoint last picked in UAEndpointDescriptorEditor. The ref argument
            // lets FindPropertyValueInContext replace it with a value found through the provider
            // under the EndpointDescriptor or EndpointDescriptorTemplate names.
            UAEndpointDescriptor? endpointDescriptor = RecentValues.EndpointDescriptor;
            DesignUtilities.FindPropertyValueInContext(provider,
                new[] { "EndpointDescriptor", "EndpointDescriptorTemplate" }, ref endpointDescriptor);
            // When no endpoint comes from either source, the dialog keeps the endpoint from its
            // previous use.
            if (endpointDescriptor != null)
            {
                _dataDialog.EndpointDescriptor = endpointDescriptor;
            }

            UANodeDescriptor? nodeDescriptor = value as UANodeDescriptor;
            // A null value, a value of another type or an IsNull descriptor leaves the dialog's
            // current node selection as it is.
            if ((nodeDescriptor != null) && !nodeDescriptor.IsNull)
            {
                _dataDialog.NodeDescriptor = nodeDescriptor;
            }

            // On cancel the original object is returned unchanged, so the grid records no edit.
            if (_dataDialog.ShowDialog() != DialogResult.OK)
            {
                return value;
            }

            nodeDescriptor = _dataDialog.NodeDescriptor;
            // The accepted node is recorded in RecentValues, in the same way as the endpoint
            // editor records endpoints.
            RecentValues.NodeDescriptor = nodeDescriptor;

            return nodeDescriptor;
        }

        /// <summary>
        /// Gets the editing style of the <see cref="M:System.Drawing.Design.UITypeEditor.EditValue"/>
        /// method.
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/>  that can be used to gain additional
        /// context information.
        /// </param>
        /// <returns>
        /// <see cref="F:System.Drawing.Design.UITypeEditorEditStyle.Modal"/>.
        /// </returns>
        ///
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext? context)
        {
            // Modal makes the property grid show a button that opens the data dialog.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Disposes the managed and unmanaged resources owned by this object.
        /// </summary>
        /// <param name="disposing">
        /// If a <c>true</c> value is passed, it indicates that the method is called from user's
        /// managed code, i.e. from the <see cref="IDisposable.Dispose()"/> method.
        /// If a <c>false</c> value is passed, it indicates that the method is called from
        /// the finalizer, i.e. from the .NET Framework runtime environment.
        /// </param>
        ///
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Free managed resources
                    if (_dataDialog != null)
                    {
                        _dataDialog.Dispose();
                    }
                }
                // Free native resources - no native resources here
                _disposed = true;
            }
        }

        /// <summary>
        /// Initializes the data dialog.
        /// .
        /// </summary>
        /// <param name="dataDialog">The data dialog.</param>
        ///
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void InitializeDialog([NotNull] UADataDialog dataDialog)
        {
            // Called once per editor instance, with the newly created dialog, before any endpoint
            // or node is assigned.
            Contract.Requires<ArgumentNullException>(dataDialog != null, "dataDialog");
        }
    }
}
