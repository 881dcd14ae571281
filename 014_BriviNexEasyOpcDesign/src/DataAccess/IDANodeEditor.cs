/*
 * Draws a small icon in the property grid next to any IDANode value, chosen by node kind from
 * icons in the BriviNex.EasyOpcClassicForms assembly's resources. The icon is grayed when the
 * node's name is empty, squared to the height of the paint area and centered in it. When there is
 * no matching icon, the value is not also an INode or no Graphics is given, painting falls back to
 * the base editor.
 */
#region Using directives

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Drawing.Utilities;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.ObjectSpace;
using BriviNex.EasyOpc.DataAccess;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "IDA")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class IDANodeEditor : UITypeEditor
    {
        public IDANodeEditor()
        {
        }

        [NotNull]
        private static ResourceManager EasyOpcClassicFormsResourceManager
        {
            get
            {
#pragma warning disable 612
                // Loaded on first use and cached in the static field; Assembly.Load throws if that
                // assembly cannot be found.
                return _easyOpcClassicFormsResourceManager ??
                       (_easyOpcClassicFormsResourceManager =
                           new ResourceManager("BriviNex.EasyOpc.Properties.Resources",
                               System.Reflection.Assembly.Load("BriviNex.EasyOpcClassicForms")));
#pragma warning restore 612
            }
        }

        [CanBeNull]
        private static ResourceManager _easyOpcClassicFormsResourceManager;

        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the property grid call PaintValue for the value.
            return true;
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void PaintValue(PaintValueEventArgs e)
        {
            IDANode node = e.Value as IDANode;
            if (node == null)
            {
                base.PaintValue(e);
                return;
            }

            DANodeKind daNodeKind = node.NodeKind;
            Bitmap image = null;
            // Item, Branch and Leaf each map to one icon resource; any other kind leaves image
            // null and falls back to base painting below.
            switch (daNodeKind)
            {
                case DANodeKind.Item:
                    image =
                        BitmapUtilities.FromIcon(
                            (System.Drawing.Icon) EasyOpcClassicFormsResourceManager.GetObject("tag_green"));
                    break;
                case DANodeKind.Branch:
                    image =
                        BitmapUtilities.FromIcon(
                            (System.Drawing.Icon) EasyOpcClassicFormsResourceManager.GetObject("Places_folder_green"));
                    break;
                case DANodeKind.Leaf:
                    image =
                        BitmapUtilities.FromIcon(
                            (System.Drawing.Icon)
                                EasyOpcClassicFormsResourceManager.GetObject("Places_folder_green_square_little_filled_black"));
                    break;
            }

            if (image == null)
            {
                base.PaintValue(e);
                return;
            }

            INode nodeWithName = e.Value as INode;
            if (nodeWithName == null)
            {
                base.PaintValue(e);
                return;
            }

            // A null or empty name draws the grayscale version of the icon.
            if (string.IsNullOrEmpty(nodeWithName.Name))
                image = image.MakeGrayscale3();

            System.Drawing.Rectangle box = e.Bounds;
            // Builds a square as tall as the bounds and centered across the width; bounds at left
            // 0, width 20, height 16 give left 2 and a 16 by 16 box.
            box = new System.Drawing.Rectangle(box.Left + (box.Width - box.Height) / 2, box.Top, box.Height, box.Height);

            // With no argument, MakeTransparent makes the bitmap's default transparent color
            // see-through before drawing.
            image.MakeTransparent();

            if (e.Graphics == null)
            {
                base.PaintValue(e);
                return;
            }

            e.Graphics.DrawImage(image, box);
        }
    }
}
