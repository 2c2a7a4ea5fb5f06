using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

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
