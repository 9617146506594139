/*
 * Exercises ELREVAN_DataGridView on a hosted form. A shared builder makes a small grid, and each
 * test changes focus, sort order or properties, then reads either the cell styles or the pixels
 * that UI.Snapshot captures. A header image is found by matching pixels against the colour
 * UI.Colour reads from the named image resource. After a focus change a test calls
 * Application.DoEvents before reading styles, because the focus messages are handled only then.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALSADEX.Tests
{
    public class GridTests
    {
        /// <summary>
        /// The tests expect this colour along the grid's edges when DrawBorder is on, and expect it
        /// to be absent there before that.
        /// </summary>
        private static readonly Color Border = Color.FromArgb(164, 192, 223);

        /// <summary>
        /// Each test gets its own grid with no docking and no system border, so a snapshot's
        /// coordinates are the grid's own painting. The rows go in as "Beta" then "Alpha", so
        /// sorting column 0 changes their order.
        /// </summary>
        private static ELREVAN_DataGridView Grid()
        {
            ELREVAN_DataGridView grid = new ELREVAN_DataGridView();
            grid.Dock = DockStyle.None;
            grid.BorderStyle = BorderStyle.None;
            grid.Size = new Size(300, 120);
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Value", "Value");
            grid.Rows.Add("Beta", "2");
            grid.Rows.Add("Alpha", "1");
            return grid;
        }

        /// <summary>
        /// The first x in the first header cell where the image shows, or -1.
        /// </summary>
        private static int HeaderShowsAt(ELREVAN_DataGridView grid, string image)
        {
            Bitmap shot = UI.Snapshot(grid);
            // Row index -1 selects the column header row, so this is the header cell of column 0.
            Rectangle header = grid.GetCellDisplayRectangle(0, -1, false);
            Color colour = UI.Colour(image);
            // Scans each x across the header at half its height, a y that assumes the header row
            // starts at the top of the snapshot. It returns the first x whose pixel equals the
            // image's colour, and DefaultIfEmpty turns "no match" into -1.
            return Enumerable.Range(header.Left, header.Width).Where(x => shot.GetPixel(x, header.Height / 2) == colour).DefaultIfEmpty(-1).First();
        }

        private static bool HeaderShows(ELREVAN_DataGridView grid, string image)
        {
            return HeaderShowsAt(grid, image) >= 0;
        }

        /// <summary>
        /// Checks the header palette, the plain header image, and an arrow image that follows the
        /// sort direction and the right-to-left setting.
        /// </summary>
        [Fact]
        public void GridPaintsItsHeaderRowWithTheSortArrowOnTheSortedColumn()
        {
            ELREVAN_DataGridView grid = Grid();
            using (UI.Host(grid))
            {
                Assert.Equal(Color.FromArgb(221, 225, 234), grid.ColumnHeadersDefaultCellStyle.BackColor);
                Assert.Equal(Color.FromArgb(8, 96, 168), grid.ColumnHeadersDefaultCellStyle.ForeColor);
                Assert.Equal(Color.FromArgb(249, 251, 254), grid.AlternatingRowsDefaultCellStyle.BackColor);
                // Column 1 is never sorted, so a point 10 pixels in from its right edge should
                // show the plain header centre image, not an arrow.
                Rectangle header = grid.GetCellDisplayRectangle(1, -1, false);
                Assert.Equal(UI.Colour("table_subheader_center"), UI.Snapshot(grid).GetPixel(header.Right - 10, header.Height / 2));
                // Before any Sort call, no header shows the up arrow.
                Assert.False(HeaderShows(grid, "table_arrow_up"));

                // Ascending shows only the up arrow; the descending sort that follows replaces it
                // with the down arrow.
                grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
                Assert.True(HeaderShows(grid, "table_arrow_up"));
                Assert.False(HeaderShows(grid, "table_arrow_down"));

                grid.Sort(grid.Columns[0], ListSortDirection.Descending);
                Assert.True(HeaderShows(grid, "table_arrow_down"));

                // Right to left, set after construction, moves the arrow to the cell's right half.
                grid.RightToLeft = RightToLeft.Yes;
                // The header rectangle is read again after the layout change, because its position
                // can move.
                Rectangle first = grid.GetCellDisplayRectangle(0, -1, false);
                int arrow = HeaderShowsAt(grid, "table_arrow_down");
                // The first matching x must lie past the cell's midpoint: for a cell at Left 200,
                // Width 100, that means beyond 250. On failure the message shows the x that was
                // found.
                Assert.True(arrow > first.Left + first.Width / 2, arrow.ToString());
            }
        }

        [Fact]
        public void FocusSwapsTheSelectionColoursOnlyWithChangeColorOnLoseFocus()
        {
            // Two grids: one with default settings, and one with ChangeColorOnLoseFocus turned
            // off, moved to Top 150 so the two do not overlap on the host form.
            ELREVAN_DataGridView grid = Grid();
            ELREVAN_DataGridView fixedGrid = Grid();
            fixedGrid.ChangeColorOnLoseFocus = false;
            fixedGrid.Top = 150;
            using (Form form = UI.Host(grid, fixedGrid))
            {
                // Reads DefaultCellStyle through the DataGridView type, so the base class's style
                // is the one checked.
                DataGridView plain = grid;
                // Focus starts on the host's text box, so this is the unfocused selection colour;
                // once the grid is focused, the test expects other colours on both the default and
                // the alternating row styles.
                Assert.Equal(Color.FromArgb(242, 235, 221), plain.DefaultCellStyle.SelectionBackColor);
                grid.Focus();
                Application.DoEvents();
                Assert.Equal(Color.FromArgb(31, 112, 176), plain.DefaultCellStyle.SelectionBackColor);
                Assert.Equal(Color.White, plain.DefaultCellStyle.SelectionForeColor);
                Assert.Equal(Color.FromArgb(31, 112, 176), grid.AlternatingRowsDefaultCellStyle.SelectionBackColor);

                // Moving focus to fixedGrid takes it away from grid, which returns to its
                // unfocused colour; fixedGrid, with swapping off, shows the focused colours.
                fixedGrid.Focus();
                Application.DoEvents();
                Assert.Equal(Color.FromArgb(242, 235, 221), plain.DefaultCellStyle.SelectionBackColor);
                Assert.Equal(Color.FromArgb(31, 112, 176), ((DataGridView)fixedGrid).DefaultCellStyle.SelectionBackColor);
                Assert.Equal(Color.FromArgb(31, 112, 176), fixedGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor);
            }
        }

        [Fact]
        public void ColourPropertiesReachTheStylesInUseWithAndWithoutFocus()
        {
            // Every colour property is set before hosting, so the test covers both the state
            // before focus and the swap on focus.
            ELREVAN_DataGridView grid = Grid();
            grid.SelectedRowColor = Color.Red;
            grid.SelectedRowTextColor = Color.Yellow;
            grid.AlternatingBackColor = Color.Green;
            grid.CellForeColor = Color.Blue;
            using (UI.Host(grid))
            {
                // Before focus, the alternating back colour and the cell text colour already reach
                // both style sets.
                Assert.Equal(Color.Green, grid.AlternatingRowsDefaultCellStyle.BackColor);
                Assert.Equal(Color.Blue, grid.AlternatingRowsDefaultCellStyle.ForeColor);
                Assert.Equal(Color.Blue, ((DataGridView)grid).DefaultCellStyle.ForeColor);

                // After focus, SelectedRowColor and SelectedRowTextColor become the selection
                // colours of both row styles, while the back and text colours stay as they were
                // set.
                grid.Focus();
                Application.DoEvents();
                DataGridViewCellStyle rows = ((DataGridView)grid).DefaultCellStyle;
                DataGridViewCellStyle alternating = grid.AlternatingRowsDefaultCellStyle;
                Assert.Equal(Color.Red, rows.SelectionBackColor);
                Assert.Equal(Color.Yellow, rows.SelectionForeColor);
                Assert.Equal(Color.Blue, rows.ForeColor);
                Assert.Equal(Color.Red, alternating.SelectionBackColor);
                Assert.Equal(Color.Yellow, alternating.SelectionForeColor);
                Assert.Equal(Color.Green, alternating.BackColor);
                Assert.Equal(Color.Blue, alternating.ForeColor);
            }
        }

        [Fact]
        public void DividerDoubleClickFitsTheColumnToItsText()
        {
            ELREVAN_DataGridView grid = Grid();
            // Automatic column sizing is off, so only the double click can change the width from
            // 40.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.Columns[0].Width = 40;
            grid.Rows[0].Cells[0].Value = "A value far wider than forty pixels";
            using (UI.Host(grid))
            {
                // Calls the protected handler as a left double click at (40,5) on column 0's
                // divider would.
                UI.Raise(grid, "OnColumnDividerDoubleClick", new DataGridViewColumnDividerDoubleClickEventArgs(0, new HandledMouseEventArgs(MouseButtons.Left, 2, 40, 5, 0)));
                // Any width over 150 counts as fitted, since it is far wider than the starting 40.
                Assert.True(grid.Columns[0].Width > 150);
            }
        }

        [Fact]
        public void DrawBorderOutlinesTheGridSquareOrRounded()
        {
            ELREVAN_DataGridView grid = Grid();
            using (UI.Host(grid))
            {
                // With DrawBorder still off, the left edge at mid-height does not have the border
                // colour.
                Assert.NotEqual(Border, UI.Snapshot(grid).GetPixel(0, 60));

                // A square border covers the left edge, the right edge and the top-left corner
                // pixel.
                grid.DrawBorder = true;
                Bitmap square = UI.Snapshot(grid);
                Assert.Equal(Border, square.GetPixel(0, 60));
                Assert.Equal(Border, square.GetPixel(grid.Width - 1, 60));
                Assert.Equal(Border, square.GetPixel(0, 0));

                // With rounded corners the edge keeps the border colour, but pixel (0,0) falls
                // outside the arc.
                grid.RoundedCorners = true;
                Bitmap rounded = UI.Snapshot(grid);
                Assert.Equal(Border, rounded.GetPixel(0, 60));
                Assert.NotEqual(Border, rounded.GetPixel(0, 0));
            }
        }
    }
}
