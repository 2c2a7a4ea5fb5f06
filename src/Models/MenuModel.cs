/*
 * Bindable menu entry holding icon font text, a title, a background colour string, a display flag
 * and a collection of TaskInfo items whose Content is plain text. Unlike the ObservableObject
 * models, these setters write the field directly and raise a single change notification. They skip
 * it when the value is unchanged.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace Syvalin.Word.Models
{
    public class MenuModel: ViewModelBase
    {
        private string _IconFont;

        public string IconFont
        {
            get => _IconFont;
            set
            {
                if (string.Equals(_IconFont, value, System.StringComparison.Ordinal)) { return; }
                _IconFont = value;
                RaisePropertyChanged();
            }
        }

        private string _Title;

        public string Title
        {
            get => _Title;
            set
            {
                if (string.Equals(_Title, value, System.StringComparison.Ordinal)) { return; }
                _Title = value;
                RaisePropertyChanged();
            }
        }

        private string _BackColor;
        public string BackColor
        {
            get => _BackColor;
            set
            {
                if (string.Equals(_BackColor, value, System.StringComparison.Ordinal)) { return; }
                _BackColor = value;
                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// Starts true, so a new entry reports Display as true until something sets it otherwise.
        /// </summary>
        private bool _Display = true;

        public bool Display
        {
            get => _Display;
            set
            {
                if (_Display == value) { return; }
                _Display = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Starts as an empty collection, so TaskInfos is never null on a new entry. Adding or
        /// removing items raises collection events, while assigning a whole new collection goes
        /// through the setter.
        /// </summary>
        private ObservableCollection<TaskInfo> taskInfos = new ObservableCollection<TaskInfo>();
        public ObservableCollection<TaskInfo> TaskInfos
        {
            get { return taskInfos; }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check:
                // assigning the same instance raises nothing, but a different instance with equal
                // items still notifies.
                if (Equals(TaskInfos, value)) { return; }
                taskInfos = value;
                RaisePropertyChanged();
            }
        }
    }


    /// <summary>
    /// Has no change notification, so editing Content after the item is bound is not announced to
    /// bindings.
    /// </summary>
    public class TaskInfo
    {
        public string Content { get; set; }
    }
}
