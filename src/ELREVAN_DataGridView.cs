/*
 * Extends the WinForms DataGridView with a fixed look: header cells painted from image resources,
 * alternating row colours, an optional outline, and selection colours that change with focus. The
 * constructors first set base grid properties through InitializeComponent. Then init() builds four
 * row styles: default and alternating rows, each with an unfocused variant and a focused copy that
 * differs only in its selection colours. When focus switching is on, OnGotFocus and OnLostFocus
 * swap these pairs into the base grid, and the colour properties write into the same style
 * objects. DefaultCellStyle and RowsDefaultCellStyle are hidden, so outside code reads the
 * unfocused default style and cannot replace it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace TALSADEX
{
    public class ELREVAN_DataGridView : System.Windows.Forms.DataGridView
    {

        /// <summary>
        /// Unfocused and focused styles for ordinary rows; the focused one is created in init() as
        /// a copy of the unfocused one, so it stays null until init() runs.
        /// </summary>
        private DataGridViewCellStyle defaultRowNoFocusCellStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle defaultRowFocusCellStyle;

        /// <summary>
        /// Same pair for alternating rows; init() replaces this instance with a copy of the
        /// ordinary unfocused style, so it inherits that style's font and colours before its own
        /// back colour is set.
        /// </summary>
        private DataGridViewCellStyle alternatingRowNoFocusCellStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle alternatingRowFocusCellStyle;

        private DataGridViewCellStyle columnHeaderCellStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();

        /// <summary>
        /// Selection colours for the focused styles, exposed through SelectedRowColor and
        /// SelectedRowTextColor.
        /// </summary>
        private Color SelectionBackColor = Color.FromArgb(31, 112, 176);
        private Color SelectionForeColor = Color.White;

        private Color alternatingBackColor = Color.FromArgb(249, 251, 254);

        /// <summary>
        /// Text colour copied into all four row styles; the DefaultCellStyleChanged handler reads
        /// it again, so CellForeColor survives that handler's reset.
        /// </summary>
        private Color foreColor = SystemColors.ControlText;

        /// <summary>
        /// True means the grid swaps between focused and unfocused styles as it gains and loses
        /// focus. Only the parameterless constructor sets it, so a grid built with a container
        /// keeps false and uses the focused styles permanently.
        /// </summary>
        private bool useNoFocus;
        /// <summary>
        /// Both flags are read only in OnPaint, and their setters do not invalidate, so a change
        /// shows at the next repaint.
        /// </summary>
        private bool roundedCorners;
        private bool drawBorder;

        /// <summary>
        /// Mirrors RightToLeft == Yes; Inherit and No both count as left to right. The header
        /// painter uses it to choose alignment and positions.
        /// </summary>
        private bool RTL = false;

        public ELREVAN_DataGridView()
        {
            useNoFocus = true;
            InitializeComponent();

            this.RightToLeftChanged += new EventHandler(ELREVAN_DataGridView_RightToLeftChanged);
            init();
        }
        public ELREVAN_DataGridView(IContainer container)
        {
            // Registers the grid with the container before it is set up. useNoFocus is left at its
            // default of false on this path.
            container.Add(this);
            InitializeComponent();

            this.RightToLeftChanged += new EventHandler(ELREVAN_DataGridView_RightToLeftChanged);
            init();
        }

        private void ELREVAN_DataGridView_RightToLeftChanged(object sender, EventArgs e)
        {
            RTL = this.RightToLeft == RightToLeft.Yes;
        }

        /// <summary>
        /// Runs after InitializeComponent, so its header and style settings win over the designer
        /// values. ColumnHeadersHeightSizeMode ends up DisableResizing, not AutoSize.
        /// </summary>
        private void init()
        {
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Location = new Point(0, 0);

            columnHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderCellStyle.BackColor = SystemColors.Control;
            columnHeaderCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            columnHeaderCellStyle.ForeColor = SystemColors.WindowText;
            columnHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderCellStyle.WrapMode = DataGridViewTriState.False;
            columnHeaderCellStyle.BackColor = Color.FromArgb(221, 225, 234);
            columnHeaderCellStyle.ForeColor = Color.FromArgb(8, 96, 168);

            ColumnHeadersDefaultCellStyle = columnHeaderCellStyle;

            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;

            RowHeadersDefaultCellStyle = rowHeaderCellStyle;

            defaultRowNoFocusCellStyle.SelectionBackColor = Color.FromArgb(227, 239, 226);

            defaultRowNoFocusCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultRowNoFocusCellStyle.BackColor = SystemColors.Window;
            defaultRowNoFocusCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            defaultRowNoFocusCellStyle.ForeColor = foreColor;
            defaultRowNoFocusCellStyle.WrapMode = DataGridViewTriState.False;
            defaultRowNoFocusCellStyle.SelectionBackColor = Color.FromArgb(242, 235, 221);
            defaultRowNoFocusCellStyle.SelectionForeColor = Color.Black;

            // The copy constructor gives an independent style, so later changes to the focused
            // selection colours leave the unfocused style untouched.
            defaultRowFocusCellStyle = new DataGridViewCellStyle(defaultRowNoFocusCellStyle);
            defaultRowFocusCellStyle.SelectionBackColor = SelectionBackColor;
            defaultRowFocusCellStyle.SelectionForeColor = SelectionForeColor;

            // Writes through base because this class's own DefaultCellStyle setter discards its
            // value.
            if (useNoFocus)
            {
                base.DefaultCellStyle = defaultRowNoFocusCellStyle;
            }
            else
            {
                base.DefaultCellStyle = defaultRowFocusCellStyle;
            }

            alternatingRowNoFocusCellStyle = new DataGridViewCellStyle(defaultRowNoFocusCellStyle);
            alternatingRowNoFocusCellStyle.BackColor = alternatingBackColor;
            alternatingRowNoFocusCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            alternatingRowFocusCellStyle = new DataGridViewCellStyle(alternatingRowNoFocusCellStyle);
            alternatingRowFocusCellStyle.SelectionBackColor = SelectionBackColor;
            alternatingRowFocusCellStyle.SelectionForeColor = SelectionForeColor;

            // Subscribed only after the base default style has been assigned above, so that first
            // assignment does not reach the handler.
            DefaultCellStyleChanged += new EventHandler(ELREVAN_DataGridView_DefaultCellStyleChanged);

            if (useNoFocus)
            {
                AlternatingRowsDefaultCellStyle = alternatingRowNoFocusCellStyle;
            }
            else
            {
                AlternatingRowsDefaultCellStyle = alternatingRowFocusCellStyle;
            }

            RTL = this.RightToLeft == RightToLeft.Yes;

        }


        /// <summary>
        /// Raised by the base grid whenever its default style changes, including each focus swap.
        /// It puts the unfocused style back to its fixed alignment, back colour, wrap and pale
        /// selection colours, keeping the current foreColor.
        /// </summary>
        protected virtual void ELREVAN_DataGridView_DefaultCellStyleChanged(object sender, EventArgs e)
        {
            defaultRowNoFocusCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultRowNoFocusCellStyle.BackColor = SystemColors.Window;
            // The focus style keeps the font that init() made, so it is reused rather than a new
            // Font made at each change.
            defaultRowNoFocusCellStyle.Font = defaultRowFocusCellStyle.Font;
            defaultRowNoFocusCellStyle.ForeColor = foreColor;
            defaultRowNoFocusCellStyle.WrapMode = DataGridViewTriState.False;
            defaultRowNoFocusCellStyle.SelectionBackColor = Color.FromArgb(242, 235, 221);
            defaultRowNoFocusCellStyle.SelectionForeColor = Color.Black;

            // Inside this class DefaultCellStyle resolves to the hiding property below: its getter
            // returns defaultRowNoFocusCellStyle, and its setter ignores the value.
            if (DefaultCellStyle != defaultRowFocusCellStyle)
            {
                DefaultCellStyle = defaultRowNoFocusCellStyle;
            }
        }


        /// <summary>
        /// Base is not called, so this replaces the base handling of a divider double click. The
        /// column is fitted to the cells now on screen rather than to every row.
        /// </summary>
        protected override void OnColumnDividerDoubleClick(DataGridViewColumnDividerDoubleClickEventArgs e)
        {
            AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.DisplayedCells);
        }


        /// <summary>
        /// Base runs first, then the focused pair is applied, giving the strong selection colour
        /// while the grid has focus.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if (useNoFocus)
            {
                base.DefaultCellStyle = defaultRowFocusCellStyle;
                AlternatingRowsDefaultCellStyle = alternatingRowFocusCellStyle;
            }
        }


        /// <summary>
        /// Reverts to the unfocused pair so the selection stays visible in a pale colour while
        /// another control has focus.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            if (useNoFocus)
            {
                base.DefaultCellStyle = defaultRowNoFocusCellStyle;
                AlternatingRowsDefaultCellStyle = alternatingRowNoFocusCellStyle;
            }
        }

        /// <summary>
        /// Hides the base property: reads return the unfocused row style and writes are dropped, so
        /// callers cannot replace the styles this class swaps.
        /// </summary>
        new public DataGridViewCellStyle DefaultCellStyle
        {
            get { return defaultRowNoFocusCellStyle; }
            set { }
        }



        /// <summary>
        /// Hidden in the same way as DefaultCellStyle. It returns the unfocused default style, not
        /// the base grid's RowsDefaultCellStyle.
        /// </summary>
        new public DataGridViewCellStyle RowsDefaultCellStyle
        {
            get { return defaultRowNoFocusCellStyle; }
            set { }
        }

        /// <summary>
        /// Hooked to CellPainting in InitializeComponent. Only column header cells (RowIndex -1)
        /// are drawn here; data cells keep default painting. Setting Handled stops the base from
        /// drawing the header over this.
        /// </summary>
        private void ELREVAN_DataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int cellHeaderStartX = 0;
            int valueStartY = 0;

            if (e.RowIndex == -1)
            {
                e.Handled = true;

                // Text starts 3 px inside the leading edge and 4 px below the top. In RTL the box
                // starts at Left - 3 and is right aligned, so text ends 3 px inside the right
                // edge.
                cellHeaderStartX = (RTL ? e.CellBounds.Left - 3 : e.CellBounds.X + 3);
                valueStartY = e.CellBounds.Y + 4;

                //Draw header center
                int center_cell_x = e.CellBounds.X;

                // Tiles the background image across the cell, each tile stretched to the cell
                // height. Example: a 100 px wide cell and a 10 px image give ten tiles at X, X+10
                // … X+90.
                while (center_cell_x < e.CellBounds.X + e.CellBounds.Width)
                {
                    e.Graphics.DrawImage(Properties.Resources.table_subheader_center, center_cell_x,
                                                                                     e.CellBounds.Y,
                                                                                     Properties.Resources.
                                                                                         table_subheader_center.Width,
                                                                                     e.CellBounds.Height);
                    center_cell_x += Properties.Resources.
                        table_subheader_center.Width;
                }

                //Draw Text
                if
                    (e.Value != null)
                {
                    if (RTL)
                    {
                        TextRenderer.DrawText(e.Graphics, e.Value.ToString(), e.CellStyle.Font,
                                              new Rectangle(cellHeaderStartX, valueStartY,
                                                            e.CellBounds.Width, e.CellBounds.Height),
                                                            e.CellStyle.ForeColor, TextFormatFlags.EndEllipsis |
                                                            TextFormatFlags.Right | TextFormatFlags.RightToLeft);
                    }
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, e.Value.ToString(), e.CellStyle.Font,
                                              new Rectangle(cellHeaderStartX, valueStartY,
                                                            e.CellBounds.Width, e.CellBounds.Height),
                                              e.CellStyle.ForeColor, TextFormatFlags.EndEllipsis);
                    }
                }


                //Check if this cell has is a sorted column
                DataGridViewColumn sortedCol = this.SortedColumn;
                // Only the column the grid reports as sorted gets an arrow, placed 15 px past the
                // measured header text. Example: cell X 100 and text width 40 put the arrow at x
                // 155 (LTR).
                if (sortedCol != null && sortedCol.Index == e.ColumnIndex)
                {
                    int stringSize = 0;
                    if (e.Value != null)
                    {
                        stringSize = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width;
                    }

                    cellHeaderStartX = (RTL ? (e.CellBounds.X + e.CellBounds.Width) - stringSize - 15 : e.CellBounds.X + stringSize + 15);
                    // Centres the arrow vertically. Example: a 24 px header and an 8 px arrow give
                    // Y + 12 - 4 = Y + 8.
                    valueStartY = e.CellBounds.Y + (e.CellBounds.Height / 2) - (Properties.Resources.table_arrow_up.Height / 2);

                    // Ascending draws the up arrow; any other sort order draws the down arrow.
                    if (SortOrder == SortOrder.Ascending)
                    {
                        e.Graphics.DrawImage(Properties.Resources.table_arrow_up, cellHeaderStartX, valueStartY);
                    }
                    else
                    {
                        e.Graphics.DrawImage(Properties.Resources.table_arrow_down, cellHeaderStartX, valueStartY);
                    }
                }

                //Draw column seperators
                e.Graphics.DrawImageUnscaledAndClipped(Properties.Resources.table_header_seperator1,
                                                       new Rectangle(
                                                           e.CellBounds.Right - 3,
                                                           e.CellBounds.Y
                                                           - 3,
                                                           Convert.
                                                               ToInt32(
                                                                   Properties.Resources.table_header_seperator1.
                                                                       PhysicalDimension.Width),
                                                           e.CellBounds.
                                                               Height));
            }

        }



        /// <summary>
        /// Stores the colour and writes it into both focused styles and into the unfocused default
        /// style (through the hiding DefaultCellStyle getter). The unfocused alternating style is
        /// not changed.
        /// </summary>
        public Color SelectedRowColor
        {
            get { return SelectionBackColor; }
            set
            {
                SelectionBackColor = value;
                alternatingRowFocusCellStyle.SelectionBackColor = value;
                DefaultCellStyle.SelectionBackColor = value;
                defaultRowFocusCellStyle.SelectionBackColor = value;

                // With focus switching off, the focused alternating style is re-applied as the
                // grid's alternating style.
                if (!useNoFocus)
                {
                    AlternatingRowsDefaultCellStyle = alternatingRowFocusCellStyle;
                }
            }
        }

        /// <summary>
        /// Changes only the focused styles; unfocused selection text stays black as set in init()
        /// and in the DefaultCellStyleChanged handler.
        /// </summary>
        public Color SelectedRowTextColor
        {
            get { return SelectionForeColor; }
            set
            {
                SelectionForeColor = value;
                defaultRowFocusCellStyle.SelectionForeColor = value;
                alternatingRowFocusCellStyle.SelectionForeColor = value;

                if (!useNoFocus)
                {
                    AlternatingRowsDefaultCellStyle = alternatingRowFocusCellStyle;
                }
            }
        }

        /// <summary>
        /// Written into both alternating styles so the colour holds across focus swaps.
        /// </summary>
        public Color AlternatingBackColor
        {
            get { return alternatingBackColor; }
            set
            {
                alternatingBackColor = value;
                alternatingRowFocusCellStyle.BackColor = value;
                alternatingRowNoFocusCellStyle.BackColor = value;
                if (!useNoFocus)
                {
                    AlternatingRowsDefaultCellStyle = alternatingRowFocusCellStyle;
                }
            }
        }

        /// <summary>
        /// Written into all four styles and the field, so the DefaultCellStyleChanged handler,
        /// which copies foreColor, keeps the new colour.
        /// </summary>
        public Color CellForeColor
        {
            get { return foreColor; }

            set
            {
                foreColor = value;
                alternatingRowFocusCellStyle.ForeColor = value;
                defaultRowFocusCellStyle.ForeColor = value;
                alternatingRowNoFocusCellStyle.ForeColor = value;
                defaultRowNoFocusCellStyle.ForeColor = value;
                if (!useNoFocus)
                {
                    AlternatingRowsDefaultCellStyle = alternatingRowFocusCellStyle;
                }
            }
        }

        /// <summary>
        /// Plain pass-throughs to the base MultiSelect, ReadOnly and Dock properties.
        /// </summary>
        public bool MultiSelectOverride
        {
            get { return MultiSelect; }
            set { MultiSelect = value; }
        }

        public bool ReadOnlyOverride
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        /// <summary>
        /// Turning it off puts the focus styles in use at once; turning it on takes effect at the
        /// next focus change.
        /// </summary>
        public bool ChangeColorOnLoseFocus
        {
            get { return useNoFocus; }
            set
            {
                // Turning it on makes no change here; the next OnGotFocus or OnLostFocus picks the
                // matching pair.
                useNoFocus = value;
                if (!useNoFocus)
                {
                    base.DefaultCellStyle = defaultRowFocusCellStyle;
                    AlternatingRowsDefaultCellStyle = alternatingRowFocusCellStyle;
                }
            }
        }

        public DockStyle DockOverride
        {
            get { return Dock; }
            set { Dock = value; }
        }

        public Boolean RoundedCorners
        {
            get { return roundedCorners; }
            set { roundedCorners = value; }
        }

        public Boolean DrawBorder
        {
            get { return drawBorder; }
            set { drawBorder = value; }
        }

        /// <summary>
        /// After the grid's own painting, DrawBorder outlines the client area, less one pixel on
        /// the right and bottom, in the pane border colour.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (drawBorder)
            {
                // The pen is disposed after the single DrawPath call.
                Pen borderPen = new Pen(Color.FromArgb(164, 192, 223), 1);
                // Width and height are reduced by 1 so the right and bottom lines of the 1 px pen
                // fall inside the client area.
                e.Graphics.DrawPath(borderPen, GetPath(roundedCorners, new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1)));
                borderPen.Dispose();
            }
        }

        /// <summary>
        /// Builds the outline either as the plain rectangle or as four 11 × 11 corner arcs joined
        /// clockwise. Corners are placed from (0,0), which matches the only caller, whose rectangle
        /// starts at the origin.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetPath(bool roundedCorners, Rectangle rect)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            if (roundedCorners)
            {
                Rectangle nw = new Rectangle(0, 0, 11, 11);
                // The extra -1 moves the rounded corners one pixel further in than the square
                // path. Example: for a 200 × 100 rect, the south-east box is at (188, 88) with its
                // right edge at 199, not 200.
                Rectangle sw = new Rectangle(0, rect.Height - 11 - 1, 11, 11);
                Rectangle se = new Rectangle(rect.Width - 11 - 1, rect.Height - 11 - 1, 11, 11);
                Rectangle ne = new Rectangle((rect.Width - 11 - 1), 0, 11, 11);

                // Each arc starts where the previous one ended: right, bottom, left, top.
                // GraphicsPath joins consecutive arcs with straight lines, and CloseAllFigures
                // adds the last top edge back to the start.
                gp.AddArc(ne, 270, 90);
                gp.AddArc(se, 0, 90);
                gp.AddArc(sw, 90, 90);
                gp.AddArc(nw, 180, 90);

                gp.CloseAllFigures();
            }
            else
            {
                gp.AddRectangle(rect);
            }

            return gp;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets base grid defaults inside BeginInit/EndInit and SuspendLayout so the changes apply
        /// as one batch. It also hooks CellPainting, which makes the custom header drawing active.
        /// init() runs afterwards and overrides some of these settings.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // ELREVAN_DataGridView
            // 
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = Color.FromArgb(250, 249, 249);
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Dock = DockStyle.Fill;
            EnableHeadersVisualStyles = false;
            GridColor = Color.FromArgb(250, 249, 249);
            RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            RowHeadersVisible = false;
            RowTemplate.Height = 18;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            StandardTab = true;
            CellPainting += new DataGridViewCellPaintingEventHandler(ELREVAN_DataGridView_CellPainting);
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
