using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Forms.Browsing;
using BriviNex.BaseLib;

namespace BriviNex.EasyOpc.UA.Design
{
    ////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Defines a UI type editor for <see cref="UAEndpointDescriptor"/> instances.
    /// .
    /// </summary>
    /// <seealso cref="System.Drawing.Design.UITypeEditor"/>
    ///
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
    [CLSCompliant(false)]
    public class UAEndpointDescriptorEditor : UITypeEditor, IDisposable
    {
        /// <summary>
        /// Lets Dispose(bool) run its body at most once, whether it is reached through Dispose, the
        /// finalizer or both.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Created on the first edit and reused by every later edit, so the dialog keeps whatever
        /// endpoint the previous edit left in it. This editor owns it and releases it only through
        /// Dispose(true).
        /// </summary>
        [CanBeNull] private UAHostAndEndpointDialog? _hostAndEndpointDialog;

        /// <summary>
        /// Finalizes an instance of the <see cref="UAEndpointDescriptorEditor"/> class.
        /// </summary>
        ///
        ~UAEndpointDescriptorEditor()
        {
            // From the finalizer only the flag is set, because the dialog is a managed object that
            // may already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// Releases resources held by this component.
        /// </summary>
        ///
        public void Dispose()
        {
            Dispose(true);
            // The dialog has been released, so the finalizer has nothing left to do.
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
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        public override object? EditValue(ITypeDescriptorContext? context, IServiceProvider provider, object? value)
        {
            if (_hostAndEndpointDialog == null)
            {
                _hostAndEndpointDialog = new UAHostAndEndpointDialog();
                // Subclasses get one chance to adjust the new dialog, before any value is put into
                // it.
                InitializeDialog(_hostAndEndpointDialog);
            }

            UAEndpointDescriptor? endpointDescriptor = value as UAEndpointDescriptor;
            // A null value, a value of another type or an IsNull descriptor leaves the dialog's
            // current endpoint in place.
            if ((endpointDescriptor != null) && !endpointDescriptor.IsNull)
            {
                _hostAndEndpointDialog.EndpointDescriptor = endpointDescriptor;
            }

            // On cancel the same object is returned, so the property grid sees no change.
            if (_hostAndEndpointDialog.ShowDialog() != DialogResult.OK)
            {
                return value;
            }

            endpointDescriptor = _hostAndEndpointDialog.EndpointDescriptor;
            // Recording the pick lets UANodeDescriptorEditor start from this endpoint when no
            // endpoint property is found for the component.
            RecentValues.EndpointDescriptor = endpointDescriptor;

            return endpointDescriptor;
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
            // Modal makes the property grid offer a button that opens the dialog.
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
                    if (_hostAndEndpointDialog != null)
                    {
                        // The dialog is disposed but not set to null. EditValue creates a new
                        // dialog only when the field is null.
                        _hostAndEndpointDialog.Dispose();
                    }
                }
                // Free native resources - no native resources here
                _disposed = true;
            }
        }

        /// <summary>
        /// Initializes the host and endpoint dialog.
        /// .
        /// </summary>
        /// <param name="hostAndEndpointDialog">The host and endpoint dialog.</param>
        ///
        protected virtual void InitializeDialog([CanBeNull] UAHostAndEndpointDialog? hostAndEndpointDialog)
        {
        }
    }
}
