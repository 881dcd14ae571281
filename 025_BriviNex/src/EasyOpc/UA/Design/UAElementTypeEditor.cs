/*
 * Paints a small icon in a property grid cell for each UAElementType value: host, endpoint, node
 * or attribute. Two lazily created ResourceManager instances load the icons from the BaseLibForms
 * and EasyOpcUAForms assemblies. PaintValue chooses an icon by the enum value, turns it into a
 * bitmap, fits a square into the cell bounds and draws it there. Painting falls back to the base
 * editor when the value is not a UAElementType, when it matches no case, or when no Graphics is
 * supplied.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Drawing.Utilities;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Forms.Browsing;

namespace BriviNex.EasyOpc.UA.Design
{
    ////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Defines a UI type editor for the <see cref="UAElementType"/> enumeration.
    /// .
    /// </summary>
    /// <seealso cref="System.Drawing.Design.UITypeEditor"/>
    ///
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + BriviNex.BaseLib.AssemblyNames.UnitTestLib)]
    public class UAElementTypeEditor : UITypeEditor
    {
        /// <summary>
        /// These are static, so every editor instance shares them. Each one is filled on first
        /// access by its property below and then reused.
        /// </summary>
        [CanBeNull] private static ResourceManager _baseLibFormsResourceManager;
        /// <summary>
        /// This field backs EasyOpcUAFormsResourceManager.
        /// </summary>
        [CanBeNull] private static ResourceManager _easyOpcClassicFormsResourceManager;

        [NotNull]
        private static ResourceManager BaseLibFormsResourceManager
        {
            get
            {
                // The field stays null until first use, so the forms assembly is loaded only when
                // a value is actually painted.
                if (_baseLibFormsResourceManager == null)
                {
                    // The assembly is loaded by its simple name, so if it cannot be found,
                    // Assembly.Load throws here, during painting.
                    _baseLibFormsResourceManager = new ResourceManager("BriviNex.BaseLib.Forms.Browsing.BrowseNodesResource",
                        Assembly.Load("BriviNex.BaseLibForms"));
                }
                return _baseLibFormsResourceManager;
            }
        }

        [NotNull]
        private static ResourceManager EasyOpcUAFormsResourceManager
        {
            get
            {
                if (_easyOpcClassicFormsResourceManager == null)
                {
                    _easyOpcClassicFormsResourceManager = new ResourceManager("BriviNex.EasyOpc.UA.Forms.Properties.Resources",
                        Assembly.Load("BriviNex.EasyOpcUAForms"));
                }
                return _easyOpcClassicFormsResourceManager;
            }
        }

        /// <summary>
        /// Gets a <see cref="T:bool"/> value that indicates whether the editor respects the <see cref="UITypeEditor.PaintValue"/> method.
        /// .
        /// </summary>
        /// <param name="context">The context that provides a user interface that represents the object.</param>
        /// <returns>
        ///   <c>true</c> in all cases.
        /// </returns>
        ///
        public override bool GetPaintValueSupported([CanBeNull] ITypeDescriptorContext? context)
        {
            // Returning true makes a property grid reserve a small box beside the value and call
            // PaintValue to fill it.
            return true;
        }

        /// <summary>
        /// Paints a representation of the value of an object using a graphic object.
        /// .
        /// </summary>
        /// <param name="e">A <see cref="PaintValueEventArgs"/> object, providing information about the appearance of the value to paint.</param>
        ///
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecuritySafeCritical]
        public override void PaintValue(PaintValueEventArgs e)
        {
            // The as-cast produces an empty nullable for null or for an object of another type,
            // and such values go to the base painter.
            var elementType = e.Value as UAElementType?;
            if (!elementType.HasValue)
            {
                base.PaintValue(e);
                return;
            }

            // Figure out image
            Bitmap? image = null;
            // HasValue was already checked, so this is the real value. Any value outside the four
            // cases leaves image null.
            switch (elementType.GetValueOrDefault())
            {
                case UAElementType.Host:
                    // GetObject returns null for an unknown resource name, and the cast and the !
                    // operator would pass that null on to FromIcon.
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcUAFormsResourceManager.GetObject("Host")!);
                    break;
                case UAElementType.Endpoint:
                    // Endpoints take their icon from the base library's browsing resources, unlike
                    // the other three cases.
                    image = BitmapUtilities.FromIcon((Icon)BaseLibFormsResourceManager.GetObject("Wheel_turquoise")!);
                    break;
                case UAElementType.Node:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcUAFormsResourceManager.GetObject("tag_green")!);
                    break;
                case UAElementType.Attribute:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcUAFormsResourceManager.GetObject("attributes_display")!);
                    break;
            }
            // The image is null here when no case matched, so the base painter handles the value.
            if (image == null)
            {
                base.PaintValue(e);
                return;
            }

            Rectangle imageRectangle = e.Bounds;
            // This builds a square as tall as the cell and centers it horizontally. For bounds at
            // 2,3 sized 20x16, the left edge becomes 2 + (20-16)/2 = 4, giving a 16x16 square at
            // 4,3. A cell taller than it is wide makes the offset negative.
            imageRectangle = new Rectangle(imageRectangle.Left + (imageRectangle.Width - imageRectangle.Height) / 2,
                imageRectangle.Top, imageRectangle.Height, imageRectangle.Height);
            image.MakeTransparent();
            // Without a Graphics there is nothing to draw on, so painting is handed to the base
            // editor.
            if (e.Graphics == null)
            {
                base.PaintValue(e);
                return;
            }
            // DrawImage scales the bitmap to fill the square computed above.
            e.Graphics.DrawImage(image, imageRectangle);
        }
    }
}
