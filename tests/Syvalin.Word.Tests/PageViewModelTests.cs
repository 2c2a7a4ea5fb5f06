/*
 * Tests the shared page view-model base through a small subclass. Its navigate command must pass
 * the key to the INavigationService that the service locator gives and record it as the last open
 * view. Its protected CreateDir must report whether the folder exists after the call. A recording
 * navigation service replaces the window-bound one, so no WPF window is needed.
 */
using System.IO;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Syvalin.Word.ViewModel;
using Xunit;

namespace Syvalin.Word.Tests
{
    public class PageViewModelTests
    {
        /// <summary>
        /// Exposes the protected CreateDir to the tests and adds nothing else.
        /// </summary>
        private class PageViewModel : OfficeHelpViewModelBase
        {
            public bool MakeDir(string dirpath)
            {
                return CreateDir(dirpath);
            }
        }

        private class RecordingNavigationService : INavigationService
        {
            public string CurrentPageKey { get; private set; }

            public void GoBack()
            {
            }

            public void NavigateTo(string pageKey)
            {
                CurrentPageKey = pageKey;
            }

            public void NavigateTo(string pageKey, object parameter)
            {
                CurrentPageKey = pageKey;
            }
        }

        [Fact]
        public void NavigateToRecordsTheShownPageAsLastOpenView()
        {
            var navigation = new RecordingNavigationService();
            // The locator is pointed at SimpleIoc, and any earlier INavigationService is
            // unregistered first so that registering this recording instance does not clash with a
            // previous test's.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Unregister<INavigationService>();
            SimpleIoc.Default.Register<INavigationService>(() => navigation);
            var page = new PageViewModel();

            page.NavigateToCommand.Execute("View/A.xaml");
            Assert.Equal("View/A.xaml", navigation.CurrentPageKey);
            Assert.Equal("View/A.xaml", page.MySetting.LastOpenView);

            // A whitespace-only key still reaches the navigation service, but LastOpenView keeps
            // the earlier key, so such a key is not recorded.
            page.NavigateToCommand.Execute(" ");
            Assert.Equal(" ", navigation.CurrentPageKey);
            Assert.Equal("View/A.xaml", page.MySetting.LastOpenView);
        }

        [Fact]
        public void CreateDirIsTrueForAFolderThatIsThereOrMadeAndFalseOtherwise()
        {
            var page = new PageViewModel();
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "sub");
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(file, "");

            Assert.True(page.MakeDir(folder));
            Assert.True(Directory.Exists(folder));
            Assert.True(page.MakeDir(folder));
            Assert.False(page.MakeDir(null));
            Assert.False(page.MakeDir(""));
            // A folder cannot be made under an existing file, and CreateDir returns false rather
            // than throwing.
            Assert.False(page.MakeDir(Path.Combine(file, "sub")));
            Directory.Delete(Path.GetDirectoryName(folder), true);
            File.Delete(file);
        }
    }
}
