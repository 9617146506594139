/*
 * Checks the hover behaviour of the link labels, the blue link label's select and clear states,
 * and the defaults of the check box, radio button and label. The link tests host the control and
 * call its protected mouse handlers through UI.Raise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TALSADEX.Tests
{
    public class LabelTests
    {
        [Fact]
        public void LinkLabelsShowTheVisitedColourOnlyWhileThePointerIsOverThem()
        {
            // Both link label types run the same checks through their LinkLabel base type.
            foreach (LinkLabel link in new LinkLabel[] { new ELREVAN_LinkLable(), new ELREVAN_BlueLinkLable() })
            {
                link.Text = "Link";
                using (UI.Host(link))
                {
                    // Moving the pointer over the link sets LinkVisited and leaving clears it, so
                    // the visited colour shows only while the pointer is over the link.
                    UI.Raise(link, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
                    Assert.True(link.LinkVisited);
                    UI.Raise(link, "OnMouseLeave", EventArgs.Empty);
                    Assert.False(link.LinkVisited);
                }
            }
        }

        [Fact]
        public void BlueLinkSelectionWidensTheLabelOnBlueAndClearingNarrowsIt()
        {
            ELREVAN_BlueLinkLable link = new ELREVAN_BlueLinkLable();
            link.Size = new Size(132, 17);

            // SetSelection adds 10 pixels, taking the width from 132 to 142, and switches to the
            // selected colours; ClearSelection takes the 10 pixels back.
            link.SetSelection();
            Assert.Equal(142, link.Width);
            Assert.Equal(Color.FromArgb(31, 112, 176), link.BackColor);
            Assert.Equal(Color.FromArgb(250, 249, 249), link.LinkColor);
            Assert.Equal(Color.FromArgb(250, 249, 249), link.VisitedLinkColor);

            link.ClearSelection();
            Assert.Equal(132, link.Width);
            Assert.Equal(Color.FromArgb(250, 249, 249), link.BackColor);
            Assert.Equal(Color.Black, link.LinkColor);
            Assert.Equal(Color.FromArgb(31, 112, 176), link.VisitedLinkColor);
        }

        [Fact]
        public void ChoiceBoxesTakeTheInnerPaneImageAndTheLabelGreysWhileStayingEnabled()
        {
            Assert.True(UI.Shows(new ELREVAN_CheckBox().BackgroundImage, "inner_pane_center"));
            Assert.True(UI.Shows(new ELREVAN_RadioButton().BackgroundImage, "inner_pane_center"));

            ELREVAN_Lable label = new ELREVAN_Lable();
            // ELREVAN_Lable's own Enabled reads false while Control.Enabled stays true, so the
            // text greys but the control stays enabled.
            label.Enabled = false;
            Assert.False(label.Enabled);
            Assert.True(((Control)label).Enabled);
            Assert.Equal(Color.FromArgb(0x55, 0x55, 0x55), label.ForeColor);

            label.Enabled = true;
            Assert.Equal(Color.Black, label.ForeColor);
        }
    }
}
