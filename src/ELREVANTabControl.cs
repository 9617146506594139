/*
 * Draws a WinForms TabControl's tabs itself, filling each tab rectangle and four border strips
 * with the scheme's colors and drawing the tab text. After each item is drawn it places up to five
 * panels supplied by the host over the edges of the native tab frame. TabSchema picks a palette,
 * and the color setters only take effect when the schema is NONE. Right-to-left layout mirrors the
 * drawn rectangles, the panel positions and IdentifierWidth. Losing focus repaints the control,
 * and gaining focus after a loss repaints it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TALSADEX.Properties;

namespace TALSADEX
{
    public class ELREVANTabControl : System.Windows.Forms.TabControl
    {
        /// <summary>
        /// Palette presets; NONE leaves the current colors in place and unlocks the color setters.
        /// </summary>
        public enum Schema
        {
            FamilyWhiteBg = 0,
            Family = 1,
            SCS = 2,
            NONE = 3
        }

        /// <summary>
        /// Starting values equal the Family palette; the constructor then replaces them through
        /// TabSchema.
        /// </summary>
        private System.Drawing.Color m_SelectedTabBackgroundColor = Color.FromArgb(250, 249, 249);
        private System.Drawing.Color m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);

        private Color foregroundColor = Color.Black;
        private Color panelColor = Color.Transparent;
        /// <summary>
        /// Image given to most patch panels; the schema swaps it.
        /// </summary>
        private Image panelBackImage = Resources.transparent_highlight;
        private Brush foregroundBrush;
        private Panel m_TopInternalBackground;
        private Panel m_RightInternalBackground;
        private Panel m_TopLeftInternalBackground;
        private Panel m_TopRightInternalBackground;
        private Panel m_LeftInternalBackground;
        private Image m_identifierImage;
        /// <summary>
        /// Horizontal limit of the identifier strip in parent coordinates. Identifier layout
        /// applies only when this is above zero and m_identifierImage is set.
        /// </summary>
        private int m_identifierWidth;
        private bool RTL; // Right-to-left layout
        /// <summary>
        /// Records whether focus was lost, so OnGotFocus repaints only after a real loss.
        /// </summary>
        private bool hasfocus;
        /// <summary>
        /// Set once the panel styles have been applied, so PatchInternalBackground styles them only
        /// once.
        /// </summary>
        private bool patched;

        PaintEventHandler m_OnParentPaintHandler;
        Schema schema;

        // Constructor 
        public ELREVANTabControl()
        {
            InitializeComponent();
            Init();
            // schema still holds default(Schema), value 0, which is FamilyWhiteBg, so a new
            // control starts with that palette.
            TabSchema = schema;
            hasfocus = true;
            this.LostFocus += new EventHandler(ELREVANTabControl_LostFocus);
            this.RightToLeftChanged += new EventHandler(ELREVANTabControl_RightToLeftChanged);
        }

        void Init()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            m_OnParentPaintHandler = new PaintEventHandler(OnParentPaint);
            // TabControl.Padding is a Point of extra space around tab text; adding 3 to X widens
            // every tab.
            Point p = this.Padding;
            p.X += 3;
            this.Padding = p;
            RTL = this.RightToLeft == RightToLeft.Yes;
            if (RTL)
            {
                // Mirrors the identifier limit across the control. Example: Location.X 10, client
                // width 300, limit 100 gives 20 + 300 - 100 - 1 = 219, and a second pass gives 20
                // + 300 - 219 - 1 = 100.
                this.m_identifierWidth = (this.Location.X * 2) + this.ClientRectangle.Width - this.m_identifierWidth - 1;
            }
        }

        void ELREVANTabControl_RightToLeftChanged(object sender, EventArgs e)
        {
            bool wasRTL = RTL;
            RTL = this.RightToLeft == RightToLeft.Yes;
            if (RTL != wasRTL)
            {
                // Mirroring twice gives the width back, so the mirror is applied at each switch:
                // to Yes it mirrors m_identifierWidth, back to No it restores it.
                this.m_identifierWidth = (this.Location.X * 2) + this.ClientRectangle.Width - this.m_identifierWidth - 1;
            }
        }

        /// <summary>
        /// Empty body; the delegate is exposed through OnParentPaintHandler for the host to attach.
        /// </summary>
        void OnParentPaint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs after each tab is drawn. It places the host's panels in this control's parent
        /// coordinates, starting from Location, so they cover frame lines around the selected tab.
        /// Right handles the last tab, TopRight and TopLeft sit beside the selected tab, Top covers
        /// the identifier strip, and Left covers the left edge.
        /// </summary>
        void PatchInternalBackground(DrawItemEventArgs e)
        {
                // patched is set only in the Left block, so while LeftInternalBackground is null
                // these styles are applied again on every draw.
                if (m_RightInternalBackground != null && !patched)
                {
                    m_RightInternalBackground.BackColor = panelColor;
                    m_RightInternalBackground.BackgroundImage = panelBackImage;
                }
                if (m_TopInternalBackground != null && !patched)
                {
                    m_TopInternalBackground.BackColor = panelColor;
                    // The top panel takes the identifier image instead of panelBackImage, so it
                    // continues the identifier strip.
                    m_TopInternalBackground.BackgroundImage = m_identifierImage;
                }
                if (m_TopRightInternalBackground != null && !patched)
                {
                    m_TopRightInternalBackground.BackColor = panelColor;
                    m_TopRightInternalBackground.BackgroundImage = panelBackImage;
                }
                if (m_TopLeftInternalBackground != null && !patched)
                {
                    m_TopLeftInternalBackground.BackColor = panelColor;
                    m_TopLeftInternalBackground.BackgroundImage = panelBackImage;
                }
                if (m_LeftInternalBackground != null && !patched)
                {
                    m_LeftInternalBackground.BackColor = panelColor;
                    m_LeftInternalBackground.BackgroundImage = panelBackImage;
                    patched = true;
                }

                int x, y, width, height;
                // Three pixels here, while OnDrawItem uses four for its own strips.
                int borderOffset = 3; // offset to remove borders from the tab control

                #region CleanUp-Technique

                #region Right
                x = this.Location.X;
                y = this.Location.Y;
                // Fills the gap from the end of the last tab to the right edge. Example: last tab
                // X 150, width 80, client width 400, selected, gives x = Location.X + 230, width
                // 170 and height equal to the tab height minus 6.
                if (e.Index == this.TabCount - 1)
                {
                    if (this.SelectedIndex == e.Index)
                    {
                        // In RTL the panel starts at the control's left edge instead.
                        x += RTL ? 0 : (e.Bounds.X + e.Bounds.Width);
                        y += this.ClientRectangle.Y + borderOffset;
                        width = this.ClientRectangle.Width - (e.Bounds.X + e.Bounds.Width);
                        height = e.Bounds.Height - 2 * borderOffset;

                        m_RightInternalBackground.SetBounds(x, y, width, height);
                    }
                    else
                    {
                        // Unselected, it starts 3 px further right, is 3 px narrower and takes the
                        // full tab height.
                        x += RTL ? 0 : (e.Bounds.X + e.Bounds.Width + borderOffset);
                        y += this.ClientRectangle.Y + borderOffset;
                        width = this.ClientRectangle.Width -
                                    (e.Bounds.X + e.Bounds.Width) - borderOffset;
                        height = e.Bounds.Height;
                        m_RightInternalBackground.BringToFront();
                        m_RightInternalBackground.SetBounds(x, y, width, height);
                    }
                }
                #endregion

                #region TopRight
                x = this.Location.X;
                y = this.Location.Y;
                // Three-pixel band along the top of the client area, to the right of the selected
                // tab.
                if (this.SelectedIndex == e.Index)
                {
                    // With the first tab selected and an identifier shown, the band starts no
                    // earlier than the identifier limit. Example: Location.X 10, tab width 100,
                    // limit 200 gives x = max(200, 109) = 200.
                    if (this.m_identifierWidth > 0 && m_identifierImage != null && this.SelectedIndex == 0)
                    {
                        x = RTL ? 0 : Math.Max(this.m_identifierWidth, x + e.Bounds.Width - 1);
                        width = RTL ? m_identifierWidth : this.ClientRectangle.Width - x + 2 + this.Location.X;
                    }
                    else
                    {
                        x += RTL ? 0 : ((e.Bounds.X + e.Bounds.Width) - 2);
                        width = this.ClientRectangle.Width - (e.Bounds.X + e.Bounds.Width) + 2;
                    }
                    y += this.ClientRectangle.Y;
                    height = borderOffset;

                    m_TopRightInternalBackground.BringToFront();
                    m_TopRightInternalBackground.SetBounds(x, y, width, height);
                }
                #endregion

                #region Top
                x = this.Location.X;
                y = this.Location.Y;
                // The top panel is used only when an identifier strip is configured.
                if (this.m_identifierWidth > 0 && this.m_identifierImage != null)
                {
                    if (this.SelectedIndex > 0)
                    {
                        if (this.SelectedIndex == e.Index)
                        {
                            m_TopInternalBackground.BringToFront();
                            // LTR example: Location.X 10, tab X 150, limit 100 gives x = 8 and
                            // width = min(153, 94) = 94. The panel then covers 8 to 102 and stops
                            // at the identifier limit, before the selected tab.
                            x = RTL ? Math.Max(this.Width + this.Location.X - e.Bounds.X, this.m_identifierWidth) : x - 2;
                            y += this.ClientRectangle.Y - 1;
                            width = RTL ? this.Location.X + this.Width - x : Math.Min((e.Bounds.X + borderOffset), this.m_identifierWidth - x + 2);
                            height = borderOffset + 1;
                            m_TopInternalBackground.SetBounds(x, y, width, height);
                            m_TopInternalBackground.Margin = new Padding(0);
                        }
                    }
                    else
                    {
                        if (this.SelectedIndex == e.Index)
                        {
                            m_TopInternalBackground.BringToFront();
                            // With tab 0 selected, the band runs from 2 px before the end of the
                            // first tab up to the identifier limit.
                            x = RTL ? this.m_identifierWidth : x + (e.Bounds.X + e.Bounds.Width - 2);
                            y += this.ClientRectangle.Y - 1;
                            width = RTL ? this.Location.X + this.Width - x - e.Bounds.Width: this.m_identifierWidth - x + 2;
                            height = borderOffset + 1;
                            m_TopInternalBackground.SetBounds(x, y, width, height);
                        }
                    }
                }
                #endregion

                #region TopLeft
                x = this.Location.X;
                y = this.Location.Y;
                // Three-pixel band to the left of the selected tab.
                if (this.SelectedIndex == e.Index)
                {
                    if (this.m_identifierWidth > 0 && this.m_identifierImage != null)
                    {
                        // Starts where the Top panel ends. With the numbers above, min(153, 92) =
                        // 92 gives x = 102 and width 153 - 92 = 61, which reaches the selected
                        // tab.
                        x +=RTL ? this.Width - e.Bounds.X : Math.Min(e.Bounds.X + borderOffset, this.m_identifierWidth - this.Location.X + 2);
                        width =RTL ? this.m_identifierWidth - x : e.Bounds.X + borderOffset - Math.Min(e.Bounds.X + borderOffset, this.m_identifierWidth - this.Location.X + 2);
                    }
                    else
                    {
                        // borderOffset - 3 is zero, so the width equals the tab's X, which is zero
                        // when the first tab is selected.
                        width = (e.Bounds.X + borderOffset - 3);
                        x = RTL ? this.Width + x - e.Bounds.X : x;
                    }
                    y += this.ClientRectangle.Y;
                    height = borderOffset;

                    m_TopLeftInternalBackground.BringToFront();
                    m_TopLeftInternalBackground.SetBounds(x, y, width, height);
                }
                #endregion

                #region Left
                // Vertical strip, 3 px wide, on the left edge, or on the right edge in RTL.
                x = RTL ?(this.ClientRectangle.Width + this.Location.X - borderOffset) : this.Location.X;
                y = this.Location.Y;
                // With tab 0 selected the strip takes the selected color and no image, which
                // matches the tab beside it.
                if (this.SelectedIndex == 0)
                {
                    y += this.ClientRectangle.Y + borderOffset;
                    width = borderOffset;
                    height = e.Bounds.Height - borderOffset;
                    m_LeftInternalBackground.BackColor = m_SelectedTabBackgroundColor;
                    m_LeftInternalBackground.BringToFront();
                    m_LeftInternalBackground.BackgroundImage = null;
                    m_LeftInternalBackground.SetBounds(x, y, width, height);
                }
                else 
                {
                   // Each drawn item other than the first shifts the strip to that item's left
                   // edge.
                   if(e.Index != 0)
                       x += e.Bounds.X;
                    width = borderOffset;
                    y += this.ClientRectangle.Y;
                    height = e.Bounds.Height + borderOffset + 1;
                        // The panel is placed only while its image is null, and the tab-0 branch
                        // resets it to null. After tab 0 is left, the first item drawn places it,
                        // and later draws leave it alone.
                        if (m_LeftInternalBackground.BackgroundImage == null)
                        {
                            m_LeftInternalBackground.BringToFront();
                            m_LeftInternalBackground.BackgroundImage = m_identifierImage != null ? m_identifierImage : panelBackImage;
                            m_LeftInternalBackground.BackColor = Color.Transparent;
                            m_LeftInternalBackground.SetBounds(x, y, width, height);
                        }
                    
                }

                #endregion

                #endregion // CleanUp-Technique
        }

        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            try
            {
                // Paired with ResumeLayout in finally.
                this.SuspendLayout();
                Font tabFont;
                Brush backBrush;
                if (e.Index == this.SelectedIndex)
                {
                    // The selected tab gets a new Font that is owned here and disposed after
                    // drawing. Unselected tabs reuse e.Font, which is not disposed.
                    tabFont = new Font(e.Font, FontStyle.Regular);
                    backBrush = new SolidBrush(m_SelectedTabBackgroundColor);
                }
                else
                {
                    tabFont = e.Font;
                    backBrush = new SolidBrush(m_UnSelectedTabBackgroundColor);
                }
                // Always the selected color; it paints the band under the tab row.
                Brush backBrushBlue = new SolidBrush(m_SelectedTabBackgroundColor);
                string tabName = this.TabPages[e.Index].Text;
                // Only the SCS schema gives the selected page a single-line border.
                this.SelectedTab.BorderStyle = (schema == Schema.SCS ? BorderStyle.FixedSingle : BorderStyle.None);
                int borderOffset = 4;
                var bounds = this.ClientRectangle;
                // Left strip, 4 px wide, starting below the tab row.
                Rectangle clear = new Rectangle(bounds.X,
                    bounds.Y + this.ItemSize.Height,
                    borderOffset,
                    bounds.Height + borderOffset + 1);

                // When the first tab is selected, the strip extends up through the tab row so it
                // joins that tab.
                if (e.Index == 0 && e.Index == this.SelectedIndex)
                {
                    clear.Y -= this.ItemSize.Height;
                    clear.Height += this.ItemSize.Height;
                }
                // The three edge strips take this item's brush, so the last item painted decides
                // their color.
                e.Graphics.FillRectangle(backBrush, clear);

                // clear Bottom
                clear.X = bounds.X;
                clear.Y = bounds.Y + bounds.Height - borderOffset;
                clear.Width = bounds.Width;
                clear.Height = borderOffset;
                e.Graphics.FillRectangle(backBrush, clear);

                // clear right
                clear.X = bounds.X + bounds.Width - borderOffset;
                clear.Y = bounds.Y + this.ItemSize.Height;
                clear.Width = borderOffset;
                clear.Height = bounds.Height;
                e.Graphics.FillRectangle(backBrush, clear);

                // clear top
                clear.X = bounds.X;
                // The band just below the tab row always takes the selected color.
                clear.Y = bounds.Y + this.ItemSize.Height;
                clear.Width = bounds.Width;
                clear.Height = borderOffset;
                e.Graphics.FillRectangle(backBrushBlue, clear);

                // In RTL the tab's X is mirrored against the client width. Example: width 400, tab
                // X 10, width 80 gives x = 310.
                Rectangle backRectangle = RTL ?
                    new Rectangle(bounds.Width - e.Bounds.X - e.Bounds.Width, e.Bounds.Y,
                        e.Bounds.Width, e.Bounds.Height - 2) :
                    new Rectangle(e.Bounds.X, e.Bounds.Y,
                        e.Bounds.Width, e.Bounds.Height - 2);
                if (e.Index != this.SelectedIndex)
                {
                    // Unselected tabs are filled 1 px taller than their bounds (-2 + 3), while the
                    // selected tab stops 2 px short.
                    backRectangle.Height = backRectangle.Height+3;
                }
                    e.Graphics.FillRectangle(backBrush, backRectangle);

                Rectangle backText = backRectangle;
                // In RTL the text X is mirrored against the control width, and the text box uses
                // the full item height.
                int textX = RTL ? this.Width - backText.X - backText.Width : backText.X;
                
                backText = new Rectangle(textX, backText.Y, backText.Width, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, tabName, tabFont, backText, foregroundColor);

                if (e.Index == this.SelectedIndex) tabFont.Dispose();
                backBrush.Dispose();
                backBrushBlue.Dispose();
                // Runs last, so the panels sit over frame lines that are already drawn.
                PatchInternalBackground(e);
            }
            catch (Exception) { }
            finally
            {
                // Resumed whatever happens above, so a failed draw does not leave the layout
                // suspended.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Repaints only when focus returns after a loss, so repeated calls do not repaint each
        /// time.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (!hasfocus) this.Refresh();
            hasfocus = true;
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Lets outside code run the focus path. It passes null, so GotFocus handlers receive null
        /// event data.
        /// </summary>
        public void gotFocus()
        {
            this.OnGotFocus(null);
        }

        /// <summary>
        /// Marks the loss so the next OnGotFocus repaints, and repaints now.
        /// </summary>
        void ELREVANTabControl_LostFocus(object sender, EventArgs e)
        {
            this.hasfocus = false;
            this.Refresh();
        }

        /// <summary>
        /// These overrides do not call base, so MouseLeave, MouseHover, MouseEnter, MouseMove and
        /// Enter are not raised to subscribers.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
        }

        protected override void OnMouseHover(EventArgs e)
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
        }

        protected override void OnEnter(EventArgs e)
        {
        }

        /// <summary>
        /// Gives the host the empty paint handler to attach to a parent's Paint event.
        /// </summary>
        public PaintEventHandler OnParentPaintHandler
        {
            get { return this.m_OnParentPaintHandler; }
        }

        /// <summary>
        /// Ignored unless TabSchema is NONE, so set TabSchema to NONE before setting colors.
        /// </summary>
        public Color SelectedTabBackgroundColor
        {
            get { return this.m_SelectedTabBackgroundColor; }
            set
            {
                if (this.TabSchema == Schema.NONE)
                    this.m_SelectedTabBackgroundColor = value;
            }
        }

        public Color TabTextColor
        {
            get { return this.foregroundColor; }
            set
            {
                if (this.TabSchema == Schema.NONE)
                {
                    this.foregroundColor = value;
                    // Only NONE updates the text color; setting a schema afterwards overwrites it.
                    this.foregroundBrush = new SolidBrush(foregroundColor);
                }

            }
        }

        public Image IdentifierImage
        {
            get { return this.m_identifierImage; }
            set 
            {
                // Ignored under SCS, so an identifier image is only used with the other schemas.
                if (TabSchema == Schema.NONE || TabSchema == Schema.Family || TabSchema == Schema.FamilyWhiteBg)
                    this.m_identifierImage = value; }
        }

        /// <summary>
        /// Stored as given, with no RTL mirroring; the next RightToLeft change mirrors it.
        /// </summary>
        public int IdentifierWidth
        {
            get { return this.m_identifierWidth; }
            set { this.m_identifierWidth = value; }
        }

        public Color UnSelectedTabBackgroundColor
        {
            get { return this.m_UnSelectedTabBackgroundColor; }
            set
            {
                if (this.TabSchema == Schema.NONE)
                    this.m_UnSelectedTabBackgroundColor = value;
            }
        }

        /// <summary>
        /// The host creates and assigns these panels; this control only positions and styles them
        /// and does not dispose them.
        /// </summary>
        public Panel RightInternalBackground
        {
            get { return this.m_RightInternalBackground; }
            set { this.m_RightInternalBackground = value; }
        }

        public Panel TopInternalBackground
        {
            get { return this.m_TopInternalBackground; }
            set { this.m_TopInternalBackground = value; }
        }

        public Panel TopLeftInternalBackground
        {
            get { return this.m_TopLeftInternalBackground; }
            set { this.m_TopLeftInternalBackground = value; }
        }

        public Panel TopRightInternalBackground
        {
            get { return this.m_TopRightInternalBackground; }
            set { this.m_TopRightInternalBackground = value; }
        }

        public Panel LeftInternalBackground
        {
            get { return this.m_LeftInternalBackground; }
            set { this.m_LeftInternalBackground = value; }
        }

        /// <summary>
        /// Replaces colors, panel color, image and text color. SCS and FamilyWhiteBg set identical
        /// values, NONE keeps the current ones, and no repaint is requested.
        /// </summary>
        public Schema TabSchema
        {
            get { return this.schema; }
            set
            {
                this.schema = value;
                switch (this.schema)
                {
                    case Schema.Family:
                        {
                            this.m_SelectedTabBackgroundColor = Color.FromArgb(250, 249, 249);
                            this.m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);
                            this.panelColor = Color.Transparent;
                            this.panelBackImage = Resources.transparent_highlight;
                            this.foregroundColor = Color.Black;
                            this.foregroundBrush = Brushes.Black;
                            break;
                        }
                    case Schema.SCS:
                        {
                            this.m_SelectedTabBackgroundColor = Color.FromArgb(86, 126, 185);
                            this.m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);
                            this.panelColor = Color.White;
                            this.panelBackImage = Resources.inner_pane_center;
                            this.foregroundColor = Color.White;
                            this.foregroundBrush = new SolidBrush(Color.White);
                            break;
                        }
                    case Schema.FamilyWhiteBg:
                        {
                            this.m_SelectedTabBackgroundColor = Color.FromArgb(86, 126, 185);
                            this.m_UnSelectedTabBackgroundColor = Color.FromArgb(151, 182, 205);
                            this.panelColor = Color.White;
                            this.panelBackImage = Resources.inner_pane_center;
                            this.foregroundColor = Color.White;
                            this.foregroundBrush = new SolidBrush(Color.White);
                            break;
                        }
                    default: break;
                }
            }
        }

        /// <summary>
        /// Disposes only the components container; the host's panels are not touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer defaults; Init then adds the tab padding and reads RightToLeft.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ELREVANTabControl
            // 
            this.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.HotTrack = true;
            this.Size = new System.Drawing.Size(286, 254);
            this.ResumeLayout(false);

        }
    }
}
