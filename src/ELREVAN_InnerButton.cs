using System;
using System.Windows.Forms;
using TALSADEX.Properties;
using System.Drawing;
using System.ComponentModel;

namespace TALSADEX
{
    public class ELREVAN_InnerButton : Button
    {
        bool wide = false;
        private IContainer components = null;
        bool enabled = true;

        public ELREVAN_InnerButton()
        {
            InitializeComponent();
        }
        public ELREVAN_InnerButton(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            ELREVAN_InnerButton_EnabledChanged(null, null);
        }

        private void ELREVAN_InnerButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                if (wide)
                {
                    if (Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_pressed;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_pressed;
                    }
                }
                else
                {
                    this.BackgroundImage = Resources.thin_pressed;
                }
            }
        }
        private void ELREVAN_InnerButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                if (this.Focused)
                {
                    if (wide)
                    {
                        if (Size.Width > 105)
                        {
                            this.BackgroundImage = Resources.W_thin_focus_normal;
                        }
                        else
                        {
                            this.BackgroundImage = Resources.thin_focus_normal;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_focus_normal;
                    }
                }
                else
                {
                    if (wide)
                    {
                        if (Size.Width > 105)
                        {
                            this.BackgroundImage = Resources.W_thin_normal;
                        }
                        else
                        {
                            this.BackgroundImage = Resources.thin_normal;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_normal;
                    }
                }
            }
        }
        private void ELREVAN_InnerButton_MouseLeave(object sender, EventArgs e)
        {
            if (Enabled)
            {
                if (this.Focused)
                {
                    if (wide)
                    {
                        if (Size.Width > 105)
                        {
                            this.BackgroundImage = Resources.W_thin_focus_normal;
                        }
                        else
                        {
                            this.BackgroundImage = Resources.thin_focus_normal;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_focus_normal;
                    }
                }
                else
                {
                    if (wide)
                    {
                        if (Size.Width > 105)
                        {
                            this.BackgroundImage = Resources.W_thin_normal;
                        }
                        else
                        {
                            this.BackgroundImage = Resources.thin_normal;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_normal;
                    }
                }
            }
        }
        #region new

            #region requested until implemented;
            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                ELREVAN_InnerButton_MouseLeave(null, null);
            }
            protected override void OnHelpRequested(HelpEventArgs hevent)
            {
                if (Enabled)
                {
                    base.OnHelpRequested(hevent);
                }
            }
            #endregion
        private void ELREVAN_InnerButton_MouseEnter(object sender, EventArgs e)
        {
            if (Enabled)
            {
                if (this.Focused)
                {
                    if (wide)
                    {
                        if (Size.Width > 105)
                        {
                            this.BackgroundImage = Resources.W_thin_focus_over;
                        }
                        else
                        {
                            this.BackgroundImage = Resources.thin_focus_over;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_focus_over;
                    }
                }
                else
                {
                    if (wide)
                    {
                        if (Size.Width > 105)
                        {
                            this.BackgroundImage = Resources.W_thin_over;
                        }
                        else
                        {
                            this.BackgroundImage = Resources.thin_over;
                        }
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_over;
                    }
                }
            }
        }
        private void ELREVAN_InnerButton_EnabledChanged(object sender, EventArgs e)
        {

            this.TabStop = this.Enabled;
            if (this.Enabled)
            {
                ELREVAN_InnerButton_MouseLeave(null, null);
            }
            else
            {
                if (wide)
                {
                    if (Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_disabled;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_disabled;
                    }
                }
                else
                {
                    this.BackgroundImage = Resources.thin_disabled;
                }
            }
            if (this.Enabled)
            {
                this.ForeColor = Color.FromArgb(0, 59, 108);
            }
            else
            {
                this.ForeColor = Color.FromArgb(158, 158, 158);
            }
        }
        #endregion

        protected override bool ShowFocusCues
        {
            get
            {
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
                base.Enabled = true;//this makes mouse events fire so dissabled event can be hid
                bool change = enabled != value;
                enabled = value;

                if (change)
                {
                    ELREVAN_InnerButton_EnabledChanged(null, null);
                }
            }
        }

        [Description("This feature can cause the button to dynamically become a wide button. Important for localization")]
        public bool CanBeWide
        {
            get
            {
                return wide;
            }

            set
            {
                wide = value;
                ELREVAN_InnerButton_EnabledChanged(null, null);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (Enabled)
            {
                base.OnClick(e);
            }
        }
        private void ELREVAN_InnerButton_Enter(object sender, EventArgs e)
        {
            if (Enabled)
            {
                if (wide)
                {
                    if (Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_focus_normal;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_focus_normal;
                    }
                }
                else
                {
                    this.BackgroundImage = Resources.thin_focus_normal;
                }
            }
        }
        private void ELREVAN_InnerButton_Leave(object sender, EventArgs e)
        {
            if (Enabled)
            {
                if (wide)
                {
                    if (Size.Width > 105)
                    {
                        this.BackgroundImage = Resources.W_thin_normal;
                    }
                    else
                    {
                        this.BackgroundImage = Resources.thin_normal;
                    }
                }
                else
                {
                    this.BackgroundImage = Resources.thin_normal;
                }
            }
        }
        private void ELREVAN_InnerButton_TextChanged(object sender, EventArgs e)
        {
            ELREVAN_InnerButton_EnabledChanged(null, null);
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
            // ELREVAN_InnerButton
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::TALSADEX.Properties.Resources.large_normal24;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(this.ELREVAN_InnerButton_TextChanged);
            this.MouseLeave += new System.EventHandler(this.ELREVAN_InnerButton_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_InnerButton_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_InnerButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_InnerButton_MouseEnter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_InnerButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_InnerButton_EnabledChanged);
            this.Enter += new System.EventHandler(this.ELREVAN_InnerButton_Enter);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
