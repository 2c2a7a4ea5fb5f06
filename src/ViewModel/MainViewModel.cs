using GalaSoft.MvvmLight;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;

namespace Syvalin.Word.ViewModel
{
    /// <summary>
    /// View model for a custom-chrome window. The window given to the constructor must not be null,
    /// since the margin and radius getters and all three commands read its state.
    /// </summary>
    public class MainViewModel:ViewModelBase
    {
        #region Member Variables
        #region Private Members

        /// <summary>
        /// The size of the resize border around the window
        /// </summary>
        private int _mResizeBorder =0;
        /// <summary>
        /// The outer margin of the main window
        /// </summary>
        private int _mOuterMarginSize = 5;

        /// <summary>
        /// The radius of the edge of the window
        /// </summary>
        private int _mWindowRadius = 2;

        /// <summary>
        /// The height of the title bar / caption of the window
        /// </summary>
        private int _mTitleHeight = 32;

        /// <summary>
        /// The window this view model controls
        /// </summary>
        private readonly Window _mWindow;

        /// <summary>
        /// The constructor never assigns this, so it stays null until something sets
        /// MenumizeCommand.
        /// </summary>
        private ICommand _mMenumizeCommand;
        private ICommand _mMinimizeCommand;
        private ICommand _mMaximizeCommand;
        private ICommand _mClosemizeCommand;

        #endregion
        #endregion
        #region Public Properties

        /// <summary>
        /// The size of the resize border around the window
        /// </summary>
        public int ResizeBorder
        {
            get { return _mResizeBorder; }
            // The equality check stops bindings from receiving change events for values that have
            // not changed.
            set { if (_mResizeBorder == value) return;
                _mResizeBorder = value;

                // Fire off events for all properties that are affected by this value
                RaisePropertyChanged(nameof(ResizeBorderThickness));
                RaisePropertyChanged(nameof(InnerContentPadding));
                // The title row height includes ResizeBorder, so it has to be refreshed when the
                // border changes.
                RaisePropertyChanged(nameof(TitleHeightGridLength));
                RaisePropertyChanged(nameof(ResizeBorder));
            }

        }
        /// <summary>
        /// The size of the resize border around the window, taking into account the outer margin
        /// </summary>
        public Thickness ResizeBorderThickness
        {
            // The resize area covers both the border and the outer margin: 0 + 5 = 5 when not
            // maximized, and 0 + 0 = 0 when maximized.
            get { return new Thickness(ResizeBorder + OuterMarginSize); }
        }
        /// <summary>
        /// The padding of the inner content fo the main window
        /// </summary>
        public Thickness InnerContentPadding
        {
            // This uses only ResizeBorder, so it does not shrink to zero when maximized the way
            // the outer margin does.
            get { return new Thickness(ResizeBorder); }
        }
        /// <summary>
        /// The outer margin of the main window
        /// </summary>
        public int OuterMarginSize
        {
            //WindowState.maximized olunca margin 0 değilse sayfa taşıyor ki mantıksız bişey
            get { return _mWindow.WindowState == WindowState.Maximized ? 0 : _mOuterMarginSize; }
            set
            {
                if (_mOuterMarginSize == value) return;
                _mOuterMarginSize = value;
                // Fire off events for all properties that are affected by this value
                RaisePropertyChanged(nameof(ResizeBorderThickness));
                // InnerContentPadding is not raised here because it does not depend on the outer
                // margin.
                RaisePropertyChanged(nameof(OuterMarginSizeThickness));
                RaisePropertyChanged(nameof(OuterMarginSize));

            }
        }
                                                                          
        /// <summary>
        /// A uniform margin built from OuterMarginSize, which is 0 while the window is maximized.
        /// </summary>
        public Thickness OuterMarginSizeThickness
        {
            get { return new Thickness(OuterMarginSize); }
        }
        /// <summary>
        /// The radius of the edges of the window
        /// </summary>
        public int WindowRadius
        {
            // Corners are square while the window is maximized.
            get { return _mWindow.WindowState == WindowState.Maximized ? 0 : _mWindowRadius; }
            set
            {
                if (_mWindowRadius == value) return;
                _mWindowRadius = value;

                RaisePropertyChanged(nameof(WindowCornerRadius));
                RaisePropertyChanged(nameof(WindowRadius));
            }
        }
        /// <summary>
        /// The radius of the edges of the window
        /// </summary>
        public CornerRadius WindowCornerRadius => new CornerRadius(WindowRadius);

        /// <summary>
        /// The height of the title bar / caption of the window
        /// </summary>
        public int TitleHeight
        {
            get { return _mTitleHeight; }
            set
            {
                if (_mTitleHeight == value) return;
                _mTitleHeight = value;
                // With the defaults, the title row is 32 + 0 = 32.
                RaisePropertyChanged(nameof(TitleHeightGridLength));
                RaisePropertyChanged(nameof(TitleHeight));
            }
        }
        /// <summary>
        /// The height of the title bar / caption of the window
        /// </summary>
        public GridLength TitleHeightGridLength => new GridLength(TitleHeight + ResizeBorder);

        #endregion
        #region Commands
            /// <summary>
            /// Menupan butonuna tıklanınca
            /// </summary>
            public ICommand MenumizeCommand
            {
                get { return _mMenumizeCommand; }
                set
                {
                    if (Equals(_mMenumizeCommand, value)) return;
                    _mMenumizeCommand = value;
                    RaisePropertyChanged(nameof(MenumizeCommand));
                }
            }
            public ICommand MinimizeCommand
            {
                get { return _mMinimizeCommand; }
                set
                {
                    if (Equals(_mMinimizeCommand, value)) return;
                    _mMinimizeCommand = value;
                    RaisePropertyChanged(nameof(MinimizeCommand));
                }
            }
            public ICommand MaximizeCommand
            {
                get { return _mMaximizeCommand; }
                set
                {
                    if (Equals(_mMaximizeCommand, value)) return;
                    _mMaximizeCommand = value;
                    RaisePropertyChanged(nameof(MaximizeCommand));
                }
            }
            public ICommand ClosemizeCommand
            {
                get { return _mClosemizeCommand; }
                set
                {
                    if (Equals(_mClosemizeCommand, value)) return;
                    _mClosemizeCommand = value;
                    RaisePropertyChanged(nameof(ClosemizeCommand));
                }
            }
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public MainViewModel(Window window)
        {
            _mWindow = window;
            MinimizeCommand = new RelayCommand(() => _mWindow.WindowState = WindowState.Minimized);
            // XOR with Maximized toggles between the two states: Normal (0) ^ Maximized (2) gives
            // 2, and 2 ^ 2 gives Normal again.
            MaximizeCommand = new RelayCommand(() => _mWindow.WindowState ^= WindowState.Maximized);
            ClosemizeCommand = new RelayCommand(() => _mWindow.Close()); 
            // The margin, resize border and corners are 0 while the window is maximized.
            _mWindow.StateChanged += (sender, e) =>
            {
                RaisePropertyChanged(nameof(OuterMarginSize));
                RaisePropertyChanged(nameof(OuterMarginSizeThickness));
                RaisePropertyChanged(nameof(ResizeBorderThickness));
                RaisePropertyChanged(nameof(WindowRadius));
                RaisePropertyChanged(nameof(WindowCornerRadius));
            };

        }
    }
}
