/*
 * Checks ELREVAN_RichTextbox's height under auto size and line spacing, the caret at the end after
 * each text change, and label mode.
 */
using System.Windows.Forms;
using Xunit;

namespace TALSADEX.Tests
{
    public class RichTextboxTests
    {
        private static int Expected(int lines, ELREVAN_RichTextbox box, int factor)
        {
            // The line height times the number of lines, plus 1 and the vertical margin, times the
            // spacing factor, plus 2. A 13-pixel font with a margin of 6 and 3 single-spaced lines
            // gives (39+1+6)*1+2 = 48.
            return (lines * box.Font.Height + 1 + box.Margin.Vertical) * factor + 2;
        }

        [Fact]
        public void AutoSizeSetsTheHeightFromTheLineCountAndSpacingAndScrollsToTheEnd()
        {
            ELREVAN_RichTextbox box = new ELREVAN_RichTextbox();
            box.Width = 200;
            box.Height = 20;
            using (UI.Host(box))
            {
                box.Text = "one\ntwo\nthree";
                // Without SetAutoSize the height stays 20, but the caret still moves to the end of
                // the text.
                Assert.Equal(20, box.Height);
                Assert.Equal(box.Text.Length, box.SelectionStart);

                box.SetAutoSize(true);
                box.Text = "one\ntwo\nthree\n";
                box.Text = "one\ntwo\nthree";
                Assert.Equal(Expected(3, box, 1), box.Height);
                Assert.Equal(box.Text.Length, box.SelectionStart);

                // Double spacing doubles the sum before 2 is added.
                box.LineSpacing = LineSpacingRule.Double;
                box.Text = "one\ntwo";
                Assert.Equal(Expected(2, box, 2), box.Height);
            }
        }

        [Fact]
        public void LabelModeKeepsFocusAwayAndMakesTheBoxReadOnly()
        {
            ELREVAN_RichTextbox label = new ELREVAN_RichTextbox();
            ELREVAN_RichTextbox box = new ELREVAN_RichTextbox();
            box.Top = 100;
            box.LabelMode = false;
            using (UI.Host(label, box))
            {
                // In label mode the box turns read-only and focus does not stay on it.
                label.LabelMode = true;
                Assert.True(label.ReadOnly);
                label.Focus();
                Application.DoEvents();
                Assert.False(label.Focused);

                Assert.False(box.ReadOnly);
                box.Focus();
                Application.DoEvents();
                Assert.True(box.Focused);
            }
        }
    }
}
