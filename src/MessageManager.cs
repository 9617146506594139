/*
 * Shows the application's modal message dialogs (information, warning, error and yes/no question)
 * through MessageForm, using settings held in static fields. An InitMessageManager overload stores
 * the window icon, the right-to-left flag and, optionally, localized button captions and the
 * hand-cursor option. Each Show method then builds a MessageForm from those shared fields,
 * attaches the icon and owner, and returns the DialogResult of ShowDialog. Until an Init overload
 * runs, dialogs get a null icon, left-to-right layout and the English captions below.
 */
using Gui.Forms;
using System.Windows.Forms;
using System.Drawing;

namespace TALSADEX
{
    public class MessageManager
    {
        /// <summary>
        /// Assigned to the Icon of every dialog; null until an InitMessageManager overload sets it.
        /// </summary>
        private static Icon icon;
        private static bool RTL;


        private static bool handOnButtons = false;
        /// <summary>
        /// These captions and the hand-cursor flag reach every MessageForm, but only the
        /// seven-argument InitMessageManager overload changes them.
        /// </summary>
        private static string localYES="Yes";
        private static string  localNO="No";
        private static string localCANCEL="Cancel";
        private static string localOK="OK";


        /// <summary>
        /// Stores the captions and cursor option, then delegates to the two-argument overload for
        /// the icon and layout direction.
        /// </summary>
        public static void InitMessageManager(System.Drawing.Icon ApplicationIcon, bool RightToLeft, 
            string strYes , string  strNo , string strCancel,string strOK,bool handCursorOnButtons)
        {
           
            localYES = strYes;
            localNO = strNo;
            localCANCEL = strCancel;
            localOK = strOK;
            handOnButtons = handCursorOnButtons;
            InitMessageManager(ApplicationIcon, RightToLeft);
        }
        
        /// <summary>
        /// Leaves the button captions and the hand-cursor flag as they are, so calling it after the
        /// seven-argument overload keeps the localized captions.
        /// </summary>
        public static void InitMessageManager(Icon ApplicationIcon, bool RightToLeft)
        {
            icon = ApplicationIcon;
            RTL = RightToLeft;
        }

        /// <summary>
        /// Layout is always left-to-right through this overload.
        /// </summary>
        public static void InitMessageManager(Icon ApplicationIcon)
        {
            InitMessageManager(ApplicationIcon, false);
        }

        /// <summary>
        /// A null text returns Cancel without showing anything, and a null caption becomes an empty
        /// title.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption, System.Windows.Forms.Form parent)
        {
            if (text == null)
            {
                return DialogResult.Cancel;
            }

            if (caption == null)
            {
                caption = "";
            }

            // The using block disposes the form once ShowDialog returns, so the result is read
            // before disposal.
            using (MessageForm messageForm = new MessageForm(text, caption, MessageForm.MessageType.INFO, 
                MessageForm.MessageFormType.OK, RTL, localYES, localNO, localCANCEL, localOK, handOnButtons))
            {
                messageForm.Icon = icon;
				// Parent is null when the overload without a parent is used, so the dialog then
				// has no owner.
				messageForm.Owner = parent;
                return messageForm.ShowDialog();
            }
        }
        
        public static DialogResult ShowMessage(string text, string caption)
        {
            return ShowMessage(text, caption, null);
        }

        /// <summary>
        /// GetButtons converts the standard MessageBoxButtons value into MessageForm's own button
        /// layout.
        /// </summary>
        public static DialogResult ShowWarningMessage(string text, string caption, MessageBoxButtons buttons, System.Windows.Forms.Form parent)
        {
            if (text == null)
            {
                return DialogResult.Cancel;
            }

            if (caption == null)
            {
                caption = "";
            }

            using (MessageForm warningMessageForm = new MessageForm(text, caption,
                MessageForm.MessageType.WARNING, MessageForm.GetButtons(buttons), RTL, localYES, localNO, localCANCEL, localOK, handOnButtons))
            {
                warningMessageForm.Icon = icon;
				warningMessageForm.Owner = parent;
                return warningMessageForm.ShowDialog();
            }
        }

        public static DialogResult ShowWarningMessage(string text, string caption, MessageBoxButtons buttons)
        {
            return ShowWarningMessage(text, caption, buttons, null);
        }

        public static DialogResult ShowErrorMessage(string text, string caption, System.Windows.Forms.Form parent)
        {
            if (text == null)
            {
                return DialogResult.Cancel;
            }

            if (caption == null)
            {
                caption = "";
            }

            using (MessageForm errorMessageForm = new MessageForm(text, caption,
               MessageForm.MessageType.ERROR, MessageForm.MessageFormType.OK, RTL, localYES, localNO, localCANCEL, localOK, handOnButtons))
            {
                errorMessageForm.Icon = icon;
				errorMessageForm.Owner = parent;
                return errorMessageForm.ShowDialog();
            }
        }

        public static DialogResult ShowErrorMessage(string text, string caption)
        {
            return ShowErrorMessage(text, caption, null);
        }

        /// <summary>
        /// A null text returns No instead of Cancel, so a caller testing for Yes treats a missing
        /// question as declined.
        /// </summary>
        public static DialogResult ShowQuestionMessage(string text, string caption, System.Windows.Forms.Form parent)
        {
            if (text == null)
            {
                return DialogResult.No;
            }

            if (caption == null)
            {
                caption = "";
            }

            using (MessageForm questionMessageForm = new MessageForm(text, caption,
                MessageForm.MessageType.QUESTION, MessageForm.MessageFormType.YesNo, RTL, localYES, localNO, localCANCEL, localOK, handOnButtons))
            {
                questionMessageForm.Icon = icon;
				questionMessageForm.Owner = parent;
                return questionMessageForm.ShowDialog();
            }
        }

        public static DialogResult ShowQuestionMessage(string text, string caption)
        {
            return ShowQuestionMessage(text, caption, null);
        }
    }
}
