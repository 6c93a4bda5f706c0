using System.Windows.Forms;

namespace AppLogic
{
    /// <summary>
    /// The program's message boxes.
    /// </summary>
    public class FormTools
    {
        public enum MessageType
        {
            Error = MessageBoxIcon.Error
        }

        /// <summary>
        /// Shows the text with the icon of its type.
        /// </summary>
        public static void message(string text, MessageType type)
        {
            MessageBox.Show(text, "LorvaDor", MessageBoxButtons.OK, (MessageBoxIcon)type);
        }

        /// <summary>
        /// Asks a yes/no question; true on yes.
        /// </summary>
        public static bool question(string text)
        {
            return MessageBox.Show(text, "LorvaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
