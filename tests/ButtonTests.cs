using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TALSADEX.Tests
{
    public class ButtonTests
    {
        /// <summary>
        /// Left button, one click, at (5,5), which is inside the button.
        /// </summary>
        private static readonly MouseEventArgs Press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        [Fact]
        public void OuterButtonSwapsImagesForMouseAndFocusWithTheDefaultSetAsAcceptButton()
        {
            ELREVAN_OuterButton button = new ELREVAN_OuterButton(new System.ComponentModel.Container());
            button.Text = "OK";
            Form form = new Form();
            // As the accept button it rests on the default image rather than the normal one; the
            // next test shows the other case.
            form.AcceptButton = button;
            using (UI.Host(form, new Control[] { button }))
            {
                UI.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.True(UI.Shows(button.BackgroundImage, "large_over24"));
                UI.Raise(button, "OnMouseDown", Press);
                Assert.True(UI.Shows(button.BackgroundImage, "large_pressed24"));
                UI.Raise(button, "OnMouseLeave", EventArgs.Empty);
                // Leaving the button returns it to its resting image, which is the default one
                // because it is the accept button.
                Assert.True(UI.Shows(button.BackgroundImage, "large_default24"));

                button.Focus();
                // Pumps messages so the focus change is handled before the image is checked.
                Application.DoEvents();
                Assert.True(UI.Shows(button.BackgroundImage, "large_focus_default24"));
            }
        }

        [Fact]
        public void OuterButtonThatIsNotTheAcceptButtonRestsOnTheNormalImage()
        {
            ELREVAN_OuterButton button = new ELREVAN_OuterButton();
            button.Text = "Other";
            using (UI.Host(button))
            {
                UI.Raise(button, "OnMouseLeave", EventArgs.Empty);
                Assert.True(UI.Shows(button.BackgroundImage, "large_normal24"));
            }
        }

        /// <summary>
        /// Each row gives a button type with its disabled and enabled image.
        /// </summary>
        [Theory]
        [InlineData(typeof(ELREVAN_OuterButton), "large_disabled24", "large_normal24")]
        [InlineData(typeof(ELREVAN_InnerButton), "thin_disabled", "thin_normal")]
        [InlineData(typeof(ELREVAN_WideInnerButton), "W_thin_disabled", "W_thin_normal")]
        public void OwnEnabledDropsClicksSetsTabStopAndGreysTheText(Type type, string disabledImage, string enabledImage)
        {
            Button button = (Button)Activator.CreateInstance(type);
            button.Text = "Button";
            int clicks = 0;
            button.Click += delegate { clicks++; };

            // Disabling this way drops clicks and greys the button while Control.Enabled stays
            // true.
            UI.SetOwnEnabled(button, false);
            UI.Raise(button, "OnClick", EventArgs.Empty);
            Assert.Equal(0, clicks);
            Assert.True(button.Enabled);
            Assert.False(button.TabStop);
            // Disabled text is grey 158,158,158; enabled text is 0,59,108.
            Assert.Equal(Color.FromArgb(158, 158, 158), button.ForeColor);
            Assert.True(UI.Shows(button.BackgroundImage, disabledImage));

            UI.SetOwnEnabled(button, true);
            UI.Raise(button, "OnClick", EventArgs.Empty);
            Assert.Equal(1, clicks);
            Assert.True(button.TabStop);
            Assert.Equal(Color.FromArgb(0, 59, 108), button.ForeColor);
            Assert.True(UI.Shows(button.BackgroundImage, enabledImage));
        }

        [Fact]
        public void InnerButtonTakesTheWideImagesOnlyWithCanBeWidePast105Pixels()
        {
            ELREVAN_InnerButton button = new ELREVAN_InnerButton();
            button.Text = "Inner";
            // At 120 px the button is wider than 105, so CanBeWide alone decides the image set.
            button.Size = new Size(120, 23);
            using (UI.Host(button))
            {
                UI.Raise(button, "OnMouseDown", Press);
                Assert.True(UI.Shows(button.BackgroundImage, "thin_pressed"));

                button.CanBeWide = true;
                UI.Raise(button, "OnMouseDown", Press);
                Assert.True(UI.Shows(button.BackgroundImage, "W_thin_pressed"));
                UI.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.True(UI.Shows(button.BackgroundImage, "W_thin_over"));

                // At exactly 105 px the thin images return, so the width must be strictly above
                // 105.
                button.Width = 105;
                UI.Raise(button, "OnMouseDown", Press);
                Assert.True(UI.Shows(button.BackgroundImage, "thin_pressed"));
            }
        }

        [Fact]
        public void SmallAndWideButtonsSwapImagesOnMouseAndEnabledChanges()
        {
            ELREVAN_small_Button small = new ELREVAN_small_Button();
            ELREVAN_WideInnerButton wide = new ELREVAN_WideInnerButton();
            wide.Text = "Wide";
            // Placed apart from the small button on the shared host.
            wide.Location = new Point(40, 0);
            using (UI.Host(small, wide))
            {
                UI.Raise(small, "OnMouseEnter", EventArgs.Empty);
                Assert.True(UI.Shows(small.BackgroundImage, "blankbutton_over"));
                UI.Raise(small, "OnMouseDown", Press);
                Assert.True(UI.Shows(small.BackgroundImage, "blankbutton_down"));
                // Mouse up returns the button to its plain image.
                UI.Raise(small, "OnMouseUp", Press);
                Assert.True(UI.Shows(small.BackgroundImage, "blankbutton"));
                // Here the plain Enabled property swaps the image without any mouse event.
                small.Enabled = false;
                Assert.True(UI.Shows(small.BackgroundImage, "blankbutton_dis"));

                UI.Raise(wide, "OnMouseEnter", EventArgs.Empty);
                Assert.True(UI.Shows(wide.BackgroundImage, "W_thin_over"));
                UI.Raise(wide, "OnMouseDown", Press);
                Assert.True(UI.Shows(wide.BackgroundImage, "W_thin_pressed"));
                wide.Focus();
                Application.DoEvents();
                Assert.True(UI.Shows(wide.BackgroundImage, "W_thin_focus_normal"));
            }
        }

        [Fact]
        public void CheckedButtonSwitchesImagesPaintsTheCheckMarkAndDropsClicksWhileDisabled()
        {
            ELREVAN_CheckedButton button = new ELREVAN_CheckedButton();
            button.Text = "Toggle";
            button.Size = new Size(100, 24);
            int clicks = 0;
            button.Click += delegate { clicks++; };
            using (UI.Host(button))
            {
                button.Checked = true;
                Assert.True(UI.Shows(button.BackgroundImage, "checked_btn"));
                // The check mark is painted near the top right corner, at (92,6) for this 100 x 24
                // button.
                Assert.Equal(UI.Colour("check"), UI.Snapshot(button).GetPixel(button.Width - 8, 6));
                UI.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.True(UI.Shows(button.BackgroundImage, "checked_btn_hover"));

                button.Checked = false;
                // Unchecked, and not an accept button, it rests on the normal image.
                Assert.True(UI.Shows(button.BackgroundImage, "large_normal24"));
                Assert.NotEqual(UI.Colour("check"), UI.Snapshot(button).GetPixel(button.Width - 8, 6));

                // For this type the plain Enabled property drops clicks.
                button.Enabled = false;
                UI.Raise(button, "OnClick", EventArgs.Empty);
                Assert.Equal(0, clicks);
                Assert.True(UI.Shows(button.BackgroundImage, "large_disabled24"));
                button.Enabled = true;
                UI.Raise(button, "OnClick", EventArgs.Empty);
                Assert.Equal(1, clicks);
            }
        }
    }
}
