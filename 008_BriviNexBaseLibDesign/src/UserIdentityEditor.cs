using System;
using System.CodeDom;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms.IdentityModel;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1574 // exception in cref attribute

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Editor for instances of the <see cref="UserIdentity"/> class.
    /// </summary>
    [CLSCompliant(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UserIdentityEditor : UITypeEditor, IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// One dialog per editor, reused across edits and disposed only through Dispose(true).
        /// </summary>
        [CanBeNull] private UserIdentityDialog _userIdentityDialog;
        
        #region *** "Standard" Methods ***
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        [CanBeNull]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // UITypeEditor editors may not always be disposed() [only for modal editors], so we create
            // the dialog lazily and keep it around, so that we do not leave any unmanaged resources open.

            UserIdentity userIdentity = value as UserIdentity;
            // Creation and InitializeDialog run on the first edit. Later edits with a UserIdentity
            // value reuse the already configured dialog; a value that is not a UserIdentity,
            // including null, gets a fresh dialog, so no identity from a previous edit is shown.
            if ((_userIdentityDialog == null) || (userIdentity == null))
            {
                if (_userIdentityDialog != null)
                    _userIdentityDialog.Dispose();
                _userIdentityDialog = NewDialog();
                InitializeDialog(_userIdentityDialog);
            }
            if (userIdentity != null)
                _userIdentityDialog.UserIdentity = userIdentity;

            // Shown directly as a modal dialog rather than through the editor service. Any result
            // other than OK keeps the original value.
            if (_userIdentityDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return value;

            userIdentity = _userIdentityDialog.UserIdentity;
            return userIdentity;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        #endregion // *** "Standard" Methods ***

        #region Dispose Pattern

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <remarks>
        /// This method is called by the public <see cref="Dispose()"/> method
        /// and the <see cref="Object.Finalize"/> method.
        /// <see cref="Dispose()"/> invokes the protected <see cref="Dispose(bool)"/> method
        /// with the disposing parameter set to <c>true</c>.
        /// <see cref="Object.Finalize"/> invokes <see cref="Dispose(bool)"/> with disposing set to <c>false</c>.
        /// The Boolean parameter indicates whether the method has been called directly or indirectly by a user's code.
        /// If disposing equals <c>true</c>, the method has been called directly or indirectly by a user's code.
        /// Managed and unmanaged resources can be disposed.
        /// If disposing equals <c>false</c>, the method has been called by the runtime from inside the finalizer
        /// and you should not reference other objects.
        /// Only unmanaged resources can be disposed.
        /// </remarks>
        /// <param name="disposing">If true, the method has been called from <see cref="Dispose()"/>
        /// and managed and unmanaged resources can be disposed.
        /// If false, the method has been called by the runtime from inside the finalizer
        /// and only unmanaged resources can be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // _disposed makes repeated calls harmless. The dialog is disposed only on the
            // disposing path, because the finalizer must not touch other managed objects.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_userIdentityDialog != null)
                        _userIdentityDialog.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~UserIdentityEditor()
        {
            // Do not change this code. Put cleanup code in Dispose(disposing) method
            Dispose(false);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <remarks>
        /// Do not make this method virtual. A derived class should not be able to override this method.
        /// </remarks>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(disposing) method
            Dispose(true);
            // An explicit Dispose makes the finalizer unnecessary, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion // Dispose Pattern

        /// <summary>
        /// Performs further initialization of the <see cref="UserIdentityDialog"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void InitializeDialog([NotNull] UserIdentityDialog userIdentityDialog)
        {
            // Empty hook, called once after NewDialog, for derived editors to configure the
            // dialog.
            Contract.Requires<ArgumentNullException>(userIdentityDialog != null, "userIdentityDialog");
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        protected virtual UserIdentityDialog NewDialog()
        {
            // The editor keeps the returned dialog and disposes it in Dispose(true) or when it
            // replaces it.
            return new UserIdentityDialog();
        }
    }
}
