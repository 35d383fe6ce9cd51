using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Torleren.EnvironmentManager
{
  #region class BackgroundWorkerEx
  /// <summary>
  /// A BackgroundWorker with extra functionality useful for reporting
  /// progress when there are a lot of operations.  Operations can be
  /// grouped together and reported as related sequences.
  /// </summary>
  public class BackgroundWorkerEx : BackgroundWorker
  {
    #region Data

    Stack<Sequence> operationStack;
    Stack<string> messageStack;
    bool bAppendProgressPercentage;
    /// <summary>
    /// Starts signalled; resetting it makes every archive call that waits on Locker block until it
    /// is set again.
    /// </summary>
    private ManualResetEvent locker;

    #endregion

    #region Constructors

    public BackgroundWorkerEx()
      : base()
    {
      operationStack = new Stack<Sequence>();
      messageStack = new Stack<string>();
      bAppendProgressPercentage = false;
      locker = new ManualResetEvent(true);
    }

    #endregion

    #region Properties
    public bool AppendProgressPercentage
    {
      get { return bAppendProgressPercentage; }
      set { bAppendProgressPercentage = value; }
    }

    public ManualResetEvent Locker { get { return locker; } }
    #endregion

    #region Public Method
    public void SetProgressStyle(ProgressBarStyle style)
    {
      // The style is sent as the user state; the ProgressChanged handler has to tell it apart from
      // string messages.
      ReportProgress(0, style);
    }

    /// <summary>
    /// Start sequence of steps to complete - calls ReportProgress()
    /// </summary>
    /// <param name="totalSteps"></param>
    public void StartSequence(long totalSteps)
    {
      operationStack.Push(new Sequence(totalSteps));
      ReportSequencedProgress();
    }
    /// <summary>
    /// Stop reporting progress for steps to complete - calls ReportProgress()
    /// </summary>
    public void StopSequence()
    {
      if (operationStack.Count > 0)
      {
        operationStack.Pop();
        // The new state is only reported when the remaining progress is exactly 100, so a pop does
        // not make the bar jump backward in the middle of a run.
        if (GetProgress() == 100)
          ReportSequencedProgress();
      }
    }
    /// <summary>
    /// Step completed for current sequence - calls ReportProcessProgress
    /// </summary>
    public void StepCompleted()
    {
      StepsCompleted(1);
    }

    /// <summary>
    /// Steps completed for current sequence and calls ReportProcessProgress.
    /// </summary>
    /// <param name="numStepsJustCompleted"></param>
    public void StepsCompleted(int numStepsJustCompleted)
    {
      if (operationStack.Count > 0)
      {
        // Stack has no way to edit the top in place, so the sequence is popped, updated and pushed
        // back.
        Sequence topSequence = operationStack.Pop();
        topSequence.StepsCompleted(numStepsJustCompleted);
        operationStack.Push(topSequence);
        ReportSequencedProgress();
      }
    }
    /// <summary>
    /// Report a message - calls ReportProgress()
    /// </summary>
    /// <param name="message"></param>
    public void PushMessage(string message)
    {
      messageStack.Push(message);
      ReportSequencedProgress();
      // DoEvents runs the message loop on the calling thread so queued UI updates can be handled.
      Application.DoEvents();
    }
    /// <summary>
    /// Remove a message from report stack - calls ReportProgress()
    /// </summary>
    public void PopMessage()
    {
      if (messageStack.Count > 0)
      {
        messageStack.Pop();
        ReportSequencedProgress();
        Application.DoEvents();
      }
    }

    #endregion

    #region Private Methods
    private void ReportSequencedProgress()
    {
      int progress = GetProgress();
      string message = GetMessage();

      if (bAppendProgressPercentage)
        message += String.Format(" {0}%", progress);

      ReportProgress(progress, message);
    }//ReportSequencedProgress


    /// <summary>
    /// The outermost sequence sets the base percentage and each inner level adds its share of one
    /// outer step. For example, an outer 2 of 4 (50) with an inner at 50 gives 50 + 50/4 = 62.5,
    /// rounded to 62.
    /// </summary>
    private int GetProgress()
    {
      float progress = 0;

      Sequence[] ops = operationStack.ToArray();


      if (ops.Length > 0)
      {
        //Start with bottom of stack assign top percentage
        progress = ops[ops.Length - 1].Progress;
        // Loop through op stack from top - 1 to top
        for (int i = ops.Length - 2; i >= 0; i--)

        {
          // progress += sequence[i's] progress / sequence[i-1's] TotalSteps;
          progress += (float)ops[i].Progress / ops[i + 1].TotalSteps;
        }
      }

      return Convert.ToInt32(progress);
    }

    private string GetMessage()
    {
      string message = "";

      string[] messages = messageStack.ToArray();
      // ToArray returns the top of the stack first, so this loop joins messages from oldest to
      // newest.
      for (int i = messages.Length - 1; i >= 0; i--)
      {
        message += messages[i];
      }

      return message;
    }
    #endregion

    #region Private Types
    class Sequence
    {
      #region Constructor
      public Sequence(long totalSteps)
      {
        this.totalSteps = totalSteps;
        this.stepsComplete = 0;
      }
      #endregion

      #region Properties
      public int Progress
      {
        get
        {
          // A sequence with zero steps, or one that is finished, counts as 100 percent.
          int percentageComplete = 100; // Default.  This means that if sequence is empty or not starting it can be "complete" 
          if (totalSteps > 0 && stepsComplete < totalSteps)
            percentageComplete = (int)((100d / totalSteps) * stepsComplete);

          return percentageComplete;
        }
      }//Progress

      public bool IsComplete
      {
        get { return (stepsComplete == totalSteps); }
      }

      public long TotalSteps
      {
        get { return totalSteps; }
      }
      #endregion

      #region Public Methods
      public void StepCompleted()
      {
        StepsCompleted(1);
      }

      public void StepsCompleted(long numStepsJustCompleted)
      {
        // The count is clamped at totalSteps. The negative branch is never reached, because the
        // two cases before it already cover every value.
        if (stepsComplete + numStepsJustCompleted <= totalSteps)
        {
          stepsComplete += numStepsJustCompleted;
        }
        else if (stepsComplete + numStepsJustCompleted > totalSteps)
        {
          stepsComplete = totalSteps;
        }
        else if (stepsComplete + numStepsJustCompleted < 0)
        {
          stepsComplete = 0;
        }
      }
      #endregion

      long totalSteps;
      long stepsComplete;
    }
    #endregion


  }
  #endregion
}
