#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion


namespace TALSADEX
{
    #region ELREVANFlatTabControl

    /// <summary>
    /// TabControl over-riding the OnPaint method and drawing flat tabs
    /// with rounded top corners.
    /// </summary>
    public class ELREVANFlatTabControl : TabControl
    {
        /// <summary>
        /// CLASS CONSTRUCTOR.
        /// Initialises a new instance of ELREVANFlatTabControl class.
        /// </summary>
        public ELREVANFlatTabControl()
            : base()
        {
            // Sets the DrawMode to the TabControl as  DrawMode.OwnerDrawFixed so as
            // break the system drawing and have our own drawing.
            this.DrawMode = TabDrawMode.OwnerDrawFixed;

            // Apply Styles - to avoid flicker
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // AllPaintingInWmPaint skips the background erase, so OnPaint must paint every pixel
            // itself, which the oversized background fill below does.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Paints the tabs, tab background etc.
        /// </summary>
        /// <param name="size">Size of the tab.</param>
        /// <param name="tabHeaderText">Header text of the tab.</param>
        /// <param name="textFont">Font used for text painting.</param>
        /// <param name="backgroundColor">Background color of the tab.</param>
        /// <param name="tabBackcolorTop">Top Tab color.</param>
        /// <param name="tabBackcolorBottom">Bottom tab color.</param>
        /// <param name="textColor">Text color.</param>
        /// <param name="tabBorderColor">Tab Border Color.</param>
        /// <returns>Bitmap img.</returns>
       private Bitmap PaintTabHeader(Size size, string tabHeaderText, Font textFont, Color backgroundColor, Color tabBackcolorTop, Color tabBackcolorBottom, Color textColor, Color tabBorderColor)
        {
            // Format pixels for the new bitmap

            Bitmap tabHeaderBmp = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);


            Graphics g = Graphics.FromImage(tabHeaderBmp);

            // Define a rectangle.
            Rectangle bounds = new Rectangle(0, 0, size.Width, size.Height);

            // Enable anti-aliasing
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Fill the background
            SolidBrush backBrush = new SolidBrush(backgroundColor);
            g.FillRectangle(backBrush, bounds);
            backBrush.Dispose();

            Rectangle leftOffset = new Rectangle(bounds.Left, bounds.Top, 10, 10);
            // Both corner boxes are 10x10, giving 5-pixel radius corners. The right box ends 2
            // pixels short of the edge; for a width of 80 it spans x 68 to 78.
            Rectangle rightOffset = new Rectangle(bounds.Width - 10 - 2, 0, 10, 10);


            GraphicsPath g_path = new GraphicsPath();
            g_path.AddArc(leftOffset, 180, 90);
            g_path.AddArc(rightOffset, 270, 90);
            // The right side runs down at Width - 2, matching the right arc, so a 2-pixel strip of
            // background stays on the right. In right-to-left layout the flip moves it to the
            // left.
            g_path.AddLine(new Point(bounds.Width - 2, bounds.Height), new Point(bounds.Left, bounds.Height));
            // Closing the figure adds the left edge from the bottom-left corner back up to the
            // start of the first arc.
            g_path.CloseAllFigures();

            // Fill tab
            LinearGradientBrush fillBrush = new LinearGradientBrush(new Rectangle(0, 0, this.ItemSize.Height, this.ItemSize.Height), tabBackcolorTop, tabBackcolorBottom, LinearGradientMode.Vertical);
            g.FillPath(fillBrush, g_path);
            fillBrush.Dispose();

            // Draw tab border
            if (tabBorderColor != Color.Empty)
            {
                Pen borderPen = new Pen(tabBorderColor, 1.0f);
                g.DrawPath(borderPen, g_path);
                borderPen.Dispose();
            }

            // Set format of string
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            // Header text longer than the tab is cut with an ellipsis rather than wrapped or
            // clipped mid-character.
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            stringFormat.LineAlignment = StringAlignment.Center;

            // Right-to-left reading order affects only the text layout; the tab shape is mirrored
            // separately after painting.
            if (this.RightToLeft == RightToLeft.Yes)
                stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

            // Draw and align string
            SolidBrush textBrush = new SolidBrush(textColor);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            g.DrawString(tabHeaderText, textFont, textBrush, bounds, stringFormat);

            textBrush.Dispose();
            stringFormat.Dispose();
            g_path.Dispose();
            g.Dispose();

            // The caller owns the returned bitmap and disposes it after drawing.
            return tabHeaderBmp;
        }

