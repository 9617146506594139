using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TALSADEX.Example
{
    /// <summary>
    /// The library's example: every control on one form, and buttons that open each dialog.
    /// </summary>
    public class ExampleForm : Form
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }

        public ExampleForm()
        {
            InitializeComponent();
            MessageManager.InitMessageManager(this.Icon, false, "Yes!", "No!", "Cancel!", "OK!", true);
            this.richTextbox1.SetAutoSize(true);
            this.richTextbox1.Text = "ELREVAN_RichTextbox with autosize:\nit grows with each line.";
            this.grid1.Rows.Add("Beta", 2);
            this.grid1.Rows.Add("Alpha", 1);
            this.grid1.Rows.Add("Gamma", 3);
            this.grid1.Sort(this.grid1.Columns[0], ListSortDirection.Ascending);
        }

        #region Example actions

        private void btnProgress_Click(object sender, EventArgs e)
        {
            Func<BackgroundWorker, DoWorkEventArgs, object[], object[]> task = delegate(BackgroundWorker worker, DoWorkEventArgs args, object[] inParams)
            {
                for (int i = 1; i <= 5 && !worker.CancellationPending; i++)
                {
                    Thread.Sleep(300);
                    Action<int> step = delegate(int done) { this.lblResult.Text = "Step " + done + " of 5"; };
                    worker.ReportProgress(i * 20, new BackgroundInvocation("Working on step " + i, step, new object[] { i }));
                }
                return new object[] { (string)inParams[0] + " done" };
            };
            ProgressWindow progress = new ProgressWindow(task, new object[] { "Task" }, "Example task", "Counting five steps ...", true, true);
            progress.ShowDialog(this);
            this.lblResult.Text = progress.m_return_obj != null ? (string)progress.m_return_obj[0] : "Cancelled";
            progress.Dispose();
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            ShowResult(MessageManager.ShowMessage("This is an information message.", "Information", this));
        }

        private void btnWarning_Click(object sender, EventArgs e)
        {
            ShowResult(MessageManager.ShowWarningMessage("This is a warning message.", "Warning", MessageBoxButtons.OKCancel, this));
        }

        private void btnError_Click(object sender, EventArgs e)
        {
            ShowResult(MessageManager.ShowErrorMessage("This is an error message.", "Error", this));
        }

        private void btnQuestion_Click(object sender, EventArgs e)
        {
            ShowResult(MessageManager.ShowQuestionMessage("Is this a question message?", "Question", this));
        }

        private void ShowResult(DialogResult result)
        {
            this.lblResult.Text = "DialogResult: " + result;
            Console.WriteLine(this.lblResult.Text);
        }

        private void btnChecked_Click(object sender, EventArgs e)
        {
            this.btnChecked.Checked = !this.btnChecked.Checked;
        }

        private void blueLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.blueLink1.Width == 142) this.blueLink1.ClearSelection();
            else this.blueLink1.SetSelection();
        }

        #endregion

        #region Designer generated code

        private ELREVANFlatTabControl flatTabs1;
        private ELREVANTabControl schemaTabs1;
        private Panel pnlTop, pnlRight, pnlTopLeft, pnlTopRight, pnlLeft;
        private ELREVAN_LinkLable link1;
        private ELREVAN_BlueLinkLable blueLink1;
        private ELREVAN_CheckBox checkBox1;
        private ELREVAN_RadioButton radioButton1;
        private ELREVAN_Lable lblDisabled;
        private ELREVAN_Lable lblResult;
        private ELREVAN_OuterButton btnProgress;
        private ELREVAN_InnerButton btnInfo;
        private ELREVAN_InnerButton btnWarning;
        private ELREVAN_WideInnerButton btnError;
        private ELREVAN_small_Button btnQuestion;
        private ELREVAN_CheckedButton btnChecked;
        private ELREVAN_DataGridView grid1;
        private ELREVAN_RichTextbox richTextbox1;
        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.flatTabs1 = new ELREVANFlatTabControl();
            this.schemaTabs1 = new ELREVANTabControl();
            this.pnlTop = new Panel();
            this.pnlRight = new Panel();
            this.pnlTopLeft = new Panel();
            this.pnlTopRight = new Panel();
            this.pnlLeft = new Panel();
            this.link1 = new ELREVAN_LinkLable(this.components);
            this.blueLink1 = new ELREVAN_BlueLinkLable(this.components);
            this.checkBox1 = new ELREVAN_CheckBox(this.components);
            this.radioButton1 = new ELREVAN_RadioButton(this.components);
            this.lblDisabled = new ELREVAN_Lable(this.components);
            this.lblResult = new ELREVAN_Lable(this.components);
            this.btnProgress = new ELREVAN_OuterButton(this.components);
            this.btnInfo = new ELREVAN_InnerButton(this.components);
            this.btnWarning = new ELREVAN_InnerButton(this.components);
            this.btnError = new ELREVAN_WideInnerButton(this.components);
            this.btnQuestion = new ELREVAN_small_Button(this.components);
            this.btnChecked = new ELREVAN_CheckedButton(this.components);
            this.grid1 = new ELREVAN_DataGridView(this.components);
            this.richTextbox1 = new ELREVAN_RichTextbox(this.components);
            this.SuspendLayout();
            // 
            // flatTabs1
            // 
            this.flatTabs1.Location = new Point(12, 12);
            this.flatTabs1.Size = new Size(300, 150);
            this.flatTabs1.TabPages.Add("First");
            this.flatTabs1.TabPages.Add("Second");
            this.flatTabs1.TabPages.Add("Third");
            // 
            // schemaTabs1
            // 
            this.schemaTabs1.Location = new Point(330, 12);
            this.schemaTabs1.Size = new Size(300, 150);
            this.schemaTabs1.TabPages.Add("Family");
            this.schemaTabs1.TabPages.Add("White");
            this.schemaTabs1.TabPages.Add("Tabs");
            this.schemaTabs1.TopInternalBackground = this.pnlTop;
            this.schemaTabs1.RightInternalBackground = this.pnlRight;
            this.schemaTabs1.TopLeftInternalBackground = this.pnlTopLeft;
            this.schemaTabs1.TopRightInternalBackground = this.pnlTopRight;
            this.schemaTabs1.LeftInternalBackground = this.pnlLeft;
            // 
            // pnlTop, pnlRight, pnlTopLeft, pnlTopRight, pnlLeft: sized by schemaTabs1 as it draws
            // 
            this.pnlTop.Size = new Size(0, 0);
            this.pnlRight.Size = new Size(0, 0);
            this.pnlTopLeft.Size = new Size(0, 0);
            this.pnlTopRight.Size = new Size(0, 0);
            this.pnlLeft.Size = new Size(0, 0);
            // 
            // link1
            // 
            this.link1.Location = new Point(12, 175);
            this.link1.Size = new Size(132, 17);
            this.link1.Text = "ELREVAN_LinkLable";
            // 
            // blueLink1
            // 
            this.blueLink1.Location = new Point(150, 175);
            this.blueLink1.Size = new Size(132, 17);
            this.blueLink1.Text = "Blue link: select me";
            this.blueLink1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.blueLink1_LinkClicked);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new Point(12, 200);
            this.checkBox1.Size = new Size(135, 22);
            this.checkBox1.Text = "ELREVAN_CheckBox";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new Point(150, 200);
            this.radioButton1.Size = new Size(150, 22);
            this.radioButton1.Text = "ELREVAN_RadioButton";
            // 
            // lblDisabled
            // 
            this.lblDisabled.Location = new Point(12, 230);
            this.lblDisabled.Size = new Size(280, 17);
            this.lblDisabled.Text = "ELREVAN_Lable with Enabled false";
            this.lblDisabled.Enabled = false;
            // 
            // btnProgress
            // 
            this.btnProgress.Location = new Point(12, 260);
            this.btnProgress.Size = new Size(75, 23);
            this.btnProgress.Text = "Progress";
            this.btnProgress.Click += new EventHandler(this.btnProgress_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Location = new Point(95, 260);
            this.btnInfo.Size = new Size(75, 23);
            this.btnInfo.Text = "Info";
            this.btnInfo.Click += new EventHandler(this.btnInfo_Click);
            // 
            // btnWarning
            // 
            this.btnWarning.CanBeWide = true;
            this.btnWarning.Location = new Point(178, 260);
            this.btnWarning.Size = new Size(120, 23);
            this.btnWarning.Text = "Wide warning";
            this.btnWarning.Click += new EventHandler(this.btnWarning_Click);
            // 
            // btnError
            // 
            this.btnError.Location = new Point(12, 290);
            this.btnError.Size = new Size(120, 23);
            this.btnError.Text = "Error";
            this.btnError.Click += new EventHandler(this.btnError_Click);
            // 
            // btnQuestion
            // 
            this.btnQuestion.Location = new Point(140, 290);
            this.btnQuestion.Text = "?";
            this.btnQuestion.Click += new EventHandler(this.btnQuestion_Click);
            // 
            // btnChecked
            // 
            this.btnChecked.Location = new Point(170, 290);
            this.btnChecked.Size = new Size(100, 24);
            this.btnChecked.Text = "Toggle";
            this.btnChecked.Click += new EventHandler(this.btnChecked_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new Point(12, 322);
            this.lblResult.Size = new Size(280, 17);
            this.lblResult.Text = "Results show here.";
            // 
            // grid1
            // 
            this.grid1.Columns.Add("Name", "Name");
            this.grid1.Columns.Add("Value", "Value");
            this.grid1.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            this.grid1.BorderStyle = BorderStyle.None;
            this.grid1.Dock = DockStyle.None;
            this.grid1.DrawBorder = true;
            this.grid1.RoundedCorners = true;
            this.grid1.Location = new Point(330, 175);
            this.grid1.Size = new Size(300, 100);
            // 
            // richTextbox1
            // 
            this.richTextbox1.Location = new Point(330, 285);
            this.richTextbox1.Size = new Size(300, 20);
            // 
            // ExampleForm
            // 
            this.AcceptButton = this.btnProgress;
            this.BackColor = Color.FromArgb(250, 249, 249);
            this.ClientSize = new Size(645, 360);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlTopLeft);
            this.Controls.Add(this.pnlTopRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.flatTabs1);
            this.Controls.Add(this.schemaTabs1);
            this.Controls.Add(this.link1);
            this.Controls.Add(this.blueLink1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.lblDisabled);
            this.Controls.Add(this.btnProgress);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnWarning);
            this.Controls.Add(this.btnError);
            this.Controls.Add(this.btnQuestion);
            this.Controls.Add(this.btnChecked);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.richTextbox1);
            this.Text = "TALSADEX example";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
