using System.Windows;
using Syvalin.Word.Models;

namespace Syvalin.Word
{
    /// <summary>
    /// The WPF application. Its resources hold the ViewModelLocator under the key Locator.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The settings are saved back to their file when the program exits.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            SettingsModel.Default.Save();
            base.OnExit(e);
        }
    }
}
