/*
 * Small 23 by 23 flat button that shows its state only by swapping BackgroundImage among
 * blank-button bitmaps. It uses the over image on mouse enter, the down image on press, the normal
 * image on release or leave, and a disabled image when disabled. Unlike the checked button, it
 * uses the real Enabled property and its EnabledChanged event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALSADEX {
    public class ELREVAN_small_Button : System.Windows.Forms.Button {
        private System.ComponentModel.IContainer components;
        public ELREVAN_small_Button()
        {
            InitializeComponent();
            // Clears Text after designer setup, so this constructor gives an image-only button;
            // the container constructor keeps whatever Text is set.
            this.Text = "";
        }

        public ELREVAN_small_Button(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

        }

        private void ELREVAN_small_Button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.BackgroundImage = TALSADEX.Properties.Resources.blankbutton_down;
        }

        private void ELREVAN_small_Button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Release brings back the normal image, not the hover one, even while the pointer
            // stays over the button.
            this.BackgroundImage = TALSADEX.Properties.Resources.blankbutton;
        }
        /// <summary>
        /// Hides the dotted focus rectangle.
        /// </summary>
        protected override bool ShowFocusCues {
            get { return false; }
        }
        private void ELREVAN_small_Button_MouseLeave(object sender, System.EventArgs e) {
            this.BackgroundImage = TALSADEX.Properties.Resources.blankbutton;
        }
        private void ELREVAN_small_Button_MouseEnter(object sender, System.EventArgs e) {
            this.BackgroundImage = TALSADEX.Properties.Resources.blankbutton_over;
        }

        /// <summary>
        /// Runs when the base Enabled changes and picks the normal or disabled image.
        /// </summary>
        private void ELREVAN_small_Button_EnabledChanged(object sender, System.EventArgs e) {
            if (this.Enabled) {
                this.BackgroundImage = TALSADEX.Properties.Resources.blankbutton;
            } else {
                this.BackgroundImage = TALSADEX.Properties.Resources.blankbutton_dis;
            }
        }


        protected override void Dispose(bool disposing) {
            // Disposes the designer container only during an explicit Dispose call, and only when
            // it is non-null.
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
            // ELREVAN_small_Button
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = TALSADEX.Properties.Resources.blankbutton;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(23, 23);
            this.UseVisualStyleBackColor = false;
            this.MouseLeave += new System.EventHandler(this.ELREVAN_small_Button_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_small_Button_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_small_Button_MouseEnter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_small_Button_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_small_Button_EnabledChanged);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
