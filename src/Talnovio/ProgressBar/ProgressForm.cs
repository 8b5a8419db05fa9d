using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talnovio.ProgressBar
{
    /// <summary>
    /// The window behind ProgressBar: a caption, the bar, a step counter and a cancel button.
    /// It is only touched on the UI thread; ProgressBar marshals the worker's reports to it.
    /// </summary>
    public class ProgressForm : Form
    {
        private Label captionLbl;
        private Label countLbl;
        private System.Windows.Forms.ProgressBar bar;
        private Button cancelBtn;

        /// <summary>Raised when the user presses the cancel button or closes the window.</summary>
        public event EventHandler CancelRequested;

        private bool closingByProgram;

        public ProgressForm()
        {
            captionLbl = new Label();
            countLbl = new Label();
            bar = new System.Windows.Forms.ProgressBar();
            cancelBtn = new Button();
            SuspendLayout();

            captionLbl.Location = new Point(12, 12);
            captionLbl.Size = new Size(376, 32);
            captionLbl.Text = "Виконується...";

            bar.Location = new Point(12, 48);
            bar.Size = new Size(376, 23);
            bar.Minimum = 0;
            bar.Maximum = 1;
            bar.Style = ProgressBarStyle.Continuous;

            countLbl.Location = new Point(12, 80);
            countLbl.Size = new Size(200, 20);

            cancelBtn.Location = new Point(313, 78);
            cancelBtn.Size = new Size(75, 25);
            cancelBtn.Text = "Відміна";
            cancelBtn.Click += new EventHandler(cancelBtn_Click);

            ClientSize = new Size(400, 112);
            Controls.Add(captionLbl);
            Controls.Add(bar);
            Controls.Add(countLbl);
            Controls.Add(cancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Виконання";
            ResumeLayout(false);
        }

        /// <summary>Shows or hides the cancel button.</summary>
        public bool CancelEnabled
        {
            get { return cancelBtn.Visible; }
            set { cancelBtn.Visible = value; }
        }

        /// <summary>Shows a step: total steps, steps done and the caption (null keeps the old one).</summary>
        public void SetProgress(int total, int soFar, string caption)
        {
            if (total < 1) total = 1;
            if (soFar < 0) soFar = 0;
            if (soFar > total) soFar = total;
            bar.Maximum = total;
            bar.Value = soFar;
            countLbl.Text = soFar + " / " + total;
            if (caption != null)
                captionLbl.Text = caption;
        }

        /// <summary>Closes the window without treating it as a cancel.</summary>
        public void CloseByProgram()
        {
            closingByProgram = true;
            // Under Mono a window that a message box of the worker thread has disabled ignores
            // Close; setting the result ends its ShowDialog all the same.
            DialogResult = DialogResult.OK;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!closingByProgram && !e.Cancel && CancelRequested != null)
                CancelRequested(this, EventArgs.Empty);
        }
    }
}
