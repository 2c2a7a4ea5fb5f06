// Stand-in for WPFTools.Dialogs.MessageDialog of the outside WPFTools library, which no registry
// serves. It holds only the member that the program calls and shows a plain WPF MessageBox.
using System.Windows;

namespace WPFTools.Dialogs
{
    public static class MessageDialog
    {
        /// <summary>
        /// Shows the text and title in a modal message box, owned by owner when it is not null.
        /// The last argument of the library's dialog has no counterpart in a MessageBox.
        /// </summary>
        public static MessageBoxResult ShowDialog(string text, string title, MessageBoxButton button, Window owner, bool isModal)
        {
            return owner == null
                ? MessageBox.Show(text, title, button)
                : MessageBox.Show(owner, text, title, button);
        }
    }
}
