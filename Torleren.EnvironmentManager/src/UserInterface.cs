/*
 * Static helpers that show the program's dialogs: folder, open and save pickers that hand back the
 * user's choice through ref parameters, and question, input and information boxes built on
 * FrmMessageBox. Every message box goes through RunMessageBox, which creates the form and adds a
 * check box only when check text is given. It then shows the form modally through ShowFormCentred,
 * owned by the most recently opened form where there is one. The Invoked variants run the same
 * methods on the thread that owns a given control through Control.Invoke, so code on another
 * thread can ask the user and wait for the answer.
 */
using System;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager
{
    public static class UserInterface
    {
        #region Delegate methods and variables
        // create a delegate that can invoke the messagebox required methods
        private delegate DialogResult AskQuestionDelegate(string caption, string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton);
        /// <summary>
        /// Invoke needs a delegate, so these are created once and reused for every marshalled call.
        /// </summary>
        private static AskQuestionDelegate askQuestionDelegate = new AskQuestionDelegate(AskQuestion);
        private delegate InteractionResult AskQuestionWithCheckBoxDelegate(string caption, string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, String checkText, bool checkValue);
        private static AskQuestionWithCheckBoxDelegate askQuestionWithCheckBoxDelegate = new AskQuestionWithCheckBoxDelegate(AskQuestionWithCheckBox);
        private delegate void ShowMessageDelegate(string caption, string message, MessageBoxIcon icon);
        private static ShowMessageDelegate showMessageDelegate = new ShowMessageDelegate(ShowMessage);
        #endregion

        /// <summary>
        /// Win32 class styles OR-ed into CreateParams.ClassStyle: CS_DROPSHADOW draws a shadow
        /// under the window, and CS_NOCLOSE disables its close command.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        private const int CS_NOCLOSE = 0x200;

        #region User Interface calls
        public static void AddDropShadow(ref CreateParams cp)
        {
            OperatingSystem os = Environment.OSVersion;
            // Drop shadows exist from Windows version 5.1 on, so 5.0 gets no shadow while 5.1 and
            // 6.x do.
            if ((os.Version.Major > 5) || ((os.Version.Major == 5) && (os.Version.Minor >= 1)))
            {
                cp.ClassStyle |= CS_DROPSHADOW;
            }
        }

        public static void HideCloseButton(ref CreateParams cp)
        {
            cp.ClassStyle |= CS_NOCLOSE;
		}

        public static DialogResult BrowseForFolder(string description, string initialPath, Environment.SpecialFolder rootFolder, bool newFolderButton, ref string selectedPath)
        {
            FolderBrowserDialog folderBrowseDialog = new FolderBrowserDialog();
            folderBrowseDialog.Description = description;
            folderBrowseDialog.ShowNewFolderButton = newFolderButton;
            folderBrowseDialog.RootFolder = rootFolder;
            // An empty initialPath falls back to the folder saved last time.
            folderBrowseDialog.SelectedPath = (initialPath.Length == 0) ? Settings.Default.LastFolderPath : initialPath;

            DialogResult result = folderBrowseDialog.ShowDialog();
            // remember where they left as their last location
            Settings.Default.LastFolderPath = selectedPath = folderBrowseDialog.SelectedPath;
            return result;
        }

        public static DialogResult BrowseForFiles(string description, string specificFilter, ref string[] selectedFiles)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = false;
            openFileDialog.Multiselect = true;
            openFileDialog.Title = description;
            openFileDialog.Filter = specificFilter;
            openFileDialog.RestoreDirectory = true;

            DialogResult result = openFileDialog.ShowDialog();
            // send back selected files
            selectedFiles = openFileDialog.FileNames;
            return result;
        }

        public static DialogResult SaveToFile(string description, string specificFilter, ref string fileName)
        {
            // This overload drops the chosen filter index.
            int filterIndex = 0;
            return (SaveToFile(description, specificFilter, ref fileName, ref filterIndex));
        }

        /// <summary>
        /// fileName is both the suggested name and the chosen path. filterIndex comes back 1-based,
        /// as FileDialog counts it, and both are written back even on Cancel.
        /// </summary>
        public static DialogResult SaveToFile(string description, string specificFilter, ref string fileName, ref int filterIndex)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = fileName;
            saveFileDialog.Filter = specificFilter;
            saveFileDialog.Title = description;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.OverwritePrompt = true;

            DialogResult result = saveFileDialog.ShowDialog();
            fileName = saveFileDialog.FileName;
            filterIndex = saveFileDialog.FilterIndex;
            return result;
        }

        public static DialogResult AskQuestionInvoked(string caption, string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, Control invokableControl)
        {
            // Invoke blocks until the control's thread has run AskQuestion, then returns its
            // result boxed as object, hence the cast.
            return (DialogResult)invokableControl.Invoke(askQuestionDelegate, new object[] { caption, message, buttons, defaultButton });
        }

        public static InteractionResult AskQuestionWithCheckBoxInvoked(string caption, string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, Control invokableControl, String checkText, bool checkValue)
        {
            return (InteractionResult)invokableControl.Invoke(askQuestionWithCheckBoxDelegate, new object[] { caption, message, buttons, defaultButton, checkText, checkValue});
        }

        public static DialogResult AskQuestion(string caption, string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            // The box title is the localised "Question" text, and caption and message are shown
            // inside it.
            return RunMessageBox(Program.GetLocalisedString("Question"), caption, message, MessageBoxIcon.Question, buttons, defaultButton);
        }

        public static InteractionResult AskQuestionWithCheckBox(string caption, string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, String checkText, bool checkValue)
        {
            return RunMessageBox(Program.GetLocalisedString("Question"), caption, message, MessageBoxIcon.Question, buttons, defaultButton, checkText, checkValue);
        }

        public static DialogResult AskForInput(string caption, string message, ref string input)
        {
            DialogResult ret = DialogResult.None;
            // OK/Cancel, with the second button, Cancel, as the default. input supplies the
            // starting text and receives what was typed, whatever button closed the box.
            using (FrmMessageBox fmb = new FrmMessageBox(Program.GetLocalisedString("Input"), caption, message, input, MessageBoxIcon.Question, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2))
            {
                ShowFormCentred(fmb);
                input = fmb.InputResult;
                ret = fmb.Result;
            }
            return ret;
        }

        public static void ShowMessageInvoked(string caption, string message, MessageBoxIcon icon, Control invokableControl)
        {
            invokableControl.Invoke(showMessageDelegate, new object[] { caption, message, icon });
        }

        public static void ShowMessage(string caption, string message, MessageBoxIcon icon)
        {
            RunMessageBox(Program.GetLocalisedString("Information"), caption, message, icon, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
        }

        public static void ShowFormCentred(Form formToShow)
        {
            // display a form as owned form of a visible form, if possible
            if (!formToShow.Visible)
            {
                Form lastForm = null;
                if (Application.OpenForms.Count > 0)
                {
                    // The most recently opened form becomes the owner, so the dialog stays above
                    // it.
                    lastForm = Application.OpenForms[Application.OpenForms.Count-1];
                }
                if ((lastForm==null) || (lastForm == formToShow))
                {
                    // With no other form open, the dialog stands alone, centred on the screen with
                    // its own taskbar button.
                    formToShow.ShowInTaskbar = true;
                    formToShow.StartPosition = FormStartPosition.CenterScreen;
                    formToShow.ShowDialog();
                }
                else
                {
                    // A taskbar button is given only when the owner is hidden, so that the dialog
                    // can still be found.
                    formToShow.ShowInTaskbar = !lastForm.Visible;
                    lastForm.AddOwnedForm(formToShow);
                    formToShow.ShowDialog(lastForm);
                }
            }
        }

        public static void ShowHelp(Control parentControl)
        {
            ShowHelp(parentControl, "about_ev.htm");
        }

        public static void ShowHelp(Control parentControl, string htmlFileName)
        {
            string helpFile = System.IO.Path.Combine(Application.StartupPath, "EnvironmentManager_Help.chm");

            // Topics are addressed inside the help file under source/content. An empty name opens
            // the help file at its start page.
            if (htmlFileName.Length>0)
                Help.ShowHelp(parentControl, helpFile, HelpNavigator.Topic, String.Format("source/content/{0}", htmlFileName));
            else
                Help.ShowHelp(parentControl, helpFile);
        }

        private static InteractionResult RunMessageBox(string title, string caption, string message, MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, String checkText, bool checkValue)
        {
            InteractionResult result = new InteractionResult();
            using (FrmMessageBox fmb = new FrmMessageBox(title, caption, message, icon, buttons, defaultButton))
            {
                // The check box is set up only for non-empty check text, but CheckValue is read
                // back in every case.
                if (checkText.Length > 0)
                {
                    fmb.CheckValue = checkValue;
                    fmb.CheckText = checkText;
                }
                ShowFormCentred(fmb);
                result.ButtonValue = fmb.Result;
                result.CheckValue = fmb.CheckValue;
            }
            return result;
        }

        private static DialogResult RunMessageBox(string title, string caption, string message, MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            // Empty check text shows no check box, and only the button result is returned.
            return RunMessageBox(title, caption, message, icon, buttons, defaultButton, "", false).ButtonValue;
        }
        #endregion
    }

    /// <summary>
    /// Carries the button pressed and the check box state out of a message box. A new instance
    /// holds DialogResult.None and false.
    /// </summary>
    public class InteractionResult
    {
        DialogResult _buttonValue;
        public DialogResult ButtonValue
        {
            get
            {
                return (_buttonValue);
            }
            set
            {
                _buttonValue = value;
            }
        }
        bool _checkValue;
        public bool CheckValue
        {
            get
            {
                return (_checkValue);
            }
            set
            {
                _checkValue = value;
            }
        }
    }
}
