using System.Windows;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Syvalin.Word.View;

namespace Syvalin.Word.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// <para>
    /// See http://www.mvvmlight.net
    /// </para>
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
            // Must run before any ServiceLocator.Current call, including the navigation calls in
            // the view model base.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            // WPF makes the first window the main window while it is being built, before its
            // DataContext binding asks for Main.
            SimpleIoc.Default.Register<Window>(() => Application.Current.MainWindow);
            SimpleIoc.Default.Register<INavigationService, NavigationService>();

            // SimpleIoc builds MainViewModel on the first GetInstance and returns that same
            // instance afterwards.
            SimpleIoc.Default.Register<MainViewModel>();
        }

        /// <summary>
        /// Gets the Main property.
        /// </summary>
        public MainViewModel Main
        {
            get { return ServiceLocator.Current.GetInstance<MainViewModel>(); }
        }

        public static void Cleanup()
        {

        }
    }
}
