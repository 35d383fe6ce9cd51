using System.ComponentModel;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager
{
  /// <summary>
  /// Represents a task that manipulates MDB files via the GBA.
  /// </summary>
  public class GBATask
  {
    #region Declarations

    private string _taskDescription;

    /// <summary>
    /// Object representing the product the task is designed to be performed on.
    /// </summary>
    private ScadaProduct _product;

    /// <summary>
    /// Designates the callback method to call when this task is finished. This will
    /// almost always be the Task.OnTaskCompleted.
    /// </summary>
    private Task.TaskCompleteDelegate _taskComplete;

    private bool _registerGBA;
    private bool _startRuntime;
    private bool _startConfig;

    #endregion
    #region Delegate definitions

    /// <summary>
    /// Takes the product and the project a GBA operation acts on and returns whether it succeeded.
    /// </summary>
    public delegate bool GBAMethodDelegate(ScadaProduct product, ScadaProject project);

    #endregion
    #region Constructor and destructor

    public GBATask(string taskDescription, ScadaProduct product)
    {
      _taskDescription = taskDescription;
      _product = product;
    }

    #endregion
    #region Methods

    /// <summary>
    /// The method that prepares the environment for the task to be performed. This method is used to perform
    /// tasks that can be executed before any forms are displayed. If the product is not the active version,
    /// the user is asked to swap to it before the task can proceed.
    /// </summary>
    /// <param name="args">An array of arguments for the task. If there are no arguments simply pass it as null.</param>
    /// <param name="taskCompleteCallBack">The method to call back once an asynchronous swap of versions has completed.</param>
    public TaskResult PrepareForUse(object[] args, Task.TaskCompleteDelegate taskCompleteCallBack)
    {
      // Kept for MakeActiveComplete, which invokes it only when a swap has actually been started.
      _taskComplete = taskCompleteCallBack;
      // With the product already active, nothing is asked and the task succeeds at once without
      // waiting.
      TaskResult  result = TaskResult.TR_SUCCEEDED;
      if (FrmMain.Instance.ActiveVersion != _product.Name)
      {
        DialogResult res = UserInterface.AskQuestion(_taskDescription, string.Format("This operation uses the Graphics Builder Automation interface, " +
                                                                  "so before you can proceed, you must swap versions.  \n\nSwap to {0} now?", _product.Name),
                                                                  System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);
        if (res == DialogResult.Yes)
        {
          if (!_product.HasStoredCommonFiles)
          {
            // A product with no stored common files cannot be made active, so the settings are
            // left untouched and the task fails.
            UserInterface.ShowMessage(string.Format("Make '{0}' active", _product.Name), "Sorry, this product cannot be made active " +
              "because there are no stored common files available.  Please capture or import a set of common files first.", MessageBoxIcon.Error);
            result = TaskResult.TR_FAILED;
          }
          else
          {
            // The current values must be captured before SetGBASettings overwrites them, since
            // RestoreGBASettings puts back whatever was saved here.
            SaveGBASettings();
            // During the swap the GBA is registered and neither runtime nor configuration is
            // started. These values stay in force until RestoreGBASettings puts the saved ones
            // back, after the swap or when it cannot start.
            SetGBASettings();

            if (_product.CloseTorlerenExplorerAndWait() == true)
            {
              // MakeActive runs asynchronously and reports through MakeActiveComplete, so the
              // caller gets TR_WAIT now and the final result later through the stored callback.
              FrmMain.Instance.MakeActive(_product, new RunWorkerCompletedEventHandler(MakeActiveComplete));
              result = TaskResult.TR_WAIT;
            }
            else
            {
              // The explorer could not be closed, so no swap is started and MakeActiveComplete
              // will not run. The saved settings are put back here instead.
              RestoreGBASettings();
              result = TaskResult.TR_FAILED;
            }
          }
        }
        else
        {
          // The user doesn't want to swap so we better turn on our monitoring of the master.dbf file
          _product.EnableMonitoringOfMasterDBF(Settings.Default.WatchMasterDBF);
          result = TaskResult.TR_FAILED;      
        }
      }
      return result;
    }

    /// <summary>
    /// Callback method called once the swap of versions completes
    /// </summary>
    public void MakeActiveComplete(object sender, RunWorkerCompletedEventArgs e)
    {
      // Settings are restored first, whether or not the swap succeeded, so a failed swap never
      // leaves the temporary values behind.
      RestoreGBASettings();

      // Success is judged by the active version after the swap, not by the worker's completion
      // arguments.
      TaskResult result = (FrmMain.Instance.ActiveVersion == _product.Name) ? TaskResult.TR_SUCCEEDED : TaskResult.TR_FAILED;
      if (result != TaskResult.TR_SUCCEEDED)
      {
        // The swap didn't succeed so we better turn on our monitoring of the master.dbf file
        _product.EnableMonitoringOfMasterDBF(Settings.Default.WatchMasterDBF);
      }
      _taskComplete(result);
    }

    private void SaveGBASettings()
    {
      _registerGBA = Settings.Default.RegisterGBA;
      _startRuntime = Settings.Default.StartRuntime;
      _startConfig = Settings.Default.StartConfig;
    }

    private void SetGBASettings()
    {
      Settings.Default.RegisterGBA = true;
      Settings.Default.StartRuntime = false;
      Settings.Default.StartConfig = false;
    }

    private void RestoreGBASettings()
    {
      Settings.Default.RegisterGBA = _registerGBA;
      Settings.Default.StartRuntime = _startRuntime;
      Settings.Default.StartConfig = _startConfig;
    }
    #endregion
  }
}
