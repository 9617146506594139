/*
 * A WinForms button that shows its state by swapping stretched background images for normal,
 * hover, pressed, focused and disabled, and sets a matching text color. It hides the base Enabled
 * with its own flag and keeps the real control always enabled, so "disabled" is only visual:
 * clicks are dropped in OnClick and TabStop follows the flag. Each mouse and focus handler checks
 * the flag before changing the image, and EnabledChanged repaints the whole state, also on every
 * text change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
    public class ELREVAN_WideInnerButton : Button
    {
        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Unlike the container constructor, this one does not apply the state, so the first image
        /// is the designer resource.
        /// </summary>
        public ELREVAN_WideInnerButton()
        {
            InitializeComponent();
        }

        public ELREVAN_WideInnerButton(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            // Applies the enabled look right away, since the setter repaints only on a change and
            // the flag already starts true.
            ELREVAN_WideInnerButton_EnabledChanged(null, null);
        }

        private void ELREVAN_WideInnerButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                BackgroundImage = TALSADEX.Properties.Resources.W_thin_pressed;
            }
        }

        private void ELREVAN_WideInnerButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                // After release the image goes to a resting one chosen by focus, not back to the
                // hover image.
                if (this.Focused)
                {
                    BackgroundImage = TALSADEX.Properties.Resources.W_thin_focus_normal;
                }
                else
                {
                    BackgroundImage = TALSADEX.Properties.Resources.W_thin_normal;
                }
            }
        }

        private void ELREVAN_WideInnerButton_MouseLeave(object sender, EventArgs e)
        {
            if (Enabled)
            {
                if (this.Focused)
                {
                    BackgroundImage = TALSADEX.Properties.Resources.W_thin_focus_normal;
                }
                else
                {
                    BackgroundImage = TALSADEX.Properties.Resources.W_thin_normal;
                }
            }
        }

        private void ELREVAN_WideInnerButton_MouseEnter(object sender, EventArgs e)
        {
            if (Enabled)
            {
                if (this.Focused)
                {
                    BackgroundImage = TALSADEX.Properties.Resources.W_thin_focus_over;
                }
                else
                {
                    BackgroundImage = TALSADEX.Properties.Resources.W_thin_over;
                }
            }
        }

        private void ELREVAN_WideInnerButton_EnabledChanged(object sender, EventArgs e)
        {
            // The real control never becomes disabled, so TabStop alone keeps a greyed button out
            // of Tab order.
            this.TabStop = Enabled;

            if (Enabled)
            {
                // Reuses the MouseLeave logic to pick the resting image by focus.
                ELREVAN_WideInnerButton_MouseLeave(null, null);
            }
            else
            {
                BackgroundImage = TALSADEX.Properties.Resources.W_thin_disabled;
            }

            if (Enabled)
            {
                this.ForeColor = Color.FromArgb(0, 59, 108);
            }
            else
            {
                this.ForeColor = Color.FromArgb(158, 158, 158);
            }
        }

        /// <summary>
        /// Suppresses the dotted focus rectangle; focus is shown by the focus images instead.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        private bool enabled = true;
        /// <summary>
        /// Declared with new rather than override, so code that sees this object as Button or
        /// Control reads base Enabled, which the setter keeps true.
        /// </summary>
        new public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // This solves the problem that the Visual tells the 
                // Computer that the Button is disabled
                base.Enabled = true;
                // Setting the same value twice does not repaint.
                bool changed = (enabled != value);
                enabled = value;

                if (changed)
                {
                    ELREVAN_WideInnerButton_EnabledChanged(null, null);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Clicks while the flag is false never reach Click handlers.
            if (Enabled)
            {
                // Jump to original Click Event
                base.OnClick(e);
            }
        }

        private void ELREVAN_WideInnerButton_Enter(object sender, EventArgs e)
        {
            if (Enabled)
            {
                BackgroundImage = TALSADEX.Properties.Resources.W_thin_focus_normal;
            }
        }

        private void ELREVAN_WideInnerButton_Leave(object sender, EventArgs e)
        {
            if (Enabled)
            {
                BackgroundImage = TALSADEX.Properties.Resources.W_thin_normal;
            }
        }

        private void ELREVAN_WideInnerButton_TextChanged(object sender, EventArgs e)
        {
            // A text change reapplies the image and text color for the current flag.
            ELREVAN_WideInnerButton_EnabledChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Flat style with white hover and pressed colors leaves the background images as the only
        /// sign of state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELREVAN_WideInnerButton));
            this.SuspendLayout();
            // 
            // this
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(this.ELREVAN_WideInnerButton_TextChanged);
            this.MouseLeave += new System.EventHandler(this.ELREVAN_WideInnerButton_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_WideInnerButton_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_WideInnerButton_MouseDown);
            this.Enter += new System.EventHandler(this.ELREVAN_WideInnerButton_Enter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_WideInnerButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_WideInnerButton_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_WideInnerButton_MouseEnter);
            this.ResumeLayout(false);

        }
    }

}
