/*
 * Checks that a TaskSequence runs its tasks in the order added, stops at the first task that fails
 * or throws, and then runs its finally tasks. Each step appends its name to a shared list, so the
 * assertions compare the actual order of execution.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class TaskSequenceTests
    {
        /// <summary>
        /// TR_WAIT is turned into a thrown exception instead of being returned, so one helper can
        /// build steps that succeed, fail or throw.
        /// </summary>
        private static Task Step(List<string> ran, string name, TaskResult result)
        {
            return new Task(name, (args, callBack) =>
            {
                ran.Add(name);
                if (result == TaskResult.TR_WAIT)
                    throw new InvalidOperationException(name);
                return result;
            }, false, new object[0]);
        }

        [Fact]
        public void TasksRunInOrderUntilOneFailsThenTheFinallyTasks()
        {
            List<string> ran = new List<string>();
            TaskSequence sequence = new TaskSequence();
            sequence.AddTask(Step(ran, "first", TaskResult.TR_SUCCEEDED));
            sequence.AddTask(Step(ran, "fails", TaskResult.TR_FAILED));
            sequence.AddTask(Step(ran, "skipped", TaskResult.TR_SUCCEEDED));
            // A failing finally task does not stop the next one: "finally" still runs after it.
            sequence.AddFinallyTask(Step(ran, "finally fails", TaskResult.TR_FAILED));
            sequence.AddFinallyTask(Step(ran, "finally", TaskResult.TR_SUCCEEDED));

            // No message loop runs here, as on the command line, so the sequence ends before
            // ExecuteAsync returns.
            sequence.ExecuteAsync();

            Assert.Equal(new[] { "first", "fails", "finally fails", "finally" }, ran);
        }

        [Fact]
        public void ATaskThatThrowsStopsTheSequenceAndTheFinallyTasksStillRun()
        {
            List<string> ran = new List<string>();
            TaskSequence sequence = new TaskSequence();
            sequence.AddTask(Step(ran, "throws", TaskResult.TR_WAIT));
            sequence.AddTask(Step(ran, "skipped", TaskResult.TR_SUCCEEDED));
            sequence.AddFinallyTask(Step(ran, "finally", TaskResult.TR_SUCCEEDED));

            // A task that throws makes Execute return false, and "skipped" never runs.
            Assert.False(sequence.Execute());
            Assert.Equal(new[] { "throws", "finally" }, ran);
        }
    }
}
