/*
 * Tests two tab controls. ELREVANFlatTabControl paints its own tabs and page outline from colour
 * properties. ELREVANTabControl takes a palette from its schema and positions helper panels,
 * supplied by the caller, around its tab strip. Pixel checks use UI.Snapshot with strong colours
 * so each painted area can be told apart, and mouse handlers are called through UI.Raise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TALSADEX.Tests
{
    public class TabControlTests
    {
        /// <summary>
        /// Two pages give one active tab, at index 0, and one inactive tab.
        /// </summary>
        private static ELREVANFlatTabControl FlatTabs()
        {
            ELREVANFlatTabControl tabs = new ELREVANFlatTabControl();
            tabs.Size = new Size(300, 150);
            tabs.TabPages.Add("First");
            tabs.TabPages.Add("Second");
            return tabs;
        }

        [Fact]
        public void FlatTabsPaintEveryHeaderAndThePageOutline()
        {
            ELREVANFlatTabControl tabs = FlatTabs();
            // Both ends of the inactive gradient are lime, so any pixel in that tab should be
            // lime.
            tabs.InactiveTabTopColor = Color.Lime;
            tabs.InactiveTabBottomColor = Color.Lime;
            tabs.ActiveTabBottomColor = Color.Yellow;
            tabs.ActiveTabBorderColor = Color.Red;
            using (UI.Host(tabs))
            {
                Rectangle active = tabs.GetTabRect(0);
                Rectangle inactive = tabs.GetTabRect(1);
                Bitmap shot = UI.Snapshot(tabs);

                // Samples the inactive tab's middle, 6 pixels below its top.
                Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(inactive.X + inactive.Width / 2, inactive.Y + 6).ToArgb());
                // The active tab's gradient ends in the page's colour, so it blends into the page.
                Color bottom = shot.GetPixel(active.X + active.Width / 2, active.Bottom - 1);
                // The last row of the active tab is checked loosely, near yellow, which allows for
                // blending at the end of the gradient.
                Assert.True(bottom.R > 240 && bottom.G > 240 && bottom.B < 60, bottom.ToString());
                // The page body at (150,100) also takes ActiveTabBottomColor.
                Assert.Equal(Color.Yellow.ToArgb(), shot.GetPixel(150, 100).ToArgb());
                // The right edge at y 100 is the page outline in ActiveTabBorderColor.
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(tabs.Width - 1, 100).ToArgb());

                // The mouse overrides repaint and still raise the events a caller subscribes to.
                int raised = 0;
                tabs.MouseClick += delegate { raised++; };
                tabs.MouseMove += delegate { raised++; };
                tabs.MouseEnter += delegate { raised++; };
                tabs.MouseLeave += delegate { raised++; };
                tabs.MouseHover += delegate { raised++; };
                MouseEventArgs point = new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0);
                UI.Raise(tabs, "OnMouseClick", point);
                UI.Raise(tabs, "OnMouseMove", point);
                UI.Raise(tabs, "OnMouseEnter", EventArgs.Empty);
                UI.Raise(tabs, "OnMouseLeave", EventArgs.Empty);
                UI.Raise(tabs, "OnMouseHover", EventArgs.Empty);
                // Each of the five handlers raised its event exactly once.
                Assert.Equal(5, raised);
            }
        }

        [Fact]
        public void FlatTabColoursIgnoreEmptyExceptTheActiveBorderWhichEmptyRemoves()
        {
            ELREVANFlatTabControl tabs = FlatTabs();
            tabs.InactiveTabBorderColor = Color.Navy;
            // The default active border, kept to check that it is no longer painted after being
            // cleared.
            Color border = tabs.ActiveTabBorderColor;

            // Color.Empty is assigned to every colour property.
            tabs.BackgroundColor = Color.Empty;
            tabs.InactiveTabTopColor = Color.Empty;
            tabs.InactiveTabBottomColor = Color.Empty;
            tabs.InactiveTabBorderColor = Color.Empty;
            tabs.ActiveTabTopColor = Color.Empty;
            tabs.ActiveTabBottomColor = Color.Empty;
            tabs.ActiveTabBorderColor = Color.Empty;

            // All but the active border keep their value. InactiveTabBorderColor keeps Navy, which
            // was set just before, so Empty is ignored rather than treated as a reset.
            Assert.Equal(Color.FromArgb(255, 223, 233, 238), tabs.BackgroundColor);
            Assert.Equal(Color.FromArgb(255, 152, 187, 214), tabs.InactiveTabTopColor);
            Assert.Equal(Color.FromArgb(255, 102, 151, 188), tabs.InactiveTabBottomColor);
            Assert.Equal(Color.Navy, tabs.InactiveTabBorderColor);
            Assert.Equal(Color.FromArgb(255, 250, 249, 249), tabs.ActiveTabTopColor);
            Assert.Equal(Color.FromArgb(255, 250, 249, 249), tabs.ActiveTabBottomColor);
            Assert.Equal(Color.Empty, tabs.ActiveTabBorderColor);
            using (UI.Host(tabs))
            {
                // With the active border cleared, the right edge no longer shows the old border
                // colour.
                Assert.NotEqual(border.ToArgb(), UI.Snapshot(tabs).GetPixel(tabs.Width - 1, 100).ToArgb());
            }
        }

        [Fact]
        public void SchemaTabsPlaceTheHelperPanelsAroundTheTabsAsTheyAreDrawn()
        {
            ELREVANTabControl tabs = new ELREVANTabControl();
            tabs.Location = new Point(10, 10);
            tabs.Size = new Size(300, 150);
            tabs.TabPages.Add("First");
            tabs.TabPages.Add("Second");
            // The control positions these five panels. They sit on the same form as the control at
            // (10,10), so their bounds are in form coordinates.
            Panel top = new Panel(), right = new Panel(), topLeft = new Panel(), topRight = new Panel(), left = new Panel();
            tabs.TopInternalBackground = top;
            tabs.RightInternalBackground = right;
            tabs.TopLeftInternalBackground = topLeft;
            tabs.TopRightInternalBackground = topRight;
            tabs.LeftInternalBackground = left;
            // This control gets no helper panels.
            ELREVANTabControl bare = new ELREVANTabControl();
            bare.Location = new Point(10, 200);
            bare.TabPages.Add("Only");
            int layouts = 0;
            bare.Layout += delegate { layouts++; };
            using (UI.Host(top, right, topLeft, topRight, left, tabs, bare))
            {
                // Drawing a tab without the helper panels fails, but leaves the layout running.
                bare.Refresh();
                // The count is reset after Refresh, so only the explicit PerformLayout counts.
                layouts = 0;
                bare.PerformLayout();
                Assert.Equal(1, layouts);

                Rectangle first = tabs.GetTabRect(0);
                Rectangle last = tabs.GetTabRect(1);

                // The default schema is FamilyWhiteBg.
                Assert.Equal(ELREVANTabControl.Schema.FamilyWhiteBg, tabs.TabSchema);
                // The left panel starts at form x 10, 3 below the control's top, is 3 wide, and is
                // 3 shorter than the tab.
                Assert.Equal(new Rectangle(10, 13, 3, first.Height - 3), left.Bounds);
                Assert.Equal(tabs.SelectedTabBackgroundColor, left.BackColor);
                // The right panel starts 3 past the last tab, offset by the control's x of 10, and
                // runs to the client width. With last.Right 120 and width 300 that gives x 133 and
                // width 177.
                Assert.Equal(new Rectangle(10 + last.Right + 3, 13, tabs.ClientRectangle.Width - last.Right - 3, last.Height), right.Bounds);
                Assert.Equal(Color.White, right.BackColor);
                Assert.True(UI.Shows(right.BackgroundImage, "inner_pane_center"));
                // A 3-high strip along the control's top, starting 2 left of the first tab's right
                // edge.
                Assert.Equal(new Rectangle(10 + first.Right - 2, 10, tabs.ClientRectangle.Width - first.Right + 2, 3), topRight.Bounds);
            }
        }

        [Fact]
        public void SchemasPickTheirPaletteAndColourSettersActOnlyUnderNone()
        {
            ELREVANTabControl tabs = new ELREVANTabControl();
            // The default schema's selected-tab colour.
            Assert.Equal(Color.FromArgb(86, 126, 185), tabs.SelectedTabBackgroundColor);

            // Under the default schema these setters leave the palette unchanged.
            tabs.SelectedTabBackgroundColor = Color.Red;
            tabs.UnSelectedTabBackgroundColor = Color.Red;
            tabs.TabTextColor = Color.Red;
            Assert.Equal(Color.FromArgb(86, 126, 185), tabs.SelectedTabBackgroundColor);
            Assert.Equal(Color.FromArgb(151, 182, 205), tabs.UnSelectedTabBackgroundColor);
            Assert.Equal(Color.White, tabs.TabTextColor);

            // Switching the schema replaces the palette.
            tabs.TabSchema = ELREVANTabControl.Schema.Family;
            Assert.Equal(Color.FromArgb(250, 249, 249), tabs.SelectedTabBackgroundColor);

            // Only under NONE do the colour setters take effect.
            tabs.TabSchema = ELREVANTabControl.Schema.NONE;
            tabs.SelectedTabBackgroundColor = Color.Red;
            tabs.UnSelectedTabBackgroundColor = Color.Green;
            tabs.TabTextColor = Color.Blue;
            Assert.Equal(Color.Red, tabs.SelectedTabBackgroundColor);
            Assert.Equal(Color.Green, tabs.UnSelectedTabBackgroundColor);
            Assert.Equal(Color.Blue, tabs.TabTextColor);
        }

        [Fact]
        public void IdentifierImageIsIgnoredUnderScs()
        {
            Bitmap identifier = new Bitmap(8, 8);
            ELREVANTabControl tabs = new ELREVANTabControl();
            tabs.TabSchema = ELREVANTabControl.Schema.SCS;
            // Under SCS the identifier image reads back null; under Family the same instance is
            // kept.
            tabs.IdentifierImage = identifier;
            Assert.Null(tabs.IdentifierImage);

            tabs.TabSchema = ELREVANTabControl.Schema.Family;
            tabs.IdentifierImage = identifier;
            Assert.Same(identifier, tabs.IdentifierImage);
        }
    }
}
