namespace BriviNex.BaseLib.Design
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Security;
    using System.Windows.Forms;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Drawing.Design;
    using BriviNex.BaseLib.Forms.IdentityModel;
    using BriviNex.BaseLib.IdentityModel.Generic;
    using BriviNex.BaseLib.IdentityModel.User;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Implements a User Identity Editor.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class UserIdentityEditor : CommonUITypeEditor, IDisposable
    {
        #region Construction and Destruction

        /// <summary>
        /// Destructor.
        /// </summary>
        ~UserIdentityEditor()
        {
            // The finalizer passes false, so the cached dialog, a managed object, is not touched
            // from the finalizer thread. Only the disposed flag is set.
            Dispose(false);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes of the resources (other than memory) used by the object.
        /// </summary>
        public void Dispose()
        {
            // Releases the cached dialog. Every edit made through this editor instance reuses that
            // dialog.
            Dispose(true);
            // Nothing is left for the finalizer once the dialog is disposed, so finalization is
            // skipped.
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Edits the given value using the editor style provided by <see cref="CommonUITypeEditor.GetEditStyle"/>.
        /// </summary>
        /// <param name="context">
        /// A <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.
        /// </param>
        /// <param name="provider">
        /// A <see cref="IServiceProvider"/> that this editor can use to obtain services.
        /// </param>
        /// <param name="value">
        /// The object value to edit.
        /// </param>
        /// <returns>
        /// The new value of the object. If the old value is left unchanged, the value returned should be the same
        /// instance as was passed in.
        /// </returns>
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a provider no dialog is shown and null is returned instead of the incoming
            // value.
            if (provider == null)
                return null;

            // Create new dialog
            UserIdentityDialog userIdentityDialog = _userIdentityDialog;
            // The dialog is created on the first edit and reused for every later edit by this
            // editor instance. InitializeDialog therefore runs once per editor, not once per edit.
            if (userIdentityDialog == null)
            {
                userIdentityDialog = NewDialog();
                _userIdentityDialog = userIdentityDialog;
                InitializeDialog(userIdentityDialog);
            }

            // Initialize dialog value
            if (value is UserIdentity userIdentity)
            {
                // A value that is not a UserIdentity leaves the dialog's current identity in
                // place. On reuse, that is the identity from the previous edit.
                userIdentityDialog.UserIdentity = userIdentity;
            }

            // Run the dialog
            var dialogResult = userIdentityDialog.ShowDialog();

            // Did it OK?
            if (dialogResult != DialogResult.OK)
                return value; // return the original value

            // Get user identity
            userIdentity = userIdentityDialog.UserIdentity;

            return userIdentity;
        }

        /// <summary>
        /// Gets the editor style used by the
        /// <see cref="UITypeEditor.EditValue(ITypeDescriptorContext,IServiceProvider,Object)"/> method.
        /// </summary>
        /// <param name="context">
        /// A <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.
        /// </param>
        /// <returns>
        /// A <see cref="UITypeEditorEditStyle"/> value that indicates the style of editor used by
        /// the <see cref="UITypeEditor.EditValue(ITypeDescriptorContext,IServiceProvider,Object)"/> method. If the <see cref="UITypeEditor"/> does not support
        /// this method, then GetEditStyle will return None.
        /// </returns>
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Dispose helper.
        /// </summary>
        /// <param name="disposing">
        /// If true, cleans up all resources, by releasing other referenced objects;
        /// if false, cleans up only unmanaged resources, without referenced objects.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless: the dialog is disposed at most once.
            if (!_disposed)
            {
                if (disposing)
                {
                    _userIdentityDialog?.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        /// <param name="userIdentityDialog">
        /// User Identity dialog.
        /// </param>
        protected virtual void InitializeDialog([NotNull] UserIdentityDialog userIdentityDialog)
        {
            // Overrides run only when the dialog is first created, because EditValue caches the
            // dialog. Setup that must happen on every edit does not belong here.
            Diagnostics.Always.RequiresNotNull(userIdentityDialog, nameof(userIdentityDialog));
        }

        /// <summary>
        /// Creates a new dialog.
        /// </summary>
        [NotNull]
        protected virtual UserIdentityDialog NewDialog()
        {
            // Overrides may supply a derived dialog. The result must not be null, because
            // EditValue uses it without a check.
            return new UserIdentityDialog();
        }

        #region Private Variables

        /// <summary>
        /// True once the object has been disposed of.
        /// </summary>
        private bool _disposed;

        [CanBeNull,]
        private UserIdentityDialog _userIdentityDialog;

        #endregion
    }
}
