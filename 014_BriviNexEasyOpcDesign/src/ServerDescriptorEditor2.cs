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
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Forms;

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Serves as the editor for <see cref="ServerDescriptor"/>.
    /// </summary>
    /// <include file='Include/CommonProperties.xml' path='docs/item[@name="CommonProperties"]/*' />
    /// <threadsafety static="true" instance="false" />
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class ServerDescriptorEditor2 : UITypeEditor, IDisposable
    {
        #region Public methods

        #region Methods from IDisposable

        /// <summary>
        /// Frees unmanaged resources used by this object, specificially, the dialog object.
        /// </summary>
        /// <returns>None.</returns>
        ~ServerDescriptorEditor2()
        {
            // This passes false so that the managed dialog is not touched from the finalizer
            // thread.
            Dispose(false);
        }

        /// <summary>
        /// Releases all resources used by this instance, specificially, the dialog object.
        /// </summary>
        /// <returns>None.</returns>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the dialog, so the finalizer would have nothing
            // left to do.
            GC.SuppressFinalize(this);
        }
        #endregion  // Methods from IDisposable


        /// <summary>
        /// Edits the specified value using the editor style provided by <see cref="UITypeEditor.GetEditStyle()"/>.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext" /> that can be used to gain additional context information.</param>
        /// <param name="provider">A service provider object through which editing services may be obtained.</param>
        /// <param name="value">An instance of the value being edited.</param>
        /// <returns>The new value of the object. If the value of the object hasn't changed, this should return the same object it was passed.</returns>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
#pragma warning disable 1591
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The dialog is created on the first edit only and reused until Dispose, so its
            // families and selection carry over from one edit to the next.
            if (_serverDescriptorDialog == null)
            {
                _serverDescriptorDialog = new ServerDescriptorDialog();
                InitializeDialog(_serverDescriptorDialog);
            }

            ServerFamilies familiesValue = ServerFamilies.OpcTransaction | ServerFamilies.OpcDataAccess;
            // The default covers both server kinds. The dialog's families are set only when the
            // edited component has a ServerFamilies property; otherwise the dialog keeps whatever
            // it already had, which may come from an earlier edit.
            if (DesignUtilities.FindPropertyValueInContext(provider, "ServerFamilies", ref familiesValue))
            {
                _serverDescriptorDialog.ServerFamilies = familiesValue;
            }

            ServerDescriptor serverDescriptor = value as ServerDescriptor;
            // A null value, a value of another type, or an IsNull descriptor leaves the dialog's
            // current selection as it is.
            if (serverDescriptor != null && !serverDescriptor.IsNull)
            {
                _serverDescriptorDialog.ServerDescriptor = serverDescriptor;
            }

            // Any result other than OK returns the original object unchanged and leaves
            // RecentValues untouched.
            if (_serverDescriptorDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancelled.
                return value;
            }

            serverDescriptor = _serverDescriptorDialog.ServerDescriptor;
            // Only a confirmed choice is recorded as the latest used value.
            RecentValues.ServerDescriptor = serverDescriptor;
            return serverDescriptor;
        }
#pragma warning restore 1591

        /// <summary>
        /// Gets the editor style used by the <see cref="EditValue(ITypeDescriptorContext, IServiceProvider, Object)"/>
        /// method.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext" /> that indicates the context of the type editor.</param>
        /// <returns>A UITypeEditor value that indicates the style of editor used by <see cref="EditValue(ITypeDescriptorContext, IServiceProvider, Object)"/>.</returns>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        #endregion  // Public methods

        #region Protected methods

        /// <summary>
        /// Provides the actual implementation of the <see cref="Dispose()">Dispose</see> and the finalizer (destructor)
        /// methods.
        /// </summary>
        /// <param name="disposing">
        /// <b>True</b> if the method call is expected to dispose managed objects, <b>false</b> when it is called from
        /// within the finalizer (destructor).
        /// </param>
        /// <returns>None.</returns>
        protected virtual void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls do nothing.
            if (!_disposed)
            {
                // On the finalizer path the dialog is skipped, because it is a managed object that
                // may already have been finalized.
                if (disposing)
                {
                    if (_serverDescriptorDialog != null)
                        _serverDescriptorDialog.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        /// <returns>None.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void InitializeDialog([NotNull] ServerDescriptorDialog serverDescriptorDialog)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptorDialog != null);

            // To speed up initialization.
            serverDescriptorDialog.ReadOnly = true;
        }


        #endregion  // Protected methods

        #region Private properties and methods

        private bool _disposed;

        [CanBeNull]
        private ServerDescriptorDialog _serverDescriptorDialog;
        #endregion  // Private properties and methods

    }
}
