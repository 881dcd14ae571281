using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{

// ReSharper disable once CheckNamespace

/// <summary>
/// Editor for <see cref="BindingBag" /> objects.
/// </summary>
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
public class BindingBagEditor : UITypeEditor
{
    /// <summary>
    /// Gets or sets the component.
    /// </summary>
    /// <value>The component.</value>
    [CanBeNull]
    protected IComponent Component { get; private set; }

    /// <summary>
    /// Gets the site of the component.
    /// </summary>
    /// <value>The site.</value>
    [CanBeNull]
    public ISite Site { get; private set; }

    /// <summary>
    /// Creates the item of a specified type.
    /// </summary>
    /// <param name="itemType">Type of the item.</param>
    [NotNull]
    public virtual object CreateItem([NotNull] Type itemType)
    {
        Contract.Requires<ArgumentNullException>(itemType != null);
        // CreateItem is usable only after EditBindingBag has set BindingProvider from a bag that
        // has one.
        Contract.Requires<InvalidOperationException>(this.BindingProvider != null, Resource1.BindingBagEditor_CreateItem_NullBindingProvider);

        IAbstractBinding binding = this.BindingProvider.CreateBinding(itemType);
        // Component is null when the edited component is a BindingExtender, so such bindings get
        // no target component.
        binding.ValueTarget.TargetComponent = this.Component;
        return binding;
    }

    /// <summary>
    /// Edits the value of the specified object using the editor style indicated by the <see cref="M:System.Drawing.Design.UITypeEditor.GetEditStyle" /> method.
    /// </summary>
    /// <param name="context">A component that shows where the editing is taking place.</param>
    /// <param name="provider">An IServiceProvider that indicates the <see cref="T:System.Drawing.Design.IEditorService" /> to request.</param>
    /// <param name="value">The new binding bag.</param>
    [CanBeNull]
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
    public override object EditValue([CanBeNull] ITypeDescriptorContext context, [CanBeNull] IServiceProvider provider, [CanBeNull] object value)
    {
        // Without a provider or an editor service nothing is edited, and the original value comes
        // back unchanged.
        if (provider == null)
            return value;
        IWindowsFormsEditorService editorService = provider.GetService<IWindowsFormsEditorService>();
        if (editorService == null)
            return value;
        IComponent component = context == null ? null : context.Instance as IComponent;
        IContainer container = context == null ? null : context.Container;
        BindingBag oldBindingBag = value as BindingBag;
        BindingBag newBindingBag = this.EditBindingBag(editorService, component, container, oldBindingBag);
        // Null means the dialog was cancelled, so the old bag, which may itself be null, is kept.
        return newBindingBag == null ? oldBindingBag : newBindingBag;
    }

    /// <summary>
    /// Edits the specified binding bag in a dialog.
    /// </summary>
    [CanBeNull]
    public BindingBag EditBindingBag([CanBeNull] IWindowsFormsEditorService editorService, [CanBeNull] IComponent component, [CanBeNull] IContainer container, [CanBeNull] BindingBag bindingBag)
    {
        // A BindingExtender is not treated as a binding target, but its Site is still recorded.
        this.Component = (component is BindingExtender) ? null : component;
        this.Site = component == null ? null : component.Site;
        var oldBindings = bindingBag == null ? null : bindingBag.Bindings;

        // Check that we really received a correct collection of bindings
        var bindingsOk = oldBindings == null || Contract.ForAll<IAbstractBinding>(oldBindings, binding => binding != null);

        // Ensure we have a volatile collection for in-place editing
        var localOldBindings = new List<AbstractBinding>();

        // Throws InvalidCastException if any binding is not an AbstractBinding.
        if (oldBindings != null)
            localOldBindings.AddRange(oldBindings.Cast<AbstractBinding>());

        // Save provider
        this.BindingProvider = bindingBag == null ? null : bindingBag.BindingProvider;

        // Make a clone of the bindings for in-place editing
        var newBindings = new List<AbstractBinding>();
        // The form edits clones only. A cancel therefore leaves the original bindings and the old
        // bag untouched.
        foreach (var binding in localOldBindings)
        {
            newBindings.Add((AbstractBinding)((ICloneable)binding).Clone());
        }

        // The form is disposed here, so CreateCollectionForm overrides must hand back a new
        // instance each time.
        using (BindingBagEditorForm form = this.CreateCollectionForm())
        {
            form.BindingList = newBindings;
            form.BindingBagEditor = this;

            // Show the dialog so the designer can do the
            // code generation.
            DialogResult result = editorService == null ? form.ShowDialog() : editorService.ShowDialog(form);
            // Any result other than OK discards the clones; the container is not touched.
            if (result != DialogResult.OK)
                return null;

            // Remove the old bindings
            if (container != null)
            {
                // The originals leave the container only after OK; the clones in the new bag take
                // their place.
                foreach (AbstractBinding binding in localOldBindings)
                {
                    container.Remove(binding);
                }
            }
            // The new bag keeps the old bag's provider, which is null when there was no bag.
            return new BindingBag(this.BindingProvider, newBindings.Cast<IAbstractBinding>().ToArray());
        }
    }

    /// <summary>
    /// Gets the edit style used by the <see cref="M:System.Drawing.Design.UITypeEditor.EditValue" /> method.
    /// </summary>
    [SecuritySafeCritical]
    public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
    {
        // The modal dialog is offered only when there is an instance to edit.
        if (context != null && context.Instance != null)
            return UITypeEditorEditStyle.Modal;
        return base.GetEditStyle(context);
    }

    /// <summary>
    /// Gets new live value binding types supported.
    /// </summary>
    /// <seealso cref="BindingBagEditorForm.GetNewItemTypes"/>
    [NotNull, SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    public virtual IEnumerable<Type> GetNewItemTypes()
    {
        var result = new List<Type>();
        // Without a provider the list is empty, so no new binding types are offered.
        if (this.BindingProvider != null)
            result.AddRange(this.BindingProvider.GetBindingTypes());
        return result;
    }

    /// <summary>
    /// Indicates whether this editor supports painting a representation of a value's data.
    /// </summary>
    /// <returns>The default implementation returns true (and provides a default implementation for <see cref="PaintValue"/>.</returns>
    public override bool GetPaintValueSupported([CanBeNull] ITypeDescriptorContext context)
    {
        return true;
    }

    /// <summary>Paints a representation of the value of a <see cref="T:System.Drawing.Design.PropertyDescriptor" /> object to a <see cref="T:System.Drawing.Graphics" /> object.</summary>
    /// <param name="e">A <see cref="T:System.Drawing.Design.PaintValueEventArgs" /> that indicates what to paint and where to paint it.</param>
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public override void PaintValue(PaintValueEventArgs e)
    {
        BindingBag bindingBag = e.Value as BindingBag;
        if (bindingBag == null)
        {
            base.PaintValue(e);
            return;
        }
        Type sameType = null;
        // An icon is drawn only when every binding has exactly the same runtime type. An empty bag
        // or mixed types leave sameType null and fall back to the base painting.
        foreach (IAbstractBinding binding in bindingBag.Bindings)
        {
            Type currentType = binding.GetType();
            if (sameType == null)
            {
                sameType = currentType;
            }
            else if (currentType != sameType)
            {
                sameType = null;
                break;
            }
        }
        if (sameType == null)
        {
            base.PaintValue(e);
            return;
        }

        // The bitmap is disposed after drawing. Null means the type has no bitmap resource, and
        // then nothing is painted.
        using (Bitmap bitmap = AbstractBindingEditor.GetBindingTypeBitmap(sameType))
        {
            if (bitmap == null)
                return;

            var targetRectangle = e.Bounds;
            // A square of side Height, centred horizontally. Example: bounds 20x14 at (0,0) give a
            // 14x14 square at x = 3.
            targetRectangle = new Rectangle(targetRectangle.Left + ((targetRectangle.Width - targetRectangle.Height) / 2), targetRectangle.Top, targetRectangle.Height, targetRectangle.Height);
            // Makes the bitmap's default transparent colour see-through.
            bitmap.MakeTransparent();
            if (e.Graphics == null)
                return;
            e.Graphics.DrawImage(bitmap, targetRectangle);
        }
    }

    /// <summary>
    /// Creates collection form instance
    /// </summary>
    [NotNull, SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    protected virtual BindingBagEditorForm CreateCollectionForm()
    {
        // The caller owns the form and disposes it.
        return new BindingBagEditorForm();
    }

    /// <summary>
    /// Gets or sets the binding provider.
    /// </summary>
    /// <value>The binding provider.</value>
    [CanBeNull]
    public IBindingProvider BindingProvider { get; set; }
}

} // namespace BriviNex.BaseLib.Design
