using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALSADEX.Properties;

namespace TALSADEX
{
    public class ELREVAN_Lable : Label
    {
        private IContainer components = null;
        bool enabled = true;

        public ELREVAN_Lable()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
        }

        public ELREVAN_Lable(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            this.BackColor = Color.FromArgb(250, 249, 249);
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
            // ELREVAN_Lable
            // 
            this.BackColor = Color.FromArgb(250, 249, 249);
            this.Image = Resources.inner_pane_center;
            this.ResumeLayout(false);
        }
        #endregion

        public new bool Enabled
        {
            get { return enabled; }

            set
            {
                base.Enabled = true;
                enabled = value;
                if (!value)
                {
                    this.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
                }
                else
                {
                    this.ForeColor = Color.Black;
                }
            }
        }

    }
}
