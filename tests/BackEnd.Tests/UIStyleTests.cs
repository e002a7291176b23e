/*
 * Pins the UIStyle values the dialog is styled with: four Tahoma 8-point fonts, bold only for the
 * group box and the title, plus the group box, border and button colours.
 */
using System.Drawing;
using Microsoft.Data.ConnectionUI;
using Xunit;

namespace BackEnd.Tests
{
    public class UIStyleTests
    {
        [Fact]
        public void StylesHoldTheDialogFontsAndColours()
        {
            AssertTahoma8(UIStyle.GroupBoxFont, FontStyle.Bold);
            AssertTahoma8(UIStyle.TextTitleFont, FontStyle.Bold);
            AssertTahoma8(UIStyle.TextFont, FontStyle.Regular);
            AssertTahoma8(UIStyle.ButtonFont, FontStyle.Regular);
            Assert.Equal(Color.Black, UIStyle.GroupBoxForeColor);
            Assert.Equal(Color.Black, UIStyle.ButtonBorderBrush);
            Assert.Equal(Color.FromArgb(255, 255, 244, 200), UIStyle.ButtonBackColor);
            // Each read of TextFont yields a new Font object, so no two reads share one instance.
            Assert.NotSame(UIStyle.TextFont, UIStyle.TextFont);
        }

        private static void AssertTahoma8(Font font, FontStyle style)
        {
            Assert.Equal("Tahoma", font.OriginalFontName);
            Assert.Equal(8f, font.Size);
            Assert.Equal(style, font.Style);
        }
    }
}
