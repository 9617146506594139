/*
 * A RichTextBox subclass that sets paragraph line spacing through the Win32 EM_SETPARAFORMAT
 * message, can grow its height to fit its text, and can act as a label that ignores focus. The
 * LineSpacing setter stores a numeric factor and sends a PARAFORMAT2 whose mask selects only line
 * spacing. On every TextChanged the handler reapplies that spacing and, when auto-size is on,
 * recomputes Height from the last line index, font height, margins and the factor, then moves the
 * caret to the end and scrolls there. WndProc drops WM_SETFOCUS while label mode is on, which is
 * the default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TALSADEX
{
    /// <summary>
    /// Line spacing of ELREVAN_RichTextbox; Single is the default value.
    /// </summary>
    public enum LineSpacingRule
    {
        /// <summary>
        /// The setter maps these to rule bytes 0, 1 and 2, the Win32 single, one-and-a-half and
        /// double spacing rules.
        /// </summary>
        Single,
        Normal,
        Double
    }

    /// <summary>
    /// Custom RichTextBox
    /// </summary>
    public class ELREVAN_RichTextbox : RichTextBox
    {
        #region "LINE SPACING"

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/bb787883.aspx
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class PARAFORMAT2
        {
            public int cbSize;
            public int dwMask;

            public short wNumbering;
            public short wReserved;
            public int dxStartIndent;
            public int dxRightIndent;
            public int dxOffset;

            public short wAlignment;
            public short cTabCount;
            /// <summary>
            /// Marshalled inline as exactly 32 ints, so every field after it lands at the offset
            /// the native structure expects.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;

            public int dySpaceBefore;
            public int dySpaceAfter;
            public int dyLineSpacing;

            public short sStyle;
            public byte bLineSpacingRule;
            public byte bOutlineLevel;
            public short wShadingWeight;
            public short wShadingStyle;

            public short wNumberingStart;
            public short wNumberingStyle;
            public short wNumberingTab;
            public short wBorderSpace;
            public short wBorderWidth;
            public short wBorders;

            public PARAFORMAT2()
            {
                // cbSize must hold the marshalled size, not the managed one, because the control
                // reads it to know which structure version it was given.
                this.cbSize = Marshal.SizeOf(typeof(PARAFORMAT2));
            }
        }

        /// <summary>
        /// Mask bits tell the control which PARAFORMAT2 fields to read; only PFM_LINESPACING is
        /// sent here, so every other field is ignored.
        /// </summary>
        const uint PFM_STARTINDENT = 0x00000001;
        const uint PFM_RIGHTINDENT = 0x00000002;
        const uint PFM_OFFSET = 0x00000004;
        const uint PFM_ALIGNMENT = 0x00000008;
        const uint PFM_TABSTOPS = 0x00000010;
        const uint PFM_NUMBERING = 0x00000020;
        const uint PFM_OFFSETINDENT = 0x80000000;
        const uint PFM_SPACEBEFORE = 0x00000040;
        const uint PFM_SPACEAFTER = 0x00000080;
        const uint PFM_LINESPACING = 0x00000100;
        const uint PFM_STYLE = 0x00000400;
        const uint PFM_BORDER = 0x00000800;
        const uint PFM_SHADING = 0x00001000;
        const uint PFM_NUMBERINGSTYLE = 0x00002000;
        const uint PFM_NUMBERINGTAB = 0x00004000;
        const uint PFM_NUMBERINGSTART = 0x00008000;
        const uint PFM_RTLPARA = 0x00010000;
        const uint PFM_KEEP = 0x00020000;
        const uint PFM_KEEPNEXT = 0x00040000;
        const uint PFM_PAGEBREAKBEFORE = 0x00080000;
        const uint PFM_NOLINENUMBER = 0x00100000;
        const uint PFM_NOWIDOWCONTROL = 0x00200000;
        const uint PFM_DONOTHYPHEN = 0x00400000;
        const uint PFM_SIDEBYSIDE = 0x00800000;
        const uint PFM_TABLE = 0x40000000;
        const uint PFM_TEXTWRAPPINGBREAK = 0x20000000;
        const uint PFM_TABLEROWDELIMITER = 0x10000000;
        const uint PFM_COLLAPSED = 0x01000000;
        const uint PFM_OUTLINELEVEL = 0x02000000;
        const uint PFM_BOX = 0x04000000;
        const uint PFM_RESERVED2 = 0x08000000;


        /// <summary>
        /// Passes PARAFORMAT2 as a pointer in lParam, marshalled both in and out.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern System.IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, [In, Out, MarshalAs(UnmanagedType.LPStruct)] PARAFORMAT2 lParam);

        bool autoSize;

        /// <summary>
        /// Starts at 0, but the TextChanged handler assigns LineSpacing before using it, which sets
        /// it to 1 for the default Single.
        /// </summary>
        double lineSpacingFactor;

        LineSpacingRule lineSpacing;
        /// <summary>
        /// Reading Handle in SetLineSpacingRule creates the window if it does not exist yet.
        /// </summary>
        public LineSpacingRule LineSpacing {
            get { return lineSpacing; }
            set
            {
                lineSpacing = value;
                switch (value)
                {
                    // lineSpacingFactor keeps the spacing as a number for the height formula.
                    // Any other value is still stored but changes neither the factor nor the
                    // control.
                    case LineSpacingRule.Single:
                        lineSpacingFactor = 1;
                        SetLineSpacingRule(0);
                        break;
                    case LineSpacingRule.Normal:
                        lineSpacingFactor = 1.5;
                        SetLineSpacingRule(1);
                        break;
                    case LineSpacingRule.Double:
                        lineSpacingFactor = 2;
                        SetLineSpacingRule(2);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/bb787883.aspx
        /// </summary>
        public void SetLineSpacingRule(byte rule)
        {   
            //get the updated PARAFORMAT2 structure
            PARAFORMAT2 pf = new PARAFORMAT2();
            // EM_SETPARAFORMAT formats the paragraphs under the current selection, so each
            // reapplication in the TextChanged handler reaches whatever is selected at that
            // moment.
            pf.dwMask = (int)PFM_LINESPACING;
            pf.bLineSpacingRule = rule;

            // Set the structure
            SendMessage(new HandleRef(this, this.Handle),
                    1095 /*EM_SETPARAFORMAT*/, 0 /* unused */, pf);
        }

        /// <summary>
        /// Only stores the flag; the height changes at the next TextChanged.
        /// </summary>
        public void SetAutoSize(bool turnOn)
        {
            this.autoSize = turnOn;
        }
        #endregion

        #region "LABEL MODE"
        /// <summary>
        /// Set on the field directly, so ReadOnly is only forced when the LabelMode setter runs.
        /// </summary>
        bool labelMode= true;

        protected override void WndProc(ref Message m)
        {
            if (labelMode)
            {
                if (m.Msg == 0x7) /* WM_SETFOCUS */
                {
                    // Returning zero without calling base keeps the control from handling the
                    // focus message; all other messages still reach base.
                    m.Result = IntPtr.Zero;
                    //No_Base Message
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        public bool LabelMode
        {        
            get { return labelMode; }
            set
            {
                labelMode = value;
                // Turning label mode off leaves ReadOnly as it was.
                if (labelMode)
                    this.ReadOnly = true;
            } 
        }
        #endregion

        #region "UTILITIES"

        public ELREVAN_RichTextbox()
        { 
            //TURN OFF BORDER
            InitializeComponent();

            //SETCHANGED BY
            this.TextChanged +=new EventHandler(ELREVAN_RichTextbox_TextChanged);
        }

        public ELREVAN_RichTextbox(IContainer container)
        {
            // The container must not be null; adding registers this control so the container
            // disposes it.
            container.Add(this);

            InitializeComponent();

            this.TextChanged += new EventHandler(ELREVAN_RichTextbox_TextChanged);
        }

        void ELREVAN_RichTextbox_TextChanged(object sender, EventArgs e)
        {
            //Size autosize
            if (autoSize)
            {
                //LINE SPACING
                LineSpacing = lineSpacing;

                //Adjust HEIGHT
                this.Height = Convert.ToInt32(((this.GetLineFromCharIndex(this.Text.Length) + 1) * this.Font.Height + 1 + this.Margin.Vertical) * lineSpacingFactor) + 2;

                //VSIBLE FIRST LINE
                this.SelectionStart = 0;
            }

            //SCROOL BOTTOM
            this.SelectionStart = this.Text.Length;
            // ScrollToCaret then brings the last line into view.
            this.ScrollToCaret();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes designer-held components only during explicit disposal, before the base
                // control releases its handle.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ELREVAN_RichTextbox
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)250)))
            , ((int)(((byte)249))), ((int)(((byte)249))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
