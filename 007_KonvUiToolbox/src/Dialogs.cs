using System.Windows.Forms;

namespace KonvUiToolbox
{
    /// <summary>
    /// The program's message boxes: error, warning, information and question, each with the
    /// matching icon.
    /// </summary>
    public static class Dialogs
    {
        public static void ErrorBox(string message, string caption = "Fejl")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void WarningBox(string message, string caption = "Advarsel")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void InformationBox(string message, string caption = "Information")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult QuestionBox(string message, string caption, MessageBoxButtons buttons = MessageBoxButtons.YesNo,
            MessageBoxIcon icon = MessageBoxIcon.Question, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(message, caption, buttons, icon, defaultButton);
        }
    }
}
