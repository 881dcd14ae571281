using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing;

namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
    // ReSharper disable UnusedMember.Global
    // ReSharper disable ClassNeverInstantiated.Global
    /// <summary>
    /// UI Type Editor for OPC-AE Condition name (<see cref="string"/>).
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class AEConditionEditor : UITypeEditor, System.IDisposable
    {
        /// <summary>
        /// Destructor.
        /// </summary>
        ~AEConditionEditor()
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
            if (_aeCategoryConditionDialog == null)
            {
                // Created on first use and reused, so the next edit starts from this dialog's
                // previous state.
                _aeCategoryConditionDialog = new AECategoryConditionDialog();
                // Runs once per editor instance, on the first EditValue call.
                InitializeDialog(_aeCategoryConditionDialog);
            }
            // Set up dialog.
            ServerDescriptor serverDescriptor = BriviNex.EasyOpc.Design.RecentValues.ServerDescriptor;
            // Starts from the shared Design-level RecentValues server; the context lookup may
            // replace it through ref.
            DesignUtilities.FindPropertyValueInContext(provider, "ServerDescriptor", ref serverDescriptor);
            if (serverDescriptor != null)
            {
                _aeCategoryConditionDialog.ServerDescriptor = serverDescriptor;
            }
            long categoryId = RecentValues.CategoryId;
            // Tries "CategoryId", then "AECategoryId", falling back to the remembered category.
            DesignUtilities.FindPropertyValueInContext(provider, new[] { "CategoryId", "AECategoryId" }, ref categoryId);
            // A category of 0 is treated as unset, so the dialog keeps its previous CategoryId.
            if (categoryId != 0)
            {
                _aeCategoryConditionDialog.CategoryId = categoryId;
            }

            // Further initialization specific to this case.
            var valueString = value as string;
            // A null or non-string value, or a string for which IsEmpty is true, leaves the
            // dialog's previous condition name.
            if ((valueString != null) && !valueString.IsEmpty())
            {
                _aeCategoryConditionDialog.ConditionName = valueString;
            }

            // Execute dialog.
            if (_aeCategoryConditionDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancel returns the passed object unchanged and remembers nothing.
                return value;
            }
            // Return results of dialog.
            var result = _aeCategoryConditionDialog.ConditionName;
            // The subcondition editor falls back to this value and returns early while it is null.
            RecentValues.ConditionName = result;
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
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_aeCategoryConditionDialog != null)
                    {
                        _aeCategoryConditionDialog.Dispose();
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Performs initialization of the dialog instance.
        /// This is called right after the class is instantiated. Override this method to perform any custom initialization or configuration.
        /// </summary>
        /// <param name="conditionDialog">AE Condition dialog to initialize.</param>
        protected virtual void InitializeDialog([NotNull] AECategoryConditionDialog conditionDialog)
        {
            Contract.Requires<ArgumentNullException>(conditionDialog != null);

            // No dialog settings are applied here; the hook only validates its argument for
            // overrides that call base.
            if (conditionDialog == null)
                throw new ArgumentNullException(nameof(conditionDialog));
        }

        private bool _disposed;

        [CanBeNull]
        private AECategoryConditionDialog _aeCategoryConditionDialog;

    }
    // ReSharper restore UnusedMember.Global
    // ReSharper restore ClassNeverInstantiated.Global
}