        /// <summary>
        /// Owner drawing of the control.
        /// </summary>
        /// <param name="e">EventArguments.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception while painting ends the paint with what has been drawn so far and is
            // not passed on.
            try
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // Fill the background
                SolidBrush backBrush = new SolidBrush(backgroundColor);
                // The fill starts 2 pixels left and 1 above the client area and is 10 wider and 1
                // taller than the control, covering the whole surface; the overhang is clipped.
                Rectangle bgRect = new Rectangle(this.ClientRectangle.Left - 2, this.ClientRectangle.Top - 1, this.Width + 10, this.Height + 1);
                e.Graphics.FillRectangle(backBrush, bgRect);
                backBrush.Dispose();

                // GetTabRect(0) throws when there are no pages, so the page outline is drawn only
                // when at least one exists.
                if (TabCount > 0)
                {
                    // Draw border around page

                    Rectangle tabBounds = GetTabRect(0);
                    Rectangle topLeft = new Rectangle(tabBounds.Left, tabBounds.Bottom, 10, 10);
                    Rectangle bottomLeft = new Rectangle(tabBounds.Left, this.ClientRectangle.Bottom - 10 - 1, 10, 10);
                    // Right-hand corner boxes sit at Width - 11, so the arcs reach x = Width - 1.
                    Rectangle bottomRight = new Rectangle(this.ClientRectangle.Width - 10 - 1, this.ClientRectangle.Bottom - 10 - 1, 10, 10);
                    Rectangle topRight = new Rectangle(this.ClientRectangle.Width - 10 - 1, tabBounds.Bottom, 10, 10);

                    GraphicsPath pagePath = new GraphicsPath();

                    Rectangle selectedTab = GetTabRect(this.SelectedIndex);
                    // The page outline starts at the selected tab's right edge minus 2 and ends at
                    // its left edge, and the figure is never closed. DrawPath therefore leaves the
                    // stretch under the selected tab unbordered, while FillPath closes it
                    // implicitly and fills the whole page.
                    pagePath.AddLine(selectedTab.Right - 2, selectedTab.Bottom, this.ClientRectangle.Width - 10, selectedTab.Bottom);
                    pagePath.AddArc(topRight, 270, 90);
                    pagePath.AddArc(bottomRight, 360, 90);
                    pagePath.AddArc(bottomLeft, 90, 90);
                    // For the first tab the left side runs straight up into the tab with no
                    // rounded corner, so the page and tab share one square edge.
                    if (this.SelectedIndex == 0)
                    {
                        pagePath.AddLine(tabBounds.Left, this.ClientRectangle.Bottom - 10, tabBounds.Left, tabBounds.Bottom);
                    }
                    else
                    {
                        pagePath.AddArc(topLeft, 180, 90);
                        pagePath.AddLine(10, selectedTab.Bottom, selectedTab.Left, selectedTab.Bottom);
                    }

                    // Fill page
                    SolidBrush lightBrush = new SolidBrush(activeBottomColor);
                    e.Graphics.FillPath(lightBrush, pagePath);
                    lightBrush.Dispose();

                    // Draw border around page
                    if (activeBorderColor != Color.Empty)
                    {
                        Pen borderPen = new Pen(activeBorderColor);
                        e.Graphics.DrawPath(borderPen, pagePath);
                        borderPen.Dispose();
                    }
                    pagePath.Dispose();
                }

                // Draw all of the tabs

