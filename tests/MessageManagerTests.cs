/*
 * Drives MessageManager's dialogs end to end. Answer installs a timer that waits for a visible
 * MessageForm, records its title, button captions and cursors, and clicks the chosen button, while
 * the show call blocks in its modal loop. The constructor runs before each test and sets the
 * captions the tests look for. The right-to-left test's two-argument call still produces "Gut", so
 * captions set earlier remain in place.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gui.Forms;
using Xunit;

namespace TALSADEX.Tests
{
    public class MessageManagerTests
    {
        /// <summary>
        /// Set only by the WhenShown callback, so shown stays null when no dialog appeared.
        /// </summary>
        private MessageForm shown;
        private string[] captions;
        private bool handCursors;

        public MessageManagerTests()
        {
            // Sets the yes, no, cancel and OK captions; the second argument is the right-to-left
            // choice, which the error test turns on.
            MessageManager.InitMessageManager(SystemIcons.Application, false, "Ja", "Nein", "Abbrechen", "Gut", true);
        }

        /// <summary>
        /// Shows the message and presses the button with the given caption once the dialog is up.
        /// </summary>
        private DialogResult Answer(string caption, Func<DialogResult> show)
        {
            using (UI.WhenShown<MessageForm>(delegate(MessageForm form)
            {
                shown = form;
                // Sorting by Left gives the captions in on-screen order, for example {"Gut",
                // "Abbrechen"} for OK and Cancel.
                Button[] buttons = form.Controls.OfType<Button>().OrderBy(b => b.Left).ToArray();
                captions = buttons.Select(b => b.Text).ToArray();
                handCursors = buttons.All(b => b.Cursor == Cursors.Hand);
                Button pressed = buttons.FirstOrDefault(b => b.Text == caption);
                // When no button has the caption, the dialog is closed instead, so the show call
                // still returns.
                if (pressed != null) pressed.PerformClick();
                else form.Close();
            }))
            {
                // The timer ticks inside the dialog's modal message loop. Disposing it afterwards
                // stops it if no form ever appeared.
                return show();
            }
        }

        [Fact]
        public void ShowMessageOpensAnInformationDialogWithTheGivenOkCaption()
        {
            Assert.Equal(DialogResult.OK, Answer("Gut", () => MessageManager.ShowMessage("Saved.", "Title")));
            Assert.Equal("Title", shown.Text);
            Assert.Equal(new[] { "Gut" }, captions);
            Assert.True(handCursors);
            // With a single button, that button is both the accept and the cancel button.
            Assert.Same(shown.AcceptButton, shown.CancelButton);
        }

        [Fact]
        public void ShowWarningMessageTakesTheCallersButtons()
        {
            Assert.Equal(DialogResult.Cancel, Answer("Abbrechen", () => MessageManager.ShowWarningMessage("Careful.", "Warning", MessageBoxButtons.OKCancel)));
            Assert.Equal(new[] { "Gut", "Abbrechen" }, captions);
            Assert.Equal("Gut", ((Button)shown.AcceptButton).Text);
            Assert.Equal("Abbrechen", ((Button)shown.CancelButton).Text);
        }

        [Fact]
        public void ShowErrorMessageFollowsTheRightToLeftChoice()
        {
            MessageManager.InitMessageManager(SystemIcons.Application, true);
            Assert.Equal(DialogResult.OK, Answer("Gut", () => MessageManager.ShowErrorMessage("Failed.", null)));
            Assert.Equal(RightToLeft.Yes, shown.RightToLeft);
            // A null title gives an empty window title.
            Assert.Equal("", shown.Text);
        }

        [Fact]
        public void ShowQuestionMessageReturnsYesOrNo()
        {
            Assert.Equal(DialogResult.No, Answer("Nein", () => MessageManager.ShowQuestionMessage("Go on?", "Question")));
            Assert.Equal(new[] { "Ja", "Nein" }, captions);
            Assert.Equal("Ja", ((Button)shown.AcceptButton).Text);
            Assert.Equal(DialogResult.Yes, Answer("Ja", () => MessageManager.ShowQuestionMessage("Go on?", "Question")));
        }

        [Fact]
        public void NullTextReturnsCancelOrNoWithoutADialog()
        {
            // For null text no dialog opens: the first three calls return Cancel and the question
            // returns No. The null shown proves no form was seen.
            Assert.Equal(DialogResult.Cancel, Answer("Gut", () => MessageManager.ShowMessage(null, "Title")));
            Assert.Equal(DialogResult.Cancel, Answer("Gut", () => MessageManager.ShowWarningMessage(null, "Title", MessageBoxButtons.OK)));
            Assert.Equal(DialogResult.Cancel, Answer("Gut", () => MessageManager.ShowErrorMessage(null, "Title")));
            Assert.Equal(DialogResult.No, Answer("Nein", () => MessageManager.ShowQuestionMessage(null, "Title")));
            Assert.Null(shown);
        }

        [Fact]
        public void GetButtonsMapsEachChoiceOntoTheSetOfTheSameShape()
        {
            // Each button choice maps to the form's set with the same number of buttons:
            // RetryCancel to OKCancel, and AbortRetryIgnore to YesNoCancel.
            Assert.Equal(MessageForm.MessageFormType.OK, MessageForm.GetButtons(MessageBoxButtons.OK));
            Assert.Equal(MessageForm.MessageFormType.OKCancel, MessageForm.GetButtons(MessageBoxButtons.OKCancel));
            Assert.Equal(MessageForm.MessageFormType.OKCancel, MessageForm.GetButtons(MessageBoxButtons.RetryCancel));
            Assert.Equal(MessageForm.MessageFormType.YesNo, MessageForm.GetButtons(MessageBoxButtons.YesNo));
            Assert.Equal(MessageForm.MessageFormType.YesNoCancel, MessageForm.GetButtons(MessageBoxButtons.YesNoCancel));
            Assert.Equal(MessageForm.MessageFormType.YesNoCancel, MessageForm.GetButtons(MessageBoxButtons.AbortRetryIgnore));
        }
    }
}
