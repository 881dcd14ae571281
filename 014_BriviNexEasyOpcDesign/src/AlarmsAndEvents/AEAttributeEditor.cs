using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing;

namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
    // ReSharper disable UnusedMember.Global
    // ReSharper disable ClassNeverInstantiated.Global
    /// <summary>
    /// UI Type Editor for OPC-AE Attribute ID name (<see cref="long"/>).
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class AEAttributeEditor : UITypeEditor, System.IDisposable
    {
        /// <summary>
        /// Destructor.
        /// </summary>
        ~AEAttributeEditor()
        {
            // Passes false so the finalizer never touches the dialog, which is another managed
            // object; it only marks this editor disposed.
            Dispose(false);
        }

        /// <summary>
        /// Releases the resources used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After a full dispose the finalizer has nothing left to do.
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
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        [CanBeNull]
        public override object EditValue(ITypeDescriptorContext context, [CanBeNull] IServiceProvider provider, [CanBeNull] object value)
        {
            // Create and initialize dialog.
            if (_aeAttributeDialog == null)
            {
                // The dialog is created on the first edit and reused afterwards, so it keeps the
                // state of the previous edit unless a step below overwrites it.
                _aeAttributeDialog = new AEAttributeDialog();
                // Runs once per editor instance, on the first EditValue call, not in the
                // constructor.
                InitializeDialog(_aeAttributeDialog);
            }
            // Set up dialog.
            ServerDescriptor serverDescriptor = BriviNex.EasyOpc.Design.RecentValues.ServerDescriptor;
            // Starts from the value in the shared Design-level RecentValues, not this namespace's
            // class; the context lookup may replace it through ref.
            DesignUtilities.FindPropertyValueInContext(provider, "ServerDescriptor", ref serverDescriptor);
            // With no server found, the dialog keeps the server it already had.
            if (serverDescriptor != null)
            {
                _aeAttributeDialog.ServerDescriptor = serverDescriptor;
            }
            long categoryId = RecentValues.CategoryId;
            // Both property names are tried, falling back to the recently remembered category.
            DesignUtilities.FindPropertyValueInContext(provider, new[] { "CategoryId", "AECategoryId" }, ref categoryId);
            // Zero means no category, so the dialog keeps its previous CategoryId.
            if (categoryId != 0)
            {
                _aeAttributeDialog.CategoryId = categoryId;
            }
            // Only a boxed long is used. Any other type, or 0, leaves the dialog's previous
            // AttributeId preselected.
            if (value is long)
            {
                var valueAttributeId = (long)value;
                if (valueAttributeId != 0)
                {
                    _aeAttributeDialog.AttributeId = valueAttributeId;
                }
            }
            // Execute dialog.
            if (_aeAttributeDialog.ShowDialog() != DialogResult.OK)
            {
                // On cancel the passed object comes back unchanged and RecentValues is not
                // touched.
                return value;
            }
            // Return results of dialog.
            var result = _aeAttributeDialog.AttributeId;
            // Only a confirmed choice is remembered as the default for later edits.
            RecentValues.AttributeId = result;
            return result;
        }

        /// <summary>
        /// Gets the editor style used by the <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"></see> method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"></see> value that indicates the style of editor used by <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"></see>. If the <see cref="T:System.Drawing.Design.UITypeEditor"></see> does not support this method, then <see cref="M:System.Drawing.Design.UITypeEditor.GetEditStyle"></see> will return <see cref="P:System.Drawing.Design.UITypeEditorEditStyle.None"></see>.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that can be used to gain additional context information. </param>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // Modal makes the property grid show a "..." button that calls EditValue.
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
                    if (_aeAttributeDialog != null)
                    {
                        _aeAttributeDialog.Dispose();
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Performs initialization of the dialog instance.
        /// This is called right after the class is instantiated. Override this method to perform any custom initialization or configuration.
        /// </summary>
        /// <param name="attributeDialog">AE Attribute dialog to initialize.</param>
        protected virtual void InitializeDialog([NotNull] AEAttributeDialog attributeDialog)
        {
            Contract.Requires<ArgumentNullException>(attributeDialog != null);

            if (attributeDialog == null)
                throw new ArgumentNullException(nameof(attributeDialog));

            // EditValue reads back a single AttributeId, so the dialog is limited to one
            // selection. An override should keep this when it calls base.
            attributeDialog.MultiSelect = false;
        }

        private bool _disposed;

        [CanBeNull]
        private AEAttributeDialog _aeAttributeDialog;
    }
    // ReSharper restore UnusedMember.Global
    // ReSharper restore ClassNeverInstantiated.Global
}
