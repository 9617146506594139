using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
    /// <summary>
    /// The inner pane image is stretched behind the box so it blends with its panel.
    /// UseVisualStyleBackColor is off so BackColor and BackgroundImage take effect.
    /// </summary>
    public class ELREVAN_CheckBox : CheckBox
    {
        private System.ComponentModel.IContainer components;

        public ELREVAN_CheckBox()
        {
            InitializeComponent();
        }

        public ELREVAN_CheckBox(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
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
            // 
            // ELREVAN_CheckBox
            // 
            this.BackColor = Color.White;
            this.BackgroundImage = global::TALSADEX.Properties.Resources.inner_pane_center;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
