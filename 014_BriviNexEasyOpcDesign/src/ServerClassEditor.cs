#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Forms.Browsing;

#endregion

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Modal editor for a server class (ProgID or CLSID string) that opens an OPC server dialog on the
    /// computer found in the context, and returns the server class of the picked server.
    /// </summary>
    [CLSCompliant(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class ServerClassEditor : UITypeEditor, IDisposable
    {
        /// <summary>
        /// Dispose(false) does not touch the dialog.
        /// </summary>
        ~ServerClassEditor()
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
            if (_opcServerDialog == null)
            {
                // Created on first edit and then reused, so the dialog's state carries over
                // between edits.
                _opcServerDialog = new OpcServerDialog();
                // Runs once per dialog, at creation only, never on later edits.
                InitializeDialog(_opcServerDialog);
            }

            // Location -- the computer browsed for servers
            string location = RecentValues.Location;
            DesignUtilities.FindPropertyValueInContext(provider, "MachineName", ref location);
            DesignUtilities.FindPropertyValueInContext(provider, "Location", ref location);
            // Null leaves the dialog's current computer in place.
            if (location != null)
                _opcServerDialog.Location = location;

            // Server class -- based on an editing property's value
            string serverClass = value as string;
            // A null, empty or non-string value leaves the server already selected in the reused
            // dialog.
            if (!string.IsNullOrEmpty(serverClass))
            {
                _opcServerDialog.ServerClass = serverClass;
            }

            // Show the dialog
            if (_opcServerDialog.ShowDialog() != DialogResult.OK)
                return value;

            // Return the collected value. The dialog takes the picked server's URL, from which its
            // server class follows.
            serverClass = _opcServerDialog.ServerClass;
            // Remembered for the next edit in this process. A cancel has already returned the
            // original value, and nothing is remembered then.
            RecentValues.ServerClass = serverClass;
            return serverClass;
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
                    _opcServerDialog?.Dispose();
                }
            }
            _disposed = true;
        }

        /// <summary>
        /// Hook for derived editors to configure the new dialog. The base only validates the
        /// argument.
        /// </summary>
        protected virtual void InitializeDialog([NotNull] OpcServerDialog opcServerDialog)
        {
            if (opcServerDialog == null) throw new ArgumentNullException(nameof(opcServerDialog));
        }

        private bool _disposed;

        [CanBeNull]
        private OpcServerDialog _opcServerDialog;
    }
}
