/*
 * Tests ProgressWindow, which shows a modal window while a Task delegate runs on a
 * BackgroundWorker, and also tests InnerPane's painting. The task's returned array ends up in
 * m_return_obj, and any exception it throws ends up in ExceptionCaught. The window closes itself
 * when the task ends, so ShowDialog returns without a click. Cancelling goes through UI.WhenShown,
 * which clicks btnCancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TALSADEX.Tests
{
    public class ProgressWindowTests
    {
        /// <summary>
        /// The shape of the work delegate the ProgressWindow constructor takes: the worker, its
        /// DoWork arguments and the input array.
        /// </summary>
        private delegate object[] Task(BackgroundWorker worker, DoWorkEventArgs e, object[] inParams);

        public ProgressWindowTests()
        {
            // A WinForms program's UI thread has this context, on which the worker reports back.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Opens the window as a program does, right after making it; it closes when the task ends.
        /// </summary>
        private static ProgressWindow Run(Task task, object[] inParams, string text, bool hasCancel, bool to100)
        {
            // The arguments after the task and its input are the title, the header text, hasCancel
            // and to100.
            ProgressWindow window = new ProgressWindow(task, inParams, "Working", text, hasCancel, to100);
            window.ShowDialog();
            return window;
        }

        [Fact]
        public void RunsTheTaskInTheBackgroundReportsOnTheUiThreadAndKeepsTheResult()
        {
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            int taskThread = 0, callbackThread = 0;
            string status = null;
            ProgressWindow window = null;
            // Records the threads and the label text so the test can tell where each part ran.
            Task task = delegate(BackgroundWorker worker, DoWorkEventArgs e, object[] inParams)
            {
                taskThread = Thread.CurrentThread.ManagedThreadId;
                Action report = delegate
                {
                    callbackThread = Thread.CurrentThread.ManagedThreadId;
                    status = UI.Find<Label>(window, "lblOptional").Text;
                };
                // Reports 40 percent with a BackgroundInvocation holding a status text and a
                // callback. The test expects lblOptional to show that text when the callback runs,
                // and expects the bar to read 40.
                worker.ReportProgress(40, new BackgroundInvocation("Half way", report, null));
                // Echoes the input so the result can be compared with what was passed in.
                return new object[] { inParams[0], 42 };
            };

            window = new ProgressWindow(task, new object[] { "in" }, "Working", "Counting", true, true);
            window.ShowDialog();

            Assert.Equal(new object[] { "in", 42 }, window.m_return_obj);
            Assert.Null(window.ExceptionCaught);
            // The task ran off the UI thread, but the callback ran on it.
            Assert.NotEqual(uiThread, taskThread);
            Assert.Equal(uiThread, callbackThread);
            Assert.Equal("Half way", status);
            Assert.Equal(40, UI.Find<ProgressBar>(window, "prCompleted").Value);
            Assert.Equal("Working", window.Text);
            Assert.Equal("Counting", UI.Find<Label>(window, "lblHeaderDesc").Text);
            window.Dispose();
        }

        [Fact]
        public void TheTasksExceptionIsKeptAndTheWindowClosesItself()
        {
            Task task = delegate { throw new InvalidOperationException("failed"); };
            ProgressWindow window = Run(task, null, "", true, true);

            Assert.IsType<InvalidOperationException>(window.ExceptionCaught);
            Assert.Null(window.m_return_obj);
            // With an empty header text, the header label shows "Please wait ...".
            Assert.Equal("Please wait ...", UI.Find<Label>(window, "lblHeaderDesc").Text);
            window.Dispose();
        }

        [Fact]
        public void CancelAsksTheTaskToStopAndCloses()
        {
            bool sawCancel = false;
            ManualResetEvent finished = new ManualResetEvent(false);
            Task task = delegate(BackgroundWorker worker, DoWorkEventArgs e, object[] inParams)
            {
                // Checks CancellationPending every 50 ms for up to 100 rounds, about five seconds,
                // so the click on Cancel is seen long before the loop would run out.
                for (int i = 0; i < 100 && !worker.CancellationPending; i++)
                {
                    Thread.Sleep(50);
                }
                sawCancel = worker.CancellationPending;
                finished.Set();
                return null;
            };
            ProgressWindow window = new ProgressWindow(task, null, "Working", "", true, true);
            using (UI.WhenShown<ProgressWindow>(delegate(ProgressWindow form) { UI.Find<Button>(form, "btnCancel").PerformClick(); }))
            {
                window.ShowDialog();
            }

            // The worker can still be running when ShowDialog returns, so the test waits up to ten
            // seconds before reading sawCancel.
            Assert.True(finished.WaitOne(10000));
            Assert.True(sawCancel);
            // Lets pending completion messages run before the window is disposed.
            Application.DoEvents();
            window.Dispose();
        }

        [Fact]
        public void InnerPaneFillsAndOutlinesARoundedRectangle()
        {
            InnerPane pane = new InnerPane();
            // A transparent back colour lets the parent show through outside the rounded corners.
            pane.BackColor = Color.Transparent;
            pane.FillColor = Color.Yellow;
            pane.BorderColor = Color.Blue;
            pane.RoundCorners = 10;
            pane.Size = new Size(100, 50);
            using (UI.Host(pane))
            {
                Bitmap shot = UI.Snapshot(pane);
                Assert.Equal(Color.Yellow.ToArgb(), shot.GetPixel(50, 25).ToArgb());
                // The left, right and bottom edge pixels have a strong blue channel, which shows
                // the border colour there.
                Assert.True(shot.GetPixel(0, 25).B > 200 && shot.GetPixel(99, 25).B > 200 && shot.GetPixel(50, 49).B > 200);
                // The corner outside the arc shows the parent: neither fill nor border.
                Color corner = shot.GetPixel(1, 1);
                Assert.NotEqual(Color.Yellow.ToArgb(), corner.ToArgb());
                // A corner with more red than blue is neither the blue border; the assertion above
                // rules out the yellow fill.
                Assert.True(corner.B < corner.R, corner.ToString());
            }
        }

        [Fact]
        public void HasCancelTo100AndALongHeaderShapeTheWindow()
        {
            Task task = delegate { return null; };
            // Three windows: plain, with Cancel and a 0 to 100 bar; compact, with neither; and
            // tall, with a three-line header.
            ProgressWindow plain = Run(task, null, "", true, true);
            ProgressWindow compact = Run(task, null, "", false, false);
            ProgressWindow tall = Run(task, null, "A header\nof three\nlines", true, true);

            Button cancel = UI.Find<Button>(compact, "btnCancel");
            Assert.False(cancel.Visible);
            // Without Cancel the window is shorter by exactly the button's height.
            Assert.Equal(plain.Height - cancel.Height, compact.Height);
            // to100 true gives a Blocks bar; false gives Marquee.
            Assert.Equal(ProgressBarStyle.Blocks, UI.Find<ProgressBar>(plain, "prCompleted").Style);
            Assert.Equal(ProgressBarStyle.Marquee, UI.Find<ProgressBar>(compact, "prCompleted").Style);

            int grown = tall.Height - plain.Height;
            Assert.True(grown > 0);
            // The extra header height pushes the bar down by the same amount: a window 30 pixels
            // taller has its bar 30 pixels lower.
            Assert.Equal(UI.Find<ProgressBar>(plain, "prCompleted").Top + grown, UI.Find<ProgressBar>(tall, "prCompleted").Top);
        }
    }
}
