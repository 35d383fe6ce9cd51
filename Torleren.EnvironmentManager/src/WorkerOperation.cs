/*
 * Runs a caller's DoWork handler on a new BackgroundWorkerEx and reports how it ended. A failure
 * or cancellation is shown through UserInterface.ShowMessage, and only a successful run calls the
 * stored completion delegate; Active stays true from StartOperation until Operation_Completed
 * runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager
{
    public class WorkerOperation
    {
        private bool operationInProgress = false;
        private BackgroundWorkerEx worker = null;
        private OperationCompletedDelegate workDone = null;

        protected int operationsCompleted = 0;
        public string ResultString = "";

        public WorkerOperation()
        {
        }

        #region Properties
        public bool Active
        {
            get { return operationInProgress; }
        }
        #endregion

        #region Worker Operation

        /// <summary>
        /// Each call builds a new worker, replacing the stored worker and delegate, and passes the
        /// worker to doWork as the single element of an object array in e.Argument.
        /// </summary>
        public void StartOperation(DoWorkEventHandler doWork, OperationCompletedDelegate workDoneDelegate)
        {
            this.workDone = workDoneDelegate;

            this.worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += doWork;
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Operation_Completed);

            this.operationInProgress = true;
            worker.RunWorkerAsync(new object[] { this.worker });
        }

        public void Operation_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            this.operationInProgress = false;

            // An error takes precedence over cancellation.
            if ((e.Error != null))
            {
                UserInterface.ShowMessage("Results", "Operation failed: " + e.Error.ToString(), MessageBoxIcon.Error);
            }
            else if (e.Cancelled)
            {
                UserInterface.ShowMessage("Results", "Operation was cancelled.", MessageBoxIcon.Error);
            }
            else
            {
                if (this.workDone != null)
                    this.workDone();
            }
        }

        public delegate void OperationCompletedDelegate();

        /// <summary>
        /// Call only after StartOperation, since worker is null until then; a cancel already
        /// pending is not requested again.
        /// </summary>
        public void Cancel_Operation()
        {
            if (!worker.CancellationPending)
                worker.CancelAsync();
        }

        #endregion
    }
}
