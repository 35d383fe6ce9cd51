/*
 * Wraps a named delegate and its arguments so it can be run directly or marshalled onto the main
 * form's UI thread. On the UI path, a TR_WAIT return makes Execute poll every 100 ms until the
 * completion callback stores a final result. Execute returns true only for TR_SUCCEEDED.
 */
namespace Torleren.EnvironmentManager
{
    public class Task
    {
        private TaskCompleteDelegate TaskCompleteCallBack;

        public delegate TaskResult TaskDelegate(object[] args, TaskCompleteDelegate taskCompleteDelegate);
        public delegate void TaskCompleteDelegate(TaskResult result);

        public Task(string name, 
                    TaskDelegate method,
                    bool runOnUIThread, 
                    object[] args)
        {
            this._name = name;
            this._method = method;
            this._args = args;
            this._runOnUIThread = runOnUIThread;

            this.TaskCompleteCallBack = new TaskCompleteDelegate(TaskCompleted);
        }

        public string Name
        {
            get { return _name; }
        }

        public bool Execute()
        {
            bool result = false;

            if (_runOnUIThread)
            {
                // Invoke waits for the delegate's return on the UI thread, and that value seeds
                // _taskResult for the callback to overwrite.
                this._taskResult = (TaskResult)FrmMain.Instance.Invoke(_method, new object[] { _args, TaskCompleteCallBack });

                while (this._taskResult == TaskResult.TR_WAIT)
                {
                    System.Threading.Thread.Sleep(100);
                }

                result = (_taskResult == TaskResult.TR_SUCCEEDED);
            }
            else
            {
                // Here only the delegate's return value counts, and a later callback result is
                // never read.
                result = (_method(_args, TaskCompleteCallBack) == TaskResult.TR_SUCCEEDED);
            }

            return result;
        }

        private void TaskCompleted(TaskResult result)
        {
            _taskResult = result;
        }

        private string _name;
        private TaskDelegate _method;
        private object[] _args;
        private bool _runOnUIThread;
        private TaskResult _taskResult;
    }
}
