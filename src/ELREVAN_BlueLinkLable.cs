using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace TALSADEX
{
    /// <summary>
    /// Hover is shown through the visited state. MouseMove marks the link visited and MouseLeave
    /// clears it, so VisitedLinkColor works as the hover color.
    /// </summary>
    public class ELREVAN_BlueLinkLable : LinkLabel
    {
        private System.ComponentModel.IContainer components;

        public ELREVAN_BlueLinkLable()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.Color.FromArgb(250, 249, 249);
            VisitedLinkColor = System.Drawing.Color.FromArgb(31, 112, 176);
            ActiveLinkColor = System.Drawing.Color.FromArgb(31, 112, 176);
        }

        public ELREVAN_BlueLinkLable(IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
            this.BackColor = System.Drawing.Color.FromArgb(250, 249, 249);
            VisitedLinkColor = System.Drawing.Color.FromArgb(31, 112, 176);
            ActiveLinkColor = System.Drawing.Color.FromArgb(31, 112, 176);
            UseCompatibleTextRendering = false;
        }


        private void ELREVAN_BlueLinkLable_MouseLeave(object sender, System.EventArgs e)
        {
            LinkVisited = false;
        }

        private void ELREVAN_BlueLinkLable_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            LinkVisited = true;
        }

        ///<remarks>
        /// This is to set the link label to be highlighted by set the background color of the link label.
        /// </remarks>
        public void SetSelection()
        {
            // A selected label is 142 pixels wide and a cleared one 132, so selecting widens it by
            // 10 pixels. Only the width changes.
            Size linkLabelSize = this.Size;
            linkLabelSize.Width = 142;
            this.Size = linkLabelSize;

            this.BackColor = System.Drawing.Color.FromArgb(31, 112, 176);
            LinkColor = System.Drawing.Color.FromArgb(250, 249, 249);
            // VisitedLinkColor matches LinkColor so the text stays light on the blue background
            // while the pointer is over it.
            VisitedLinkColor = System.Drawing.Color.FromArgb(250, 249, 249);
            LinkArea = LinkArea;
        }

        ///<remarks>
        /// This is to remove the highlight of the link label
        /// </remarks>
        public void ClearSelection()
        {
            Size linkLabelSize = this.Size;
            linkLabelSize.Width = 132;
            this.Size = linkLabelSize;

            this.BackColor = System.Drawing.Color.FromArgb(250, 249, 249);
            LinkColor = System.Drawing.Color.Black;
            // Restores blue as the hover color for an unselected label.
            VisitedLinkColor = System.Drawing.Color.FromArgb(31, 112, 176);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MouseLeave += new System.EventHandler(this.ELREVAN_BlueLinkLable_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_BlueLinkLable_MouseMove);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
