using System;
using System.Windows.Forms;

namespace Talnovio.ProgressBar
{
    /// <summary>
    /// Progress window fed from a worker thread. The UI thread starts the worker (for example
    /// with a delegate's BeginInvoke) and then calls ShowProgressForm, which shows the window
    /// modally over the owner form. The worker calls ShowProgress after each step; the window
    /// closes when EventsSoFar reaches NumberOfEvents or when the user cancels. After a cancel,
    /// ShowProgress sets Cancel on that run's ShowProgressArgs so the worker can stop. A run is
    /// told apart from the next one by its ShowProgressArgs object.
    /// </summary>
    public class ProgressBar
    {
        private readonly Form ownerForm;
        private readonly object sync = new object();
        private ProgressForm form;
        private ReportState reportState = ReportState.none;
        // the args of the run being shown, and of the run whose window has closed
        private ShowProgressArgs runArgs;
        private ShowProgressArgs closedArgs;
        private bool closedByCancel;
        private bool cancelBeforeFirstReport;
        // the last report that came while no window was there to show it
        private bool hasPending;
        private int pendingTotal, pendingSoFar;
        private string pendingCaption;

        public ProgressBar(Form owner)
        {
            ownerForm = owner;
        }

        /// <summary>State of the current (or last) run.</summary>
        public ReportState state
        {
            get { lock (sync) { return reportState; } }
        }

        /// <summary>Shows the progress window, with a cancel button, until the run ends.</summary>
        public void ShowProgressForm()
        {
            ShowProgressForm(false);
        }

        /// <summary>
        /// Shows the progress window until the run ends. withoutCancel hides the cancel button,
        /// for work that does not look at Cancel (closing the window still counts as a cancel).
        /// </summary>
        public void ShowProgressForm(bool withoutCancel)
        {
            ProgressForm f = new ProgressForm();
            f.CancelEnabled = !withoutCancel;
            f.CancelRequested += new EventHandler(form_CancelRequested);
            f.Shown += new EventHandler(form_Shown);
            lock (sync)
            {
                cancelBeforeFirstReport = false;
                // the worker may have finished before the window came up
                if (hasPending && pendingSoFar >= pendingTotal)
                {
                    hasPending = false;
                    closedArgs = runArgs;
                    closedByCancel = false;
                    reportState = ReportState.finished;
                    f.Dispose();
                    return;
                }
                reportState = ReportState.running;
                form = f;
            }
            try
            {
                if (ownerForm != null && !ownerForm.IsDisposed && ownerForm.Visible)
                    f.ShowDialog(ownerForm);
                else
                    f.ShowDialog();
            }
            finally
            {
                lock (sync)
                {
                    form = null;
                    hasPending = false;
                    if (reportState == ReportState.running)
                    {
                        reportState = ReportState.finished;
                        closedArgs = runArgs;
                        closedByCancel = false;
                    }
                }
                f.Dispose();
            }
        }

        /// <summary>
        /// Called from the worker thread after a step: moves the bar, shows e.Caption (if set),
        /// closes the window when e.EventsSoFar reaches e.NumberOfEvents and sets e.Cancel when
        /// the user has cancelled this run.
        /// </summary>
        public void ShowProgress(object sender, ShowProgressArgs e)
        {
            ProgressForm f;
            lock (sync)
            {
                if (ReferenceEquals(e, closedArgs))
                {
                    e.Cancel = closedByCancel;
                    return;
                }
                if (cancelBeforeFirstReport)
                {
                    cancelBeforeFirstReport = false;
                    closedArgs = e;
                    closedByCancel = true;
                    e.Cancel = true;
                    return;
                }
                e.Cancel = false;
                runArgs = e;
                f = form;
                if (f == null || !f.IsHandleCreated)
                {
                    pendingTotal = e.NumberOfEvents;
                    pendingSoFar = e.EventsSoFar;
                    pendingCaption = e.Caption;
                    hasPending = true;
                    return;
                }
            }
            int total = e.NumberOfEvents, soFar = e.EventsSoFar;
            string caption = e.Caption;
            try
            {
                f.BeginInvoke(new MethodInvoker(delegate { apply(f, total, soFar, caption); }));
            }
            catch (InvalidOperationException)
            {
                // the window closed between the check and the call (ObjectDisposedException too)
            }
        }

        private void apply(ProgressForm f, int total, int soFar, string caption)
        {
            if (f.IsDisposed) return;
            f.SetProgress(total, soFar, caption);
            if (soFar >= total)
            {
                lock (sync)
                {
                    if (reportState == ReportState.running)
                    {
                        reportState = ReportState.finished;
                        closedArgs = runArgs;
                        closedByCancel = false;
                    }
                }
                f.CloseByProgram();
            }
        }

        private void form_Shown(object sender, EventArgs e)
        {
            int total, soFar;
            string caption;
            lock (sync)
            {
                if (!hasPending) return;
                hasPending = false;
                total = pendingTotal; soFar = pendingSoFar; caption = pendingCaption;
            }
            apply((ProgressForm)sender, total, soFar, caption);
        }

        private void form_CancelRequested(object sender, EventArgs e)
        {
            lock (sync)
            {
                reportState = ReportState.cancelled;
                if (runArgs != null && !ReferenceEquals(runArgs, closedArgs))
                {
                    closedArgs = runArgs;
                    closedByCancel = true;
                }
                else
                {
                    cancelBeforeFirstReport = true;
                }
            }
        }
    }
}
