/*
 * Implements a flat toggle button that shows its state by swapping BackgroundImage among resource
 * bitmaps chosen from three flags: its own enabled flag, Focused and Checked. Mouse, focus, text
 * and enabled events each route to a handler that picks the image. Most paths reuse the MouseLeave
 * handler to pick the resting image. The base control is kept enabled, so the hidden Enabled
 * property gates clicks, help and image changes. Painting adds a check mark in the top-right
 * corner while Checked is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TALSADEX.Properties;

namespace TALSADEX {
    public class ELREVAN_CheckedButton : Button {
        private bool _checked;
        /// <summary>
        /// Enabled state used by this class, true by default; it replaces base.Enabled, which the
        /// setter keeps true.
        /// </summary>
        private bool enabled = true;
        private System.ComponentModel.IContainer components;
        public ELREVAN_CheckedButton() {
            InitializeComponent();
        }

        public ELREVAN_CheckedButton(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
            // Applies the starting image and text colour for the current state; the parameterless
            // constructor skips this and keeps the designer's default image until a later event or
            // Text change.
            ELREVAN_CheckedButton_EnabledChanged(null, null);
        }

        protected override void OnTextChanged(System.EventArgs e) {
            base.OnTextChanged(e);
            // Re-picks the resting image on every Text change, including the padding that OnPaint
            // appends.
            ELREVAN_CheckedButton_MouseLeave(null, null);
        }
        
        /// <summary>
        /// When enabled, the MouseLeave handler picks the resting image; when disabled, the
        /// disabled image is shown. The text colour is set to dark blue or grey in the same pass.
        /// </summary>
        private void ELREVAN_CheckedButton_EnabledChanged(object sender, System.EventArgs e) {
            if (this.Enabled) {
                ELREVAN_CheckedButton_MouseLeave(sender, e);
            } else {
                BackgroundImage = Resources.large_disabled24;
            }
            if (this.Enabled) {
                this.ForeColor = Color.FromArgb(0, 59, 108);
            } else {
                this.ForeColor = Color.FromArgb(158, 158, 158);
            }
        }

        protected override bool ShowFocusCues {
            get { return false; }
        }

        new public bool Enabled {
            get { return enabled; }
            // Because base.Enabled is forced to true, the control still receives mouse and focus
            // events while this flag is false, so each handler checks this property itself. The
            // enabled handler reruns only on a real change: setting false twice refreshes once.
            set { base.Enabled = true; bool changed = enabled != value; enabled = value; if(changed) { ELREVAN_CheckedButton_EnabledChanged(null, null);} }
        }


        /// <summary>
        /// Drops clicks while disabled, because the base control never becomes disabled.
        /// </summary>
        protected override void OnClick(EventArgs e) {
            if (Enabled) {
                base.OnClick(e);
            }
        }

        private void ELREVAN_CheckedButton_Enter(object sender, System.EventArgs e) {
            if (Enabled) {
                if (Checked) {
                    BackgroundImage = Resources.checked_btn_focused;
                } else {
                    BackgroundImage = Resources.large_focus_normal24;
                }
            }
        }

        private void ELREVAN_CheckedButton_Leave(object sender, System.EventArgs e) {
            if (Enabled) {
                if (Checked) {
                    BackgroundImage = Resources.checked_btn;
                } else {
                    BackgroundImage = Resources.large_normal24;
                }
            }
        }

        private void ELREVAN_CheckedButton_TextChanged(object sender, System.EventArgs e) {
            ELREVAN_CheckedButton_EnabledChanged(null, null);
        }

        public bool Checked {
            get {
                return this._checked;
            }

            set {
                if (value == this._checked) {
                    return;
                }
                // A same-value assignment returns early; otherwise the image is re-picked and
                // Refresh repaints at once so the check mark appears or disappears.
                this._checked = value;
                ELREVAN_CheckedButton_MouseLeave(null, null);
                this.Refresh();
            }
        }

        private void ELREVAN_CheckedButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (Enabled) {
                if (Checked) {
                    BackgroundImage = Resources.checked_btn_pressed;
                } else {
                    BackgroundImage = Resources.large_pressed24;
                }
            }
        }

        /// <summary>
        /// On release the resting image is used, not the hover one, even if the pointer is still
        /// over the button.
        /// </summary>
        private void ELREVAN_CheckedButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (Enabled) {
                if (this.Focused) {
                    if (Checked) {
                        BackgroundImage = Resources.checked_btn_focused;
                    } else {
                        BackgroundImage = Resources.large_focus_normal24;
                    }
                } else {
                    if (Checked) {
                        BackgroundImage = Resources.checked_btn;
                    } else {
                        BackgroundImage = Resources.large_normal24;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the resting image: Focused and Checked select one of four images, so focused and
        /// unchecked gives large_focus_normal24. Other members call it with null arguments, which
        /// it ignores.
        /// </summary>
        private void ELREVAN_CheckedButton_MouseLeave(object sender, System.EventArgs e) {
            if (Enabled) {
                if (this.Focused) {
                    if (Checked) {
                        BackgroundImage = Resources.checked_btn_focused;
                    } else {
                        BackgroundImage = Resources.large_focus_normal24;
                    }
                } else {
                    if (Checked) {
                        BackgroundImage = Resources.checked_btn;
                    } else {
                        BackgroundImage = Resources.large_normal24;
                    }
                }
            }
        }

        /// <summary>
        /// The hover image is used when unfocused, or when focused and checked; a focused unchecked
        /// button keeps its focus image.
        /// </summary>
        private void ELREVAN_CheckedButton_MouseEnter(object sender, System.EventArgs e) {
            if (Enabled) {
                if (this.Focused) {
                    if (Checked) {
                        BackgroundImage = Resources.checked_btn_focused_hover;
                    } else {
                        BackgroundImage = Resources.large_focus_normal24;
                    }
                } else {
                    if (Checked) {
                        BackgroundImage = Resources.checked_btn_hover;
                    } else {
                        BackgroundImage = Resources.large_over24;
                    }
                }
            }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent) {
            if (Enabled) {
                base.OnHelpRequested(hevent);
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Adds two trailing spaces to Text once; the EndsWith test stops the text from growing
            // on each paint. Setting Text here also runs the text-change refresh.
            if (!this.Text.EndsWith("  ")) {
                this.Text = this.Text + "  ";
            }
            if (Checked) {
                var img = Resources.check;
                // Places the check image 2 pixels from the top and right edges: a width of 100 and
                // a 16-pixel image give x = 82.
                e.Graphics.DrawImage(img, new Point(this.Width - img.Width - 2, 2));
                img.Dispose();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // ELREVAN_CheckedButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = Resources.large_default24;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.TextChanged += new System.EventHandler(this.ELREVAN_CheckedButton_TextChanged);
            this.MouseLeave += new System.EventHandler(this.ELREVAN_CheckedButton_MouseLeave);
            this.Leave += new System.EventHandler(this.ELREVAN_CheckedButton_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_CheckedButton_MouseDown);
            this.Enter += new System.EventHandler(this.ELREVAN_CheckedButton_Enter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ELREVAN_CheckedButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ELREVAN_CheckedButton_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.ELREVAN_CheckedButton_MouseEnter);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
