using System;
using System.Drawing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// A font and a color in which a piece of rich text is written.
    /// </summary>
    public class TextStyle
    {
        public TextStyle([NotNull] Font font, Color color)
        {
            if (font == null)
                throw new ArgumentNullException(nameof(font));
            Font = font;
            Color = color;
        } // TextStyle

        [NotNull]
        public Font Font { get; set; }

        public Color Color { get; set; }
    } // TextStyle


    /// <summary>
    /// The styles in which the parts of a rich-text description (labels, data, code, errors) are written.
    /// </summary>
    public class PresentationScheme
    {
        public PresentationScheme()
        {
            var baseFont = SystemFonts.DefaultFont;
            LabelStyle = new TextStyle(new Font(baseFont, FontStyle.Bold), SystemColors.ControlText);
            DataStyle = new TextStyle(baseFont, SystemColors.ControlText);
            CodeStyle = new TextStyle(new Font(FontFamily.GenericMonospace, baseFont.Size), Color.DarkBlue);
            ErrorStyle = new TextStyle(baseFont, Color.Red);
        } // PresentationScheme

        [NotNull]
        public static PresentationScheme Default { get; } = new PresentationScheme();

        [NotNull]
        public TextStyle LabelStyle { get; set; }

        [NotNull]
        public TextStyle DataStyle { get; set; }

        [NotNull]
        public TextStyle CodeStyle { get; set; }

        [NotNull]
        public TextStyle ErrorStyle { get; set; }
    } // PresentationScheme
} // BriviNex.BaseLib.Forms
