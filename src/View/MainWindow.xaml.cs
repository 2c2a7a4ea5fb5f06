using System.Windows;

namespace Syvalin.Word.View
{
    /// <summary>
    /// The custom-chrome main window. Its view model is ViewModelLocator.Main, and pages are shown
    /// in its MainFrame.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
