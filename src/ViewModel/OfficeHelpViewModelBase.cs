/*
 * Base view model that gives derived pages shared navigation commands, the shared settings object
 * and small helpers for creating directories and showing dialogs. Navigation goes through the
 * INavigationService registered with the service locator, so the locator must be set up before a
 * command runs. A forward navigation that does not throw records its page key in LastOpenView on
 * the settings object; nothing here saves that to disk.
 */
using System;
using System.Windows;
using System.Windows.Input;
using CommonServiceLocator;
using Syvalin.Word.Common;
using Syvalin.Word.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Views;
using WPFTools.Dialogs;

namespace Syvalin.Word.ViewModel
{
    public class OfficeHelpViewModelBase : ViewModelBase
    {
        private ICommand _navigateToCommand;
        private ICommand _navigateGoBackCommand;
        /// <summary>
        /// Reading Default here loads the settings file the first time any derived view model is
        /// built, and all of them share that one object.
        /// </summary>
        private SettingsModel _mySetting = SettingsModel.Default;

        public OfficeHelpViewModelBase()
        {
            NavigateToCommand = new RelayCommand<string>(NavigateTo);
            NavigateGoBackCommand = new RelayCommand(NavigateGoBack);
        }

        public ICommand NavigateToCommand
        {
            get { return _navigateToCommand; }
            set
            {
                if (Equals(_navigateToCommand, value))
                {
                    return;
                }
                _navigateToCommand = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Navigation runs before LastOpenView is updated, so a page key that throws is shown in a
        /// dialog and never recorded. Null or blank keys are still passed to the service but are
        /// never stored.
        /// </summary>
        public void NavigateTo(string Page)
        {
            try
            {
                ServiceLocator.Current.GetInstance<INavigationService>().NavigateTo(Page);
                if (!string.IsNullOrWhiteSpace(Page))
                {
                    MySetting.LastOpenView = Page;
                }
            }
            catch (Exception e)
            {
                ShowMessageBox(e.ToString(), " ");
            }
        }

        public ICommand NavigateGoBackCommand
        {
            get { return _navigateGoBackCommand; }
            set
            {
                if (Equals(_navigateGoBackCommand, value))
                {
                    return;
                }
                _navigateGoBackCommand = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Has no exception handling, unlike NavigateTo, so a failure here reaches whatever invoked
        /// the command.
        /// </summary>
        public void NavigateGoBack()
        {
            ServiceLocator.Current.GetInstance<INavigationService>().GoBack();
        }


        public SettingsModel MySetting
        {
            get { return _mySetting;
            }
            set
            {
                if (Equals(_mySetting, value))
                {
                    return;
                }
                Set(ref _mySetting, value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Returns false for null or empty input or when creation throws. Returns true when the
        /// directory already exists or was just created.
        /// </summary>
        protected bool CreateDir(string dirpath)
        {
            try
            {
                if (string.IsNullOrEmpty(dirpath))
                {
                    return false;
                }
                else
                {
                    var dir = new System.IO.DirectoryInfo(dirpath);
                    if (!dir.Exists)
                    {
                        dir.Create();
                    }

                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the dialog on the UI thread through Dispatcher.Invoke, so background work can call
        /// it. Invoke waits for the delegate to finish before returning.
        /// </summary>
        protected void ShowMessageBox(string text, string title = " ")
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                MessageDialog.ShowDialog(text, title, MessageBoxButton.OK, Application.Current.MainWindow, true);
            });
        }
    }
}
