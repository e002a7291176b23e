/*
 * Exposes fixed fonts and colours as static read-only properties that the dialog screens read when
 * they style their controls. Nothing is cached, so every read builds its value again.
 */
using System.Drawing;

namespace Microsoft.Data.ConnectionUI
{
    public static class UIStyle
    {
        public static Font GroupBoxFont
        {
            get
            {
                // Each read creates a new Font object, so a caller that replaces fonts should
                // dispose the ones it no longer uses.
                return new Font("Tahoma", 8, FontStyle.Bold);
            }
        }

        public static Color GroupBoxForeColor
        {
            get { return Color.Black; }
        }

        public static Font TextFont
        {
            get
            {
                return new Font("Tahoma", 8);
            }
        }

        public static Font TextTitleFont
        {
            get
            {
                return new Font("Tahoma", 8, FontStyle.Bold);
            }
        }

        public static Font ButtonFont
        {
            get { return new Font("Tahoma", 8); }
        }

        public static Color ButtonBackColor
        {
            get
            {
                // The colour string is parsed again on every read.
                return ColorTranslator.FromHtml("#FFFFF4C8");
            }
        }

        public static Color ButtonBorderBrush
        {
            get
            {
                return Color.Black;
            }
        }
    }
}
