/*
 * Loads an embedded bitmap for each binding type and collects them into an image list keyed by
 * type name. GetBindingTypeBitmap returns null when the type's assembly has no matching resource,
 * and GetBindingImageList skips those types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveBinding;

namespace BriviNex.BaseLib.Design
{
// ReSharper disable once CheckNamespace

/// <summary>
/// Provides images for live binding types in editors.
/// </summary>
internal static class AbstractBindingEditor
{
    /// <summary>Gets image list for live value binding types.</summary>
    [NotNull]
    [SuppressMessage("Microsoft.Reliability", "CA2000")]
    internal static ImageList GetBindingImageList([NotNull] IEnumerable<Type> bindingTypes)
    {
        // Declared outside the try so the catch can dispose a partly filled list before
        // rethrowing; on success the caller owns the returned list.
        ImageList imageList = null;
        try
        {
            imageList = new ImageList();
            foreach (Type bindingType in bindingTypes)
            {
                Bitmap bitmap = GetBindingTypeBitmap(bindingType);
                // Images are keyed by the type's simple Name, so callers look up images by that
                // name.
                if (bitmap != null)
                    imageList.Images.Add(bindingType.Name, bitmap);
            }
            return imageList;
        }
        catch (Exception)
        {
            if (imageList != null)
                imageList.Dispose();
            throw;
        }
    }

    [CanBeNull]
    internal static Bitmap GetBindingTypeBitmap([NotNull] Type bindingType)
    {
        string typeName = bindingType.Name;
        string resourceName = typeName + ".bmp";
        // The type overload prefixes the resource name with the type's namespace, e.g. A.B.Foo
        // looks up "A.B.Foo.bmp".
        var stream = bindingType.Assembly.GetManifestResourceStream(bindingType, resourceName);
        if (stream == null)
            return null;
        Bitmap bitmap = new Bitmap(stream);
        stream.Close();
        return bitmap;
    }
}

} // namespace BriviNex.BaseLib.Design
