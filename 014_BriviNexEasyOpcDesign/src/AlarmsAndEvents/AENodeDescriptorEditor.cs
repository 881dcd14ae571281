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
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing;

namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
    // ReSharper disable UnusedMember.Global
    // ReSharper disable ClassNeverInstantiated.Global
    /// <summary>
    /// UI Type Editor for <see cref="BriviNex.EasyOpc.AlarmsAndEvents.AENodeDescriptor"/>.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    public class AENodeDescriptorEditor : UITypeEditor, System.IDisposable
    {
        /// <summary>
        /// Destructor.
        /// </summary>
        ~AENodeDescriptorEditor()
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
        [CanBeNull]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, [CanBeNull] IServiceProvider provider, [CanBeNull] object value)
        {
            // Create and initialize dialog.
            if (_aeAreaOrSourceDialog == null)
            {
                // MultiSelect is set before InitializeDialog runs, so an override sees it already
                // false and may still change it.
                _aeAreaOrSourceDialog = new AEAreaOrSourceDialog { MultiSelect = false };
                InitializeDialog(_aeAreaOrSourceDialog);
            }
            // Set up dialog.
            ServerDescriptor serverDescriptor = BriviNex.EasyOpc.Design.RecentValues.ServerDescriptor;
            // Order matters here. The whole server descriptor is applied first, then Location,
            // ServerClass and ObjectId are written onto it, so those individual values override
            // the matching parts of the descriptor.
            DesignUtilities.FindPropertyValueInContext(provider, "ServerDescriptor", ref serverDescriptor);
            if (serverDescriptor != null)
            {
                _aeAreaOrSourceDialog.ServerDescriptor = serverDescriptor;
            }
            var location = BriviNex.EasyOpc.Design.RecentValues.Location;
            DesignUtilities.FindPropertyValueInContext(provider, "MachineName", ref location);
            // "Location" is looked up after "MachineName", so when both exist the later lookup has
            // the final say.
            DesignUtilities.FindPropertyValueInContext(provider, "Location", ref location);
            if (location != null)
            {
                // Writes into the dialog's current ServerDescriptor object rather than assigning a
                // new one.
                _aeAreaOrSourceDialog.ServerDescriptor.Location = location;
            }
            var serverClass = BriviNex.EasyOpc.Design.RecentValues.ServerClass;
            DesignUtilities.FindPropertyValueInContext(provider, "ServerClass", ref serverClass);
            if (serverClass != null)
            {
                _aeAreaOrSourceDialog.ServerDescriptor.ServerClass = serverClass;
            }
            var objectId = BriviNex.EasyOpc.Design.RecentValues.ObjectId;
            DesignUtilities.FindPropertyValueInContext(provider, "ObjectId", ref objectId);
            if (objectId != null)
            {
                _aeAreaOrSourceDialog.ServerDescriptor.ObjectId = objectId;
            }
            var valueNodeDescriptor = value as AENodeDescriptor;
            // A descriptor whose IsNull is true is treated like null: the dialog keeps its
            // previous node.
            if (valueNodeDescriptor != null && !valueNodeDescriptor.IsNull)
            {
                _aeAreaOrSourceDialog.NodeDescriptor = valueNodeDescriptor;
            }
            // Execute dialog.
            if (_aeAreaOrSourceDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancel returns the passed object unchanged and remembers nothing.
                return value;
            }
            // Return results of dialog.
            var result = _aeAreaOrSourceDialog.NodeDescriptor;
            // The setter stores a new instance built from result, so the remembered value and the
            // returned object are distinct.
            RecentValues.NodeDescriptor = result;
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
                    if (_aeAreaOrSourceDialog != null)
                    {
                        _aeAreaOrSourceDialog.Dispose();
                    }
                }
                // Repeated Dispose calls are no-ops.
                _disposed = true;
            }
        }

        /// <summary>
        /// Performs initialization of the dialog instance.
        /// This is called right after the class is instantiated. Override this method to perform any custom initialization or configuration.
        /// </summary>
        /// <param name="areaOrSourceDialog">AE Area Or Source dialog to initialize.</param>
        protected virtual void InitializeDialog([NotNull] AEAreaOrSourceDialog areaOrSourceDialog)
        {
            // Unlike the other editors, no explicit throw follows, so a null argument is rejected
            // only where the contract is enforced.
            Contract.Requires<ArgumentNullException>(areaOrSourceDialog != null);
        }

        private bool _disposed;

        [CanBeNull]
        private AEAreaOrSourceDialog _aeAreaOrSourceDialog;

    }
    // ReSharper restore UnusedMember.Global
    // ReSharper restore ClassNeverInstantiated.Global
}
