using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Drawing.Utilities;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Forms.Browsing;

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// UI type editor for the <see cref="OpcElementType"/> enumeration: paints, next to the value, the icon that the
    /// browsing dialogs show for that kind of element.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class OpcElementTypeEditor : UITypeEditor
    {
        /// <summary>
        /// Created on first use and then kept for the rest of the process, so the forms assembly is loaded only
        /// when an icon from it is first painted.
        /// </summary>
        [CanBeNull] private static ResourceManager _easyOpcClassicFormsResourceManager;

        [NotNull]
        private static ResourceManager EasyOpcClassicFormsResourceManager
        {
            get
            {
                if (_easyOpcClassicFormsResourceManager == null)
                {
                    // If the assembly cannot be found, Assembly.Load throws here and the paint call fails with it.
                    _easyOpcClassicFormsResourceManager = new ResourceManager("BriviNex.EasyOpc.Properties.Resources",
                        Assembly.Load("BriviNex.EasyOpcClassicForms"));
                }
                return _easyOpcClassicFormsResourceManager;
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the editor respects the <see cref="UITypeEditor.PaintValue"/> method.
        /// </summary>
        /// <param name="context">The context that provides a user interface that represents the object.</param>
        /// <returns><c>true</c> in all cases.</returns>
        public override bool GetPaintValueSupported([CanBeNull] ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Paints a representation of the value of an object using a graphic object.
        /// </summary>
        /// <param name="e">A <see cref="PaintValueEventArgs"/> object, providing information about the appearance of the value to paint.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecuritySafeCritical]
        public override void PaintValue(PaintValueEventArgs e)
        {
            // The as-cast to a nullable enum gives null for a null value or a value of any other
            // type, and such values get the base painting.
            var elementType = e.Value as OpcElementType?;
            if (!elementType.HasValue)
            {
                base.PaintValue(e);
                return;
            }

            // Figure out image: the icons the browse presentations of the forms assembly show for
            // each kind of node. None has no case here, leaves the image null and falls back to
            // base painting below.
            Bitmap image = null;
            switch (elementType.GetValueOrDefault())
            {
                case OpcElementType.Computer:
                    // Computers are presented with the base library's computer icon, which is shared;
                    // a copy is painted so that MakeTransparent below leaves the shared one alone.
                    image = new Bitmap(BrowseIcons.Computer);
                    break;
                case OpcElementType.Server:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcClassicFormsResourceManager.GetObject("Wheel"));
                    break;
                case OpcElementType.DANode:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcClassicFormsResourceManager.GetObject("tag_green"));
                    break;
                case OpcElementType.DAProperty:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcClassicFormsResourceManager.GetObject("Properties"));
                    break;
                case OpcElementType.DAAccessPath:
                    image = (Bitmap)EasyOpcClassicFormsResourceManager.GetObject("route");
                    break;
                case OpcElementType.AECategory:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcClassicFormsResourceManager.GetObject("File_Types_Default_Document"));
                    break;
                case OpcElementType.AEAttribute:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcClassicFormsResourceManager.GetObject("attributes_display"));
                    break;
                case OpcElementType.AECategoryCondition:
                case OpcElementType.AESourceCondition:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcClassicFormsResourceManager.GetObject("flag_orange"));
                    break;
                case OpcElementType.AECategorySubcondition:
                case OpcElementType.AESourceSubcondition:
                    image = (Bitmap)EasyOpcClassicFormsResourceManager.GetObject("flag_orange_icon");
                    break;
                case OpcElementType.AENode:
                    image = BitmapUtilities.FromIcon((Icon)EasyOpcClassicFormsResourceManager.GetObject("Chat_orange"));
                    break;
            }
            if (image == null)
            {
                base.PaintValue(e);
                return;
            }

            Rectangle imageRectangle = e.Bounds;
            // Centers a square, with sides as long as the bounds are high, horizontally in the
            // bounds.
            imageRectangle = new Rectangle(imageRectangle.Left + (imageRectangle.Width - imageRectangle.Height) / 2,
                imageRectangle.Top, imageRectangle.Height, imageRectangle.Height);
            // Makes the bitmap's default transparent color see-through, so the grid background
            // shows around the icon.
            image.MakeTransparent();
            // Without a Graphics the icon cannot be drawn, so the base painting is used even
            // though the image was already built.
            if (e.Graphics == null)
            {
                base.PaintValue(e);
                return;
            }
            e.Graphics.DrawImage(image, imageRectangle);
        }
    }
}
