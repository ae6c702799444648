using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace KRookoo.Controls.MessageBoxEx
{
    /// <summary>
    /// Message box of the program, in the look of the other windows.
    /// </summary>
    static class MessageBoxEx
    {
        /// <summary>
        /// Shows the text with the caption, buttons and icon over owner until it is closed.
        /// </summary>
        internal static void ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            KryptonMessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
