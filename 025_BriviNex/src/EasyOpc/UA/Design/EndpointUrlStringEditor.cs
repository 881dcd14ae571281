#region Using Directives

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
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.Forms.Browsing;
using BriviNex.EasyOpc.UA.LiveBinding;

#endregion

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.Design
{
    /// <summary>
    /// Default <b>UITypeEditor</b> for the <b>string</b> type on the <see cref="UAEndpointDescriptor">UAEndpointDescriptor</see> class.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)] // UITypeEditor does not have the CLSCompliantAttribute
    public class EndpointUrlStringEditor : UITypeEditor, IDisposable
    {
        /// <summary>
        /// Dispose code
        /// </summary>

        ~EndpointUrlStringEditor()
        {
            // Passes false, so the finalizer never touches the dialog; only unmanaged cleanup
            // would belong here.
            Dispose(false);
        }

        /// <summary>
        /// Implementation of the <i>IDisposable</i> interface.
        /// </summary>

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Edits the specified value using the editor style provided by the <see cref="GetEditStyle(ITypeDescriptorContext)"/> method.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <param name="provider">A service provider object through which editing services can be obtained.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>The new value of the object.</returns>

        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        [CanBeNull]
        [SecuritySafeCritical] // Need to override with security attribute
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        // Must override to add security declaration, does not add anything else
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The dialog is created on first edit and reused afterwards, so InitializeDialog runs
            // once per dialog and its state carries over between edits.
            if (_endpointDialog == null)
            {
                _endpointDialog = new UAEndpointDialog();
                InitializeDialog(_endpointDialog);
            }

            string host = RecentValues.Host;
            // A DiscoveryHost or Host property found in the edited object's context replaces the
            // recent host.
            DesignUtilities.FindPropertyValueInContext(provider, new [] { "DiscoveryHost", "Host" }, ref host);
            // Null keeps whatever host the dialog already shows.
            if (host != null)
                _endpointDialog.DiscoveryHost = host;

            string stringValue = value as string;
            // Null, empty or non-string values leave the dialog's previous endpoint. A non-empty
            // string is turned into a descriptor by explicit conversion.
            if (!String.IsNullOrEmpty(stringValue))
                _endpointDialog.EndpointDescriptor = (UAEndpointDescriptor) stringValue;
            // Cancel returns the original value and leaves RecentValues unchanged.
            if (_endpointDialog.ShowDialog() != DialogResult.OK)
                return value;

            UAEndpointDescriptor endpointDescriptor = _endpointDialog.EndpointDescriptor;
            // Remembered for the next edit here and for other editors that read RecentValues.
            RecentValues.EndpointDescriptor = endpointDescriptor;
            return endpointDescriptor.UrlString;
        }

        /// <summary>
        /// Gets the editor style used by <see cref="EditValue(ITypeDescriptorContext, IServiceProvider, object)" />.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext" /> that can be used to gain additional context information.</param>
        /// <returns>A <see cref="UITypeEditorEditStyle" /> value that indicates the style of editor used by the <see cref="EditValue(ITypeDescriptorContext, IServiceProvider, object)" /> method; PropertyDescriptor is null.</returns>

        [SecuritySafeCritical] // Need to override with security attribute
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        // Must override to add security declaration, does not add anything else
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Clean-up of the allocated resources.
        /// </summary>
        /// <param name="disposing">
        /// Whether the method is called from the implementation of the <i>IDisposable</i> interface (TRUE)
        /// or from elsewhere (FALSE).
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The dialog is released only on explicit Dispose. The _disposed flag makes
                // repeated calls do nothing.
                if (disposing && _endpointDialog != null)
                    _endpointDialog.Dispose();
                _disposed = true;
            }
        }

        /// <summary>
        /// Initializes the dialog. Can be overridden to apply further customizations.
        /// </summary>
        /// <param name="endpointDialog">Endpoint dialog to initialize.</param>
        protected virtual void InitializeDialog([NotNull] UAEndpointDialog endpointDialog)
        {
            // The base only checks the argument. Overrides may customize further, and they run
            // once per dialog instance.
            ContractUtils.RequiresNotNull(endpointDialog, nameof(endpointDialog));
        }

        private bool _disposed;
        [CanBeNull]
        private UAEndpointDialog _endpointDialog;
    }
}
