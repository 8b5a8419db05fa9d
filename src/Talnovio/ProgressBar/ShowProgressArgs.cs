using System;

namespace Talnovio.ProgressBar
{
    /// <summary>
    /// State of one progress run of a ProgressBar.
    /// </summary>
    public enum ReportState
    {
        /// <summary>No run has been started yet.</summary>
        none,
        /// <summary>The progress window is open and the worker reports to it.</summary>
        running,
        /// <summary>The worker reported its last step; the window is closed.</summary>
        finished,
        /// <summary>The user cancelled the run; the window is closed.</summary>
        cancelled
    }

    /// <summary>
    /// What a worker thread reports to ProgressBar.ShowProgress: how many steps there are, how
    /// many are done and a text for the current step. After the call Cancel tells the worker
    /// whether the user asked to stop.
    /// </summary>
    public class ShowProgressArgs : EventArgs
    {
        private int numberOfEvents;
        private int eventsSoFar;
        private string caption;
        private bool cancel;

        public ShowProgressArgs(int numberOfEvents, int eventsSoFar)
        {
            this.numberOfEvents = numberOfEvents;
            this.eventsSoFar = eventsSoFar;
        }

        /// <summary>Total number of steps; the run is finished when EventsSoFar reaches it.</summary>
        public int NumberOfEvents
        {
            get { return numberOfEvents; }
            set { numberOfEvents = value; }
        }

        /// <summary>Steps done so far.</summary>
        public int EventsSoFar
        {
            get { return eventsSoFar; }
            set { eventsSoFar = value; }
        }

        /// <summary>Text shown above the bar; null keeps the previous text.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>Set by ShowProgress when the user has cancelled the run.</summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
