/*
 * Loads the program's embedded strings and checks a lookup. It then shows an input message box and
 * checks its default button, result and typed text.
 */
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class MessageBoxTests
    {
        public MessageBoxTests()
        {
            // Main sets up the strings as at Program.cs:81; tests do not run Main.
            typeof(Program).GetField("resourceManager", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, new ResourceManager("Torleren.EnvironmentManager.Resources.strings", typeof(Program).Assembly));
        }

        [Fact]
        public void LocalisedStringComesFromTheEmbeddedStrings()
        {
            Assert.Equal("Marks the selected project's version as active for future SCADA use", Program.GetLocalisedString("makeActiveToolTip"));
            // A key with no string gives null.
            Assert.Null(Program.GetLocalisedString("noSuchString"));
        }

        [Fact]
        public void InputBoxReturnsTheDefaultButtonAndTheTypedText()
        {
            // With Yes, No and Cancel buttons, Button2 makes No the default button.
            using (FrmMessageBox fmb = new FrmMessageBox("Input", "Label product INI", "Specify an INI specific label:", "Site 101",
                MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2))
            {
                // Shown fires once the modal dialog is up, and clicking the accept button closes
                // it, so ShowDialog returns.
                fmb.Shown += delegate
                {
                    fmb.Controls["txtInput"].Text = "Test Config #2";
                    // Enter presses the default button.
                    ((Button)fmb.AcceptButton).PerformClick();
                };
                fmb.ShowDialog();

                Assert.Equal("No", ((Button)fmb.AcceptButton).Text);
                // Result is the clicked button's answer, and InputResult is the text box's text.
                Assert.Equal(DialogResult.No, fmb.Result);
                Assert.Equal("Test Config #2", fmb.InputResult);
            }
        }
    }
}
