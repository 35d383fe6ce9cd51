using System.Collections.Generic;
using System.Threading;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// The outcome of a Task. TR_WAIT means the task goes on and reports its real result later
    /// through its TaskCompleteDelegate.
    /// </summary>
    public enum TaskResult
    {
        TR_SUCCEEDED,
        TR_FAILED,
        TR_WAIT
    }

    /// <summary>
    /// Runs its tasks in order on a thread of its own, so that a UI task may wait for its result
    /// without blocking the UI thread. The first task that fails stops the rest; the finally
    /// tasks always run afterwards.
    /// </summary>
    public class TaskSequence
    {
        private List<Task> tasks = new List<Task>();
        private List<Task> finallyTasks = new List<Task>();

        public void AddTask(Task task)
        {
            tasks.Add(task);
        }

        public void AddFinallyTask(Task task)
        {
            finallyTasks.Add(task);
        }

        /// <summary>
        /// Starts the sequence and returns at once. Without the main window, as on the command
        /// line, no message loop runs the UI tasks' Invoke, so the tasks run to the end on this
        /// thread before it returns.
        /// </summary>
        public void ExecuteAsync()
        {
            if (!FrmMain.Instance.Visible)
            {
                Execute();
                return;
            }

            Thread thread = new Thread(() => Execute());
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Returns true when every task succeeded.
        /// </summary>
        public bool Execute()
        {
            bool succeeded = true;
            try
            {
                foreach (Task task in tasks)
                {
                    if (!task.Execute())
                    {
                        succeeded = false;
                        break;
                    }
                }
            }
            catch
            {
                succeeded = false;
            }
            finally
            {
                foreach (Task task in finallyTasks)
                {
                    try
                    {
                        task.Execute();
                    }
                    catch
                    { }
                }
            }
            return succeeded;
        }
    }
}
