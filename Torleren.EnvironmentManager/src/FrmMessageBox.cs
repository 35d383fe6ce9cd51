using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// The program's message box: the title in the window bar, the caption in bold above the
    /// message, the icon, an optional input box and check box, and the buttons of a
    /// MessageBoxButtons value, whose texts come from the localised strings.
    /// </summary>
    public partial class FrmMessageBox : Form
    {
        private bool askForInput;
        private int buttonCount;

        /// <summary>
        /// Shows an input box holding input; InputResult returns what it holds on close.
        /// </summary>
        public FrmMessageBox(string title, string caption, string message, string input, MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
            : this(title, caption, message, icon, buttons, defaultButton)
        {
            askForInput = true;
            txtInput.Text = input;
            txtInput.Visible = true;
            ActiveControl = txtInput;
        }

        public FrmMessageBox(string title, string caption, string message, MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            InitializeComponent();
            Text = title;
            lblCaption.Text = caption;
            lblMessage.Text = message;
            pictureIcon.Image = GetIconImage(icon);

            DialogResult[] results = GetButtonResults(buttons);
            Button[] allButtons = new Button[] { button1, button2, button3 };
            buttonCount = results.Length;
            for (int i = 0; i < allButtons.Length; i++)
            {
                if (i < results.Length)
                {
                    // The DialogResult names are also the keys of the button texts.
                    allButtons[i].Text = Program.GetLocalisedString(results[i].ToString());
                    allButtons[i].DialogResult = results[i];
                    if (results[i] == DialogResult.Cancel)
                    {
                        CancelButton = allButtons[i];
                    }
                }
                else
                {
                    allButtons[i].Visible = false;
                }
            }

            // Button1..Button3 are 0x0, 0x100 and 0x200. A default beyond the buttons shown (YesNo
            // with Button3) leaves no default button.
            int defaultIndex = (int)defaultButton >> 8;
            if (defaultIndex < results.Length)
            {
                AcceptButton = allButtons[defaultIndex];
                ActiveControl = allButtons[defaultIndex];
            }
        }

        /// <summary>
        /// The button pressed; Cancel when the window was closed without one.
        /// </summary>
        public DialogResult Result
        {
            get
            {
                return DialogResult;
            }
        }

        public string InputResult
        {
            get
            {
                return txtInput.Text;
            }
        }

        public bool CheckValue
        {
            get
            {
                return checkBox.Checked;
            }
            set
            {
                checkBox.Checked = value;
            }
        }

        /// <summary>
        /// Setting a text shows the check box.
        /// </summary>
        public string CheckText
        {
            set
            {
                checkBox.Text = value;
                checkBox.Visible = true;
            }
        }

        private static DialogResult[] GetButtonResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }

        private static Image GetIconImage(MessageBoxIcon icon)
        {
            // Hand/Stop, Exclamation and Asterisk share the values of Error, Warning and Information.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Information:
                    return SystemIcons.Information.ToBitmap();
                default:
                    return null;
            }
        }

        private void FrmMessageBox_Load(object sender, EventArgs e)
        {
            // The caption and message wrap to the labels' width and push the input box, the check
            // box and the buttons down; the window then fits them.
            lblCaption.Height = MeasureHeight(lblCaption);
            lblMessage.Top = lblCaption.Bottom + 8;
            lblMessage.Height = MeasureHeight(lblMessage);
            int top = Math.Max(lblMessage.Bottom, pictureIcon.Bottom) + 12;
            if (askForInput)
            {
                txtInput.Top = top;
                top = txtInput.Bottom + 12;
            }
            if (checkBox.Text.Length > 0)
            {
                checkBox.Top = top;
                top = checkBox.Bottom + 12;
            }

            // The buttons shown sit in order at the right.
            Button[] allButtons = new Button[] { button1, button2, button3 };
            for (int i = 0; i < buttonCount; i++)
            {
                allButtons[i].Top = top;
                allButtons[i].Left = ClientSize.Width - 12 - (buttonCount - i) * (button1.Width + 6) + 6;
            }
            ClientSize = new Size(ClientSize.Width, top + button1.Height + 12);
        }

        private static int MeasureHeight(Label label)
        {
            return TextRenderer.MeasureText(label.Text, label.Font, new Size(label.Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
        }
    }
}
