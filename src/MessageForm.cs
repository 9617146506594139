using System;
using System.Drawing;
using System.Windows.Forms;
using TALSADEX;

namespace Gui.Forms
{
    /// <summary>
    /// Modal message dialog shown by MessageManager: the type's system icon beside the wrapped
    /// text, and one button for each caption of the chosen button set.
    /// </summary>
    public partial class MessageForm : Form
    {
        public enum MessageType
        {
            INFO,
            WARNING,
            ERROR,
            QUESTION
        }

        public enum MessageFormType
        {
            OK,
            OKCancel,
            YesNo,
            YesNoCancel
        }

        /// <summary>
        /// RetryCancel and AbortRetryIgnore take the sets of the same shape.
        /// </summary>
        public static MessageFormType GetButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.RetryCancel:
                    return MessageFormType.OKCancel;
                case MessageBoxButtons.YesNo:
                    return MessageFormType.YesNo;
                case MessageBoxButtons.YesNoCancel:
                case MessageBoxButtons.AbortRetryIgnore:
                    return MessageFormType.YesNoCancel;
                default:
                    return MessageFormType.OK;
            }
        }

        public MessageForm(string text, string caption, MessageType type, MessageFormType buttons, bool rightToLeft,
            string yes, string no, string cancel, string ok, bool handCursorOnButtons)
        {
            InitializeComponent();
            this.Text = caption;
            this.lblText.Text = text;
            this.btnYes.Text = yes;
            this.btnNo.Text = no;
            this.btnCancel.Text = cancel;
            this.btnOK.Text = ok;

            switch (type)
            {
                case MessageType.WARNING:
                    this.picIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageType.ERROR:
                    this.picIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageType.QUESTION:
                    this.picIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                default:
                    this.picIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
            }

            if (rightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }

            // Growth needed by the wrapped text beyond the icon's height moves the buttons and
            // the form down by the same amount.
            int grow = Math.Max(0, this.lblText.Height - this.picIcon.Height);
            this.innerPane1.Size = new Size(this.innerPane1.Width, this.innerPane1.Height + grow);
            this.Size = new Size(this.Size.Width, this.Size.Height + grow);

            ELREVAN_OuterButton[] shown;
            switch (buttons)
            {
                case MessageFormType.OKCancel:
                    shown = new ELREVAN_OuterButton[] { this.btnOK, this.btnCancel };
                    break;
                case MessageFormType.YesNo:
                    shown = new ELREVAN_OuterButton[] { this.btnYes, this.btnNo };
                    break;
                case MessageFormType.YesNoCancel:
                    shown = new ELREVAN_OuterButton[] { this.btnYes, this.btnNo, this.btnCancel };
                    break;
                default:
                    shown = new ELREVAN_OuterButton[] { this.btnOK };
                    break;
            }

            // OK or Yes accepts; the last button, Cancel, No or a lone OK, cancels. AcceptButton
            // is set before the buttons are added, so the accept button takes its default images.
            this.AcceptButton = shown[0];
            this.CancelButton = shown[shown.Length - 1];
            int step = this.btnOK.Width + 6;
            int x = (this.ClientSize.Width - shown.Length * step + 6) / 2;
            foreach (ELREVAN_OuterButton button in shown)
            {
                button.Location = new Point(x, button.Location.Y + grow);
                if (handCursorOnButtons)
                {
                    button.Cursor = Cursors.Hand;
                }
                this.Controls.Add(button);
                x += step;
            }
        }
    }
}
