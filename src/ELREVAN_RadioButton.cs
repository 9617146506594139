using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
    public class ELREVAN_RadioButton : RadioButton
    {
        private IContainer components = null;

        public ELREVAN_RadioButton()
        {
            InitializeComponent();
        }
        public ELREVAN_RadioButton(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            // ELREVAN_RadioButton
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::TALSADEX.Properties.Resources.inner_pane_center;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }
        #endregion

    }
}
