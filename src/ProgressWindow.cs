/*
 * Runs a caller-supplied delegate on a BackgroundWorker while a modal-style window shows a
 * progress bar, a wait message and an optional Cancel button. The constructor sizes the layout to
 * the message, stores the delegate and its parameters, and starts the worker at once. The delegate
 * receives the worker, the DoWork arguments and the parameter array, so it can report progress and
 * check for cancellation itself. Progress reports may carry a BackgroundInvocation that changes
 * the optional label or runs a delegate in the progress handler. When the work ends, the window
 * records any exception, exposes the delegate's returned array, and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALSADEX
{
    /// <summary>
    /// Passed as the userState of ReportProgress so the background delegate can ask the progress
    /// handler to update a label or run another delegate there.
    /// </summary>
    public class BackgroundInvocation
    {
        private Delegate m_FuncToRun;
        private object[] m_Params;
        private string m_UserState = String.Empty;

        public BackgroundInvocation(string state, Delegate funcToRun, object[] inParams)
        {
            m_UserState = state;
            m_FuncToRun = funcToRun;
            m_Params = inParams;
        }

        public string UserState
        {
            get { return m_UserState; }
            set { m_UserState = value; }
        }
        public Delegate FuncToRun
        {
            get { return m_FuncToRun; }
            set { m_FuncToRun = value; }
        }
        public object[] Params
        {
            get { return m_Params; }
            set { m_Params = value; }
        }
    }

    public partial class ProgressWindow : Form
    {
        private string m_helppath;
        private string m_uiObjectName = "ProgressWindow";
        private BackgroundWorker backgroundWorker1 = new BackgroundWorker();
        private Exception _exceptionCaught;
        private Delegate exeFunc = null;
        private BackgroundWorker m_Worker;

        /// <summary>
        /// Null until the delegate returns; callers read it after the window closes.
        /// </summary>
        public object[] m_return_obj;
        private object[] passToFunc;

        /// <summary>
        /// CancelAsync only sets CancellationPending; the delegate must check it through the worker
        /// it was given. The window closes immediately, without waiting for the work to stop.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
            Close();
            return;
        }

        public Exception ExceptionCaught
        {
            get { return _exceptionCaught; }
        }

        /// <summary>
        /// Runs from the constructor, so the work starts before the window is shown.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            backgroundWorker1.DoWork +=
                new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(
            backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.ProgressChanged +=
                new ProgressChangedEventHandler(
            backgroundWorker1_ProgressChanged);
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            // Both flags are set before the delegate runs, so its ReportProgress calls are
            // accepted.
            m_Worker = sender as BackgroundWorker;
            m_Worker.WorkerReportsProgress = true;
            m_Worker.WorkerSupportsCancellation = true;
            // The delegate must accept three arguments in this order and return an object array or
            // null, since the cast fails on any other return type.
            m_return_obj = (object[])exeFunc.DynamicInvoke(new object[] { m_Worker, e, passToFunc });
            e.Result=1;
        }

        private void backgroundWorker1_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            // DynamicInvoke wraps exceptions thrown by the delegate in a
            // TargetInvocationException, so the inner exception is kept as the real error.
            if (e.Error != null)
            {
                if (e.Error.InnerException != null)
                {
                    _exceptionCaught = e.Error.InnerException;
                }
                else
                {
                    _exceptionCaught = e.Error;
                }
            }
            btnCancel.Enabled = false;
            Close();
            return;
        }

        private void backgroundWorker1_ProgressChanged(
            object sender,
            ProgressChangedEventArgs e)
        {
            if (e.UserState is BackgroundInvocation)
            {
                BackgroundInvocation invoke = (BackgroundInvocation)e.UserState;
                // An empty UserState leaves the optional label showing its current text.
                if (invoke.UserState.CompareTo("") != 0)
                {
                    lblOptional.Text = invoke.UserState;
                }

                if (invoke.FuncToRun != null)
                {
                    if (m_Worker == null)
                    {
                        m_Worker = sender as BackgroundWorker;
                    }
                    // Runs in the progress handler, which BackgroundWorker raises through the
                    // synchronization context captured by RunWorkerAsync, so the delegate can
                    // touch controls when that context is the UI thread.
                    invoke.FuncToRun.DynamicInvoke(invoke.Params);
                }
            }

            // Values above 100 are capped, for example 130 shows as 100.
            prCompleted.Value = Math.Min(e.ProgressPercentage, 100);
            this.Update();
            return;
        }

        public ProgressWindow(Delegate funcToRun,object[] inpParams, string formTitle, string text, bool hasCancel, bool to100)
        {
            InitializeComponent();
            InitUI();
            this.Text = formTitle;

            int extraHeight;

            // Without Cancel, the form shrinks by the button height, 23 pixels from the designer.
            if (hasCancel == false)
            {
                btnCancel.Visible = false;
                System.Drawing.Size size = this.Size;
                size.Height -= btnCancel.Size.Height;
                this.Size = size;
            }
            
            // Marquee style is used when the work cannot report percentages.
            if (to100 == false)
            {
                prCompleted.Style = ProgressBarStyle.Marquee;
                prCompleted.MarqueeAnimationSpeed = 100;
            }

            // An empty text keeps the designer's default wait message.
            if (text != "")
            {
                this.lblHeaderDesc.Text = text;
            }

            // The header label auto-sizes and wraps at width 337, and its single-line height is
            // 15; a three-line message 45 pixels tall gives extraHeight 30, which grows the pane
            // and the form by 30 and moves the bar and button down 30.
            extraHeight = Math.Max(0,lblHeaderDesc.Size.Height-15);

            this.innerPane1.Size = new Size(this.innerPane1.Size.Width, this.innerPane1.Size.Height + extraHeight);

            prCompleted.Location = new System.Drawing.Point(this.prCompleted.Location.X,
                this.prCompleted.Location.Y + extraHeight);

            this.btnCancel.Location = new System.Drawing.Point(this.btnCancel.Location.X,
                this.btnCancel.Location.Y + extraHeight);

            this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + extraHeight);

            // These must be set before the worker starts, because DoWork reads them.
            exeFunc = funcToRun;
            passToFunc = inpParams;
            InitializeBackgroundWorker();
            return;
        }

        /// <summary>
        /// InitUI and the following methods are empty and do nothing when called.
        /// </summary>
        public void InitUI()
        {
            return;
        }

        public void LoadResources()
        {
            return;
        }

        public void SetPrevileges()
        {
            return;
        }

        public void FetchData()
        {
            return;
        }

        public void Help()
        {
            return;
        }

        public string HelpPath
        {
            get
            {
                return m_helppath;
            }
            set
            {
                m_helppath = value;
            }
        }
        
        public string UIObjectName
        {
            get
            {
                return m_uiObjectName;
            }
            set
            {
                m_uiObjectName = value;
            }
        }
    }
}
