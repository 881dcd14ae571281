using System;
using System.ComponentModel;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>
    /// A dialog that shows a <see cref="BrowseNodesForm"/> set up from its browse support, and retrieves the results
    /// when the user accepts.
    /// </summary>
    public abstract class BrowseDialog : SizableCommonDialog
    {
        /// <summary>Gives what the dialog browses; the dialog owns (and disposes) it.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        protected IBrowseSupport BrowseSupport { get; set; }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            if (BrowseSupport == null)
                throw new InvalidOperationException("The browse dialog has no browse support.");
            if (_browseNodesForm == null || _browseNodesForm.IsDisposed)
            {
                _browseNodesForm = new BrowseNodesForm();
                AppearanceNeedsRefresh = true;
            }
            SetupForm(_browseNodesForm, AppearanceNeedsRefresh);
            if (ShowForm(_browseNodesForm, hwndOwner) != DialogResult.OK)
                return false;
            RetrieveResults(_browseNodesForm);
            return true;
        } // RunDialog

        /// <summary>Sets the form up from the browse support before it is shown.</summary>
        protected virtual void SetupForm([NotNull] BrowseNodesForm browseNodesForm, bool refreshAppearance)
        {
            if (browseNodesForm == null)
                throw new ArgumentNullException(nameof(browseNodesForm));
            browseNodesForm.StartPosition = refreshAppearance ? FormStartPosition.CenterParent : FormStartPosition.Manual;
            browseNodesForm.Browseable = BrowseSupport.CreateBrowseable();
            browseNodesForm.NodePresentation = BrowseSupport.CreateNodePresentation();
            browseNodesForm.BrowsePresentation = BrowseSupport.CreateBrowsePresentation();
            browseNodesForm.Options = BrowseSupport.CreateControlOptions();
            browseNodesForm.SelectableFilter = BrowseSupport.SelectableFilter;
            browseNodesForm.MultiSelect = BrowseSupport.MultiSelect;
            browseNodesForm.MinimumLevel = BrowseSupport.MinimumLevel;
            browseNodesForm.CurrentPath = BrowseSupport.CurrentPath;
            browseNodesForm.SelectedNodePaths = BrowseSupport.SelectedNodePaths;
        } // SetupForm

        /// <summary>Takes in the results after the user accepted the form.</summary>
        protected virtual void RetrieveResults([NotNull] BrowseNodesForm browseNodesForm)
        {
            if (browseNodesForm == null)
                throw new ArgumentNullException(nameof(browseNodesForm));
        } // RetrieveResults

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _browseNodesForm?.Dispose();
                (BrowseSupport as IDisposable)?.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        [CanBeNull] private BrowseNodesForm _browseNodesForm;
    } // BrowseDialog
} // BriviNex.BaseLib.Forms.Browsing
