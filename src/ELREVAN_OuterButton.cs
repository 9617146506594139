/*
 * Gives a Windows Forms button its whole look by swapping background images instead of relying on
 * standard button drawing. Mouse, focus and text events each choose an image from three inputs:
 * the logical enabled flag, whether the control has focus, and whether it is its parent form's
 * accept button. The logical enabled flag lives in a private field behind a shadowing Enabled
 * property, while the real control stays enabled. Click and help requests are ignored while the
 * flag is false. Changing Enabled or Text reapplies the image, colours and tab stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
    public class ELREVAN_OuterButton : Button
    {
        public ELREVAN_OuterButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only ever set to true, from the parent form's AcceptButton; it picks the "default" image
        /// variants over the "normal" ones.
        /// </summary>
        private bool isAccept;
        /// <summary>
        /// Makes OnPaint check AcceptButton once, after a parent exists.
        /// </summary>
        private bool acceptDetermined;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Logical enabled state read through the shadowing Enabled property; starts true.
        /// </summary>
        private bool enabled = true;

        public ELREVAN_OuterButton(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();
            // Applies the initial appearance, which is skipped if Text is still empty.
            ELREVAN_OuterButton_EnabledChanged(null, null);
        }

        private void ELREVAN_OuterButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Enabled)
            {
                this.BackgroundImage = global::TALSADEX.Properties.Resources.large_pressed24;
            }
        }

        private void ELREVAN_OuterButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Enabled)
            {
                // Picks one of four images by focus and accept state, e.g. a focused accept button
                // gets large_focus_default24.
                if (Focused)
                {
                    if (isAccept) BackgroundImage = Properties.Resources.large_focus_default24; //default 
                    else BackgroundImage = Properties.Resources.large_focus_normal24; //normal 
                }
                else
                {
                    if (isAccept) BackgroundImage = Properties.Resources.large_default24; //default 
                    else BackgroundImage = Properties.Resources.large_normal24; //normal 
                }
            }
        }

        private void ELREVAN_OuterButton_MouseLeave(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                {
                    if (isAccept) BackgroundImage = Properties.Resources.large_focus_default24; //default 
                    else BackgroundImage = Properties.Resources.large_focus_normal24; //normal 
                }
                else
                {
                    if (isAccept) BackgroundImage = Properties.Resources.large_default24; //default 
                    else BackgroundImage = Properties.Resources.large_normal24; //normal 
                }
            }
        }

        private void ELREVAN_OuterButton_MouseEnter(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (Focused)
                {
                    BackgroundImage = Properties.Resources.large_focus_over24;
                }
                else BackgroundImage = Properties.Resources.large_over24;
            }
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            try
            {
                // A parent that is not a Form makes the cast null; the resulting exception is
                // caught, so isAccept keeps its value.
                if (this.Parent != null && (this.Parent as Form).AcceptButton == this) isAccept = true;
            }
            catch { }
        }

        protected override void OnHelpRequested(System.Windows.Forms.HelpEventArgs hevent)
        {
            if (Enabled)
            {
                base.OnHelpRequested(hevent);
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            // AcceptButton may be assigned after the button is parented, so the check is repeated
            // at first paint.
            if (!acceptDetermined && this.Parent != null)
            {
                try
                {
                    if (this.Parent as Form != null && (this.Parent as Form).AcceptButton == this)
                        isAccept = true;
                }
                catch { }
                acceptDetermined = true;
            }
            base.OnPaint(pevent);
            // Clears the default-button flag after every paint so the accept look comes only from
            // the images.
            NotifyDefault(false);
        }

        private void ELREVAN_OuterButton_EnabledChanged(object sender, System.EventArgs e)
        {
            // With empty Text nothing is changed; TextChanged calls this again once text is set.
            if (Text == "") return;

            // Keeps a logically disabled button out of tab order, since the real control stays
            // enabled and could otherwise take focus.
            TabStop = Enabled;
            if (Enabled)
            {
                // Reuses the mouse-leave logic to pick the resting image for the current focus and
                // accept state.
                ELREVAN_OuterButton_MouseLeave(sender, e);
            }
            else
            {
                BackgroundImage = Properties.Resources.large_disabled24;
            }

            if (Enabled) this.ForeColor = Color.FromArgb(0, 59, 108);
            else this.ForeColor = Color.FromArgb(158, 158, 158);
        }

        protected override bool ShowFocusCues
        {
            get
            {
                // Focus is shown by the focus images, so the dotted focus rectangle is turned off.
                return false;
            }
        }

        public new bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // The real control is never disabled, so it keeps receiving events; clicks and
                // help are blocked through the flag instead.
                base.Enabled = true;
                bool isChanged = enabled != value;
                enabled = value;
                // Setting the same value again does nothing, e.g. false then false runs the
                // handler only once.
                if (isChanged)
                {
                    ELREVAN_OuterButton_EnabledChanged(null, null);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Suppresses Click while logically disabled, since the real control still takes mouse
            // input.
            if (Enabled) base.OnClick(e);
        }

        private void ELREVAN_OuterButton_Leave(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (isAccept) BackgroundImage = Properties.Resources.large_default24; //default 
                else BackgroundImage = Properties.Resources.large_normal24; //normal 
            }
        }

        private void ELREVAN_OuterButton_Enter(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                if (isAccept) BackgroundImage = Properties.Resources.large_focus_default24; //default 
                else BackgroundImage = Properties.Resources.large_focus_normal24; //normal 
            }
        }

        private void ELREVAN_OuterButton_TextChanged(object sender, System.EventArgs e)
        {
            ELREVAN_OuterButton_EnabledChanged(null, null);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELREVAN_OuterButton));
            this.SuspendLayout();
            // 
            // ELREVAN_OuterButton
            // 
            this.BackColor = Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(this.ELREVAN_OuterButton_TextChanged);
            this.MouseLeave += new System.EventHandler(this.ELREVAN_OuterButton_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_OuterButton_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_OuterButton_MouseDown);
            this.Enter += new System.EventHandler(this.ELREVAN_OuterButton_Enter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_OuterButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_OuterButton_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_OuterButton_MouseEnter);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
