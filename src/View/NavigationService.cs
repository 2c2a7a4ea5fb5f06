using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Views;

namespace Syvalin.Word.View
{
    /// <summary>
    /// Shows pages in the main window's Frame. A page key is the page's XAML path in the program,
    /// for example View/SomePage.xaml.
    /// </summary>
    public class NavigationService : INavigationService
    {
        private readonly ConditionalWeakTable<object, string> _pageKeys = new ConditionalWeakTable<object, string>();

        private static Frame MainFrame => ((MainWindow)Application.Current.MainWindow).MainFrame;

        /// <summary>
        /// The key of the page the Frame shows, also after going back.
        /// </summary>
        public string CurrentPageKey
        {
            get
            {
                var page = MainFrame.Content;
                return page != null && _pageKeys.TryGetValue(page, out var key) ? key : null;
            }
        }

        public void GoBack()
        {
            if (MainFrame.CanGoBack)
            {
                MainFrame.GoBack();
            }
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        /// <summary>
        /// The page is loaded here, so a key that names no page throws in this call.
        /// </summary>
        public void NavigateTo(string pageKey, object parameter)
        {
            var page = Application.LoadComponent(new Uri(pageKey, UriKind.Relative));
            _pageKeys.Add(page, pageKey);
            MainFrame.Navigate(page, parameter);
        }
    }
}
