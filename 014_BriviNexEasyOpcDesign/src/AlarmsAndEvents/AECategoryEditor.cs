using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing;

namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
    // ReSharper disable UnusedMember.Global
    // ReSharper disable ClassNeverInstantiated.Global
    /// <summary>
    /// UI Type Editor for OPC-AE Category ID name (<see cref="long"/>).
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class AECategoryEditor : UITypeEditor, System.IDisposable
    {
        /// <summary>
        /// Destructor.
        /// </summary>
        ~AECategoryEditor()
        {
            // Passes false so the finalizer never touches the dialog; it only marks this editor
            // disposed.
            Dispose(false);
        }

        /// <summary>
        /// Releases the resources used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the
        /// <see cref="GetEditStyle"/> method. 
        /// </summary>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed, this should return the same object
        /// it was passed.
        /// </returns>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that represents the context in which the editing is done. </param>
        /// <param name="provider">An <see cref="IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        [CanBeNull]
        public override object EditValue(ITypeDescriptorContext context, [CanBeNull] IServiceProvider provider, [CanBeNull] object value)
        {
            // Create and initialize dialog.
            if (_aeCategoryDialog == null)
            {
                // Created on first use and reused, so a later edit starts from the previous edit's
                // dialog state.
                _aeCategoryDialog = new AECategoryDialog();
                // Runs once per editor instance, on the first EditValue call.
                InitializeDialog(_aeCategoryDialog);
            }
            // Set up dialog.
            ServerDescriptor serverDescriptor = BriviNex.EasyOpc.Design.RecentValues.ServerDescriptor;
            // Starts from the shared Design-level RecentValues server; the context lookup may
            // replace it through ref.
            DesignUtilities.FindPropertyValueInContext(provider, "ServerDescriptor", ref serverDescriptor);
            // With no server found, the dialog keeps its previous one.
            if (serverDescriptor != null)
            {
                _aeCategoryDialog.ServerDescriptor = serverDescriptor;
            }
            // Unlike the other editors, there is no fallback to RecentValues.CategoryId. A
            // non-long value or 0 leaves the dialog's previous CategoryId.
            if (value is long)
            {
                var valueCategoryId = (long)value;
                if (valueCategoryId != 0)
                {
                    _aeCategoryDialog.CategoryId = valueCategoryId;
                }
            }
            // Execute dialog.
            if (_aeCategoryDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancel returns the passed object unchanged and remembers nothing.
                return value;
            }
            // Return results of dialog.
            var result = _aeCategoryDialog.CategoryId;
            // This becomes the default category for the attribute, condition and subcondition
            // editors whenever their context has no category property.
            RecentValues.CategoryId = result;
            return result;
        }

        /// <summary>
        /// Gets the editor style used by the <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"></see> method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"></see> value that indicates the style of editor used by <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"></see>. If the <see cref="T:System.Drawing.Design.UITypeEditor"></see> does not support this method, then <see cref="M:System.Drawing.Design.UITypeEditor.GetEditStyle"></see> will return <see cref="P:System.Drawing.Design.UITypeEditorEditStyle.None"></see>.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that can be used to gain additional context information. </param>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Releases the resources used.
        /// </summary>
        /// <param name="disposing">Indication whether managed resources should be released.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls are no-ops.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Still null if EditValue was never called.
                    if (_aeCategoryDialog != null)
                    {
                        _aeCategoryDialog.Dispose();
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Performs initialization of the dialog instance.
        /// This is called right after the class is instantiated. Override this method to perform any custom initialization or configuration.
        /// </summary>
        /// <param name="categoryDialog">AE Category dialog to initialize.</param>
        protected virtual void InitializeDialog([NotNull] AECategoryDialog categoryDialog)
        {
            Contract.Requires<ArgumentNullException>(categoryDialog != null);

            if (categoryDialog == null)
                throw new ArgumentNullException(nameof(categoryDialog));

            // Only one CategoryId is read back, so the dialog is limited to one selection.
            categoryDialog.MultiSelect = false;
        }

        private bool _disposed;

        [CanBeNull]
        private AECategoryDialog _aeCategoryDialog;

    }
    // ReSharper restore UnusedMember.Global
    // ReSharper restore ClassNeverInstantiated.Global
}
