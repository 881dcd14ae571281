using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Forms.Runtime;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Type editor for a <see cref="ComClassRegistration"/> value.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class ComClassRegistrationEditor : UITypeEditor, IDisposable
    {
        #region IDisposable Interface

        /// <summary>
        /// Destructor.
        /// </summary>
        ~ComClassRegistrationEditor()
        {
            // The finalizer passes false, so the managed dialog is not touched during
            // finalization.
            Dispose(false);
        }

        /// <summary>
        /// Disposes of the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after an explicit dispose.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region UITypeEditor Overrides

        /// <summary>
        /// Edits the given value using an UI.
        /// It is expected that the value returned from this method is the same object as the input parameter.
        /// </summary>
        /// <returns>
        /// Edited object.
        /// </returns>
        /// <param name="context">A formatting context.</param>
        /// <param name="provider">A service provider.</param>
        /// <param name="value">Value to be edited.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [CanBeNull]
        [System.Security.SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The dialog is created once and reused for every edit. InitializeDialog runs only on
            // that first creation.
            if (_comClassRegistrationDialog == null)
            {
                // Create dialog
                _comClassRegistrationDialog = NewDialog();
                InitializeDialog(_comClassRegistrationDialog);
            }

            // Set dialog value
            var comClassRegistration = value as ComClassRegistration;
            // A value that is not a ComClassRegistration leaves the dialog showing the previous
            // registration.
            if (comClassRegistration != null)
                _comClassRegistrationDialog.ComClassRegistration = comClassRegistration;

            // Run dialog
            if (_comClassRegistrationDialog.ShowDialog() != DialogResult.OK)
                return value;

            // Return dialog value
            comClassRegistration = _comClassRegistrationDialog.ComClassRegistration;
            // On OK the dialog's registration is returned, which may be a different reference from
            // the value passed in.
            return comClassRegistration;
        }

        /// <summary>
        /// Gets the editing style of the <see cref="M:EditValue"/> method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"/> enumeration value that indicates the style of editor used by <see cref="M:EditValue"/>. If the <see cref="T:System.Drawing.Design.UITypeEditor"/> does not support this method, then <see cref="M:GetEditStyle"/> will return <see cref="F:System.Drawing.Design.UITypeEditorEditStyle.None"/>.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [System.Security.SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // The modal style is returned regardless of context.
            return UITypeEditorEditStyle.Modal;
        }
        #endregion

        /// <summary>
        /// Dispose() calls Dispose(true).
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> if disposing explicitly.
        /// &nbsp;<b>false</b> if disposing is being done by the finalizer.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Get rid of managed objects here
                    if (_comClassRegistrationDialog != null)
                        _comClassRegistrationDialog.Dispose();
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Dialog initialization method.
        /// </summary>
        /// <param name="comClassRegistrationDialog">Dialog to initialize.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void InitializeDialog([NotNull] ComClassRegistrationDialog comClassRegistrationDialog)
        {
            Contract.Requires<ArgumentNullException>(comClassRegistrationDialog != null, "comClassRegistrationDialog");
            // The base opens the dialog read-only. Overrides can change this, since it runs once
            // per created dialog.
            comClassRegistrationDialog.ReadOnly = true;
        }

        /// <summary>
        /// Create new instance of the <see cref="ComClassRegistrationDialog"/> to use in the UI type editor.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        protected virtual ComClassRegistrationDialog NewDialog()
        {
            // Ownership passes to this editor, which disposes the dialog in Dispose(true).
            return new ComClassRegistrationDialog();
        }

        #region Private Fields

        private bool _disposed;

        [CanBeNull]
        private ComClassRegistrationDialog _comClassRegistrationDialog;

        #endregion
    }
}