                for (int i = 0; i < TabCount; i++)
                {
                    Rectangle bounds = GetTabRect(i);

                    if (this.SelectedIndex == i)
                    {
                        // Paint active tab
                        Font boldFont = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
                        // The active tab uses activeBottomColor as its gradient end, the same
                        // colour that fills the page, so its lower edge blends into the page.
                        Bitmap img = PaintTabHeader(bounds.Size, this.TabPages[i].Text, boldFont, backgroundColor, activeTopColor, activeBottomColor, this.TabPages[i].ForeColor, activeBorderColor);
                        boldFont.Dispose();
                        // Mirroring the finished bitmap also mirrors its rounded shape and
                        // right-hand margin to match the reversed tab order.
                        if (this.RightToLeft == RightToLeft.Yes)
                            img.RotateFlip(RotateFlipType.RotateNoneFlipX);

                        // Move the position of the active tab to the left or right
                        if (this.RightToLeft == RightToLeft.Yes)
                            e.Graphics.DrawImage(img, bounds.X - 1, bounds.Top + 1);
                        else
                            e.Graphics.DrawImage(img, bounds.X, bounds.Top + 1);

                        img.Dispose();
                    }
                    else
                    {
                        // Paint inactive tab
                        Size s;
                        // The first inactive tab is 2 pixels narrower and drawn 2 further right,
                        // keeping its right edge on bounds.Right. For X 2 and width 80: 78 wide at
                        // x 4, ending at 82.
                        if (i == 0)
                            s = new Size(bounds.Width - 2, bounds.Height - 2);
                        else
                            s = new Size(bounds.Width, bounds.Height - 2);

                        // Inactive tabs are 2 pixels shorter and drawn 2 down, so they end one row
                        // above the page's top edge and sit lower than the active tab.
                        Bitmap img = PaintTabHeader(s, this.TabPages[i].Text, this.Font, backgroundColor, inactiveTopColor, inactiveBottomColor, this.TabPages[i].ForeColor, inactiveBorderColor);
                        if (this.RightToLeft == RightToLeft.Yes)
                            img.RotateFlip(RotateFlipType.RotateNoneFlipX);

                        if (i == 0)
                        {
                            if (this.RightToLeft == RightToLeft.Yes)
                                e.Graphics.DrawImage(img, bounds.X + 1, bounds.Top + 2);
                            else
                                e.Graphics.DrawImage(img, bounds.X + 2, bounds.Top + 2);
                        }
                        else
                        {
                            if (this.RightToLeft == RightToLeft.Yes)
                                e.Graphics.DrawImage(img, bounds.X - 1, bounds.Top + 2);
                            else
                                e.Graphics.DrawImage(img, bounds.X, bounds.Top + 2);
                        }

                        img.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When mouse hovers the TabControl invalidates the control and draws.
        /// </summary>
        /// <param name="e">EventArguments</param>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            this.Invalidate();
        }

        /// <summary>
        /// When mouse enters the TabControl invalidates the control and draws.
        /// </summary>
        /// <param name="e">EventArguments</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        /// <summary>
        /// When mouse leaves the TabControl invalidates the control and draws.
        /// </summary>
        /// <param name="e">EventArguments</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        /// <summary>
        /// When mouse moves the TabControl invalidates the control and draws.
        /// </summary>
        /// <param name="e">EventArguments</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Every mouse movement over the control invalidates and repaints all tabs.
            this.Invalidate();
        }

        /// <summary>
        /// When mouse clicks the TabControl invalidates the control and draws.
        /// </summary>
        /// <param name="e">EventArguments</param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            this.Invalidate();
        }

        /// <summary>
        /// Gets or sets the back color of the control.
        /// </summary>
        private Color backgroundColor = Color.FromArgb(255, 223, 233, 238);

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                // Check and Make sure that value is not empty.
                if (value != Color.Empty)
                {
                    // sets the value
                    backgroundColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the inactive tab top color.
        /// </summary>
        private Color inactiveTopColor = Color.FromArgb(255, 152, 187, 214);

        public Color InactiveTabTopColor
        {
            get { return inactiveTopColor; }
            set
            {
                if (value != Color.Empty)
                    inactiveTopColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the inactive tab bottom color.
        /// </summary>
        private Color inactiveBottomColor = Color.FromArgb(255, 102, 151, 188);

        public Color InactiveTabBottomColor
        {
            get { return inactiveBottomColor; }
            set
            {
                if (value != Color.Empty)
                    inactiveBottomColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the inactive tab border color.
        /// </summary>
        private Color inactiveBorderColor = Color.Empty;

        public Color InactiveTabBorderColor
        {
            get { return inactiveBorderColor; }
            set
            {
                // The inactive border starts empty, and this setter ignores Color.Empty, so once a
                // colour is set the border cannot be switched off again.
                if (value != Color.Empty)
                    inactiveBorderColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the active tab top color.
        /// </summary>
        private Color activeTopColor = Color.FromArgb(255, 250, 249, 249);

        public Color ActiveTabTopColor
        {
            get { return activeTopColor; }
            set
            {
                if (value != Color.Empty)
                    activeTopColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the active tab bottom color.
        /// </summary>
        private Color activeBottomColor = Color.FromArgb(255, 250, 249, 249);

        public Color ActiveTabBottomColor
        {
            get { return activeBottomColor; }
            set
            {
                if (value != Color.Empty)
                    activeBottomColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the active tab border color.
        /// </summary>
        private Color activeBorderColor = Color.FromArgb(255, 84, 143, 195);

        public Color ActiveTabBorderColor
        {
            get { return activeBorderColor; }
            // Unlike the other colour setters this one accepts Color.Empty, which removes both the
            // active tab border and the page outline.
            set { activeBorderColor = value; }
        }

        // Required by the Winform Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Method for Designer support - this method is not modifiable by the Code Editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
    #endregion
}
