/*
 * Link label with a fixed light-grey background. While the pointer moves over it the text takes
 * the blue visited colour, and it turns back to black when the pointer leaves; both changes come
 * from toggling LinkVisited in mouse handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALSADEX {
    public class ELREVAN_LinkLable : LinkLabel {
        private System.ComponentModel.IContainer components;

        public ELREVAN_LinkLable() {
            InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
        }

        public ELREVAN_LinkLable(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
        }

        private void ELREVAN_LinkLable_MouseLeave(object sender, System.EventArgs e) {
            // Resetting LinkVisited brings back the black LinkColor once the pointer leaves.
            this.LinkVisited = false;
        }

        private void ELREVAN_LinkLable_MouseEnter(object sender, System.EventArgs e) {
        }

        private void ELREVAN_LinkLable_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Any movement over the label sets it as visited, which switches the text to
            // VisitedLinkColor.
            this.LinkVisited = true;
        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer container only during an explicit Dispose, and only when it
            // exists.
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ELREVAN_LinkLable
            // 
            this.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.LinkColor = System.Drawing.Color.Black;
            this.VisitedLinkColor = System.Drawing.Color.Blue;
            this.MouseLeave += new System.EventHandler(this.ELREVAN_LinkLable_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_LinkLable_MouseMove);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_LinkLable_MouseEnter);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
