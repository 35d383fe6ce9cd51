/*
 * Runs the built program as a child process under mono with the given switches. It captures
 * standard output and checks the exit code and message for help, an unknown switch, a runtime
 * switch without a project, and a value switch left empty.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// Runs EnvironmentManager.exe under Mono, as a user runs it from a shell.
        /// </summary>
        private static int Run(string arguments, out string output)
        {
            string exe = typeof(ArgumentParser).Assembly.Location;
            // The executable path is quoted so that a location with spaces stays one argument to
            // mono.
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            using (Process process = Process.Start(startInfo))
            {
                // Output is read to the end before waiting, so a child that fills the pipe cannot
                // leave both processes blocked.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void HelpPrintsTheUsageAndSucceeds()
        {
            string output;
            Assert.Equal(0, Run("-help", out output));
            Assert.Contains(FrmMain.scAllowedArguments, output);
        }

        [Fact]
        public void AnUnknownSwitchOrARuntimeWithoutProjectFails()
        {
            string output;
            Assert.Equal(1, Run("-bogus", out output));
            Assert.Contains("Failed to parse the following command line", output);

            Assert.Equal(1, Run("-startruntime=7.30", out output));
            Assert.Contains("Both -startruntime and -project must be specified", output);

            // A value switch that ends the line with no value after it.
            Assert.Equal(1, Run("-makeactive=", out output));
            Assert.Contains("Failed to parse the following command line", output);
        }
    }
}
