/*
 * Edits a point value through a modal PointEditorForm. EditValue takes the editor service from the
 * provider and passes the context instance and container to the EditPoint overload that reads
 * CurrentConnectivity from a PointBinding. That overload calls the connectivity overload, which
 * prepares and shows the form built by the overridable CreatePointEditorForm. EditPoint returns
 * the form's Point on OK and null otherwise, and EditValue turns null into the original value. For
 * the grid's value preview, PaintValue draws the image of the value type's ToolboxBitmapAttribute
 * in a centred square.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Connectivity.Browsing;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Reflection.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Editor used for browsing and specification of a point.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class PointEditor : UITypeEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PointEditor()
        {
            // Created once per editor; the private setter keeps this provider for the editor's
            // lifetime.
            this.FacetProvider = new AttributedFacetProvider<INodePresentation>();
        }

        /// <summary>
        /// Info tip provider facets.
        /// </summary>
        [NotNull]
        public IFacetProvider<INodePresentation> FacetProvider { get; private set; }

        /// <summary>
        /// Displays the UI for value selection.
        /// </summary>
        /// <param name="editorService">Editor service.</param>
        /// <param name="connectivity">Connectivity.</param>
        /// <param name="point">Point.</param>
        /// <returns>The modified value of the object.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        [CanBeNull]
        public object EditPoint([CanBeNull] IWindowsFormsEditorService editorService, [CanBeNull] IConnectivity connectivity, [CanBeNull] object point)
        {
            // A null result tells EditValue to keep the original value, so an edit without
            // connectivity changes nothing.
            if (connectivity == null)
                return null;

            // If the point has been cloned, we have no place to save it back.
            bool pointIsAttached = false;
            // A cloneable point is edited on its clone, so cancelling leaves the caller's object
            // untouched and OK returns the clone; a non-cloneable point goes to the form as the
            // same object and is flagged as attached. A null point stays null and unattached.
            if (point != null)
            {
                ICloneable clone = point as ICloneable;
                pointIsAttached = clone == null;
                if (clone != null)
                    point = clone.Clone();
            }

            PointEditorForm pointEditorForm = CreatePointEditorForm();
            pointEditorForm.Connectivity = connectivity;
            pointEditorForm.Point = point;
            pointEditorForm.PointIsAttached = pointIsAttached;
            // Inside the designer the dialog is shown through the editor service; when called
            // without one, the form shows itself as a modal dialog.
            var dialogResult = (editorService != null) ?
                editorService.ShowDialog(pointEditorForm) : pointEditorForm.ShowDialog();
            // Any result other than OK, including Cancel, yields null.
            if (dialogResult != DialogResult.OK)
                return null;

            return pointEditorForm.Point;
        }

        /// <summary>
        /// Displays the UI for value selection.
        /// </summary>
        /// <param name="editorService">Editor service.</param>
        /// <param name="component">Component.</param>
        /// <param name="container">Container.</param>
        /// <param name="point">Point.</param>
        /// <returns>The modified value of the object.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "container")]
        [CanBeNull]
        public object EditPoint([CanBeNull] IWindowsFormsEditorService editorService, [CanBeNull] IComponent component, [CanBeNull] IContainer container, [CanBeNull] object point)
        {
            // Connectivity comes only from a PointBinding component; any other component, or none,
            // gives null connectivity and therefore a null result.
            PointBinding pointBinding = component as PointBinding;
            IConnectivity connectivity = (pointBinding == null) ? null : pointBinding.CurrentConnectivity;
            return EditPoint(editorService, connectivity, point);
        }

        //----------------------------------------------------------------------------------------
        // UITypeEditor implementation

        /// <summary>
        /// Edit the value.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SecuritySafeCritical]
        [CanBeNull]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider == null)
                return value;

            var editorService = provider.GetService<IWindowsFormsEditorService>();
            if (editorService == null)
                return value;

            // A null context leaves the component null, which makes EditPoint return null and the
            // value stay.
            object component = context?.Instance;
            IContainer container = context?.Container;
            object point = value;
            object result = EditPoint(editorService, component as IComponent, container, point);
            // A cancelled dialog or missing connectivity gives null, so the passed value is
            // returned instead.
            return result ?? point;
        }

        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // Modal only when an instance is being edited; otherwise the base style applies.
            if ((context != null) && (context.Instance != null))
                return UITypeEditorEditStyle.Modal;

            return base.GetEditStyle(context);
        }

        // 2012-08-02: For data item with no icon, no paint would be called.
        public override bool GetPaintValueSupported([CanBeNull] ITypeDescriptorContext context)
        {
            // Returning true for every context makes the grid call PaintValue, which then decides
            // whether an image exists.
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void PaintValue(PaintValueEventArgs e)
        {
            // Sanity check
            object value = e.Value;
            // Each missing piece, whether value, bitmap attribute, image or Graphics, falls back
            // to the base painting.
            if (value == null)
            {
                base.PaintValue(e);
                return;
            }

            // If the object has a ToolboxBitmap, use it to paint the object in property grid.
            System.Drawing.ToolboxBitmapAttribute tbba = value.GetType().SelectSingleCustomAttribute<System.Drawing.ToolboxBitmapAttribute>();
            if (tbba == null)
            {
                base.PaintValue(e);
                return;
            }

            System.Drawing.Image image = tbba.GetImage(value);
            if (image == null)
            {
                base.PaintValue(e);
                return;
            }

            // Stretch the rectangle to square
            System.Drawing.Rectangle rectangle = e.Bounds;
            // Makes a square as tall as the bounds and centred horizontally: bounds at x 0, 40
            // wide and 20 high give a 20-by-20 square at x 10. When the bounds are narrower than
            // tall the offset is negative and the square extends to the left.
            rectangle = new System.Drawing.Rectangle(rectangle.Left + (rectangle.Width - rectangle.Height) / 2, rectangle.Top, rectangle.Height, rectangle.Height);

            // Draw the image
            if (e.Graphics == null)
            {
                base.PaintValue(e);
                return;
            }
            e.Graphics.DrawImage(image, rectangle);
        }

        #region CreatePointEditorForm Method

        /// <summary>
        /// Creates the point editor form.
        /// </summary>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        protected virtual PointEditorForm CreatePointEditorForm()
        {
            // Derived editors can return a specialised PointEditorForm; EditPoint sets its
            // Connectivity, Point and PointIsAttached before showing it.
            return new PointEditorForm();
        }

        #endregion // CreatePointEditorForm Method

    }
}
