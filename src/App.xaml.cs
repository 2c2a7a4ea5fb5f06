using System.Windows;

namespace Syvalin.Word
{
    /// <summary>
    /// The WPF application. Its resources hold the ViewModelLocator under the key Locator.
    /// </summary>
    public partial class App : Application
    {
    }
}
