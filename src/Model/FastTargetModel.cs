/*
 * Holds one entry that points at a file or directory path, with its name, alias, argument string
 * and icon text, as a bindable object, plus a flag saying whether that path currently exists. Each
 * string setter returns early when the new value is ordinally equal to the old one, so bindings
 * see no notification for unchanged text. ValidateTargetInvalid checks the disk and writes its
 * verdict through the TargetInvalid setter, so bound views refresh when the result changes.
 */
using System.IO;
using GalaSoft.MvvmLight;

namespace Syvalin.Word.Model
{
    public class FastTargetModel : ObservableObject
    {
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set
            {
                // Ordinal comparison means a change of letter case counts as a new value, while
                // null replaced by null counts as unchanged.
                if (string.Equals(_Name, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _Name, value);
                RaisePropertyChanged();
            }
        }

        private string _Alias;

        public string Alias
        {
            get { return _Alias; }
            set
            {
                if (string.Equals(_Alias, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _Alias, value);
                RaisePropertyChanged();
            }
        }

        private string _Target;

        public string Target
        {
            get { return _Target; }
            set
            {
                if (string.Equals(_Target, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _Target, value);
                RaisePropertyChanged();
            }
        }

        private string _Param;

        public string Param
        {
            get { return _Param; }
            set
            {
                if (string.Equals(_Param, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _Param, value);
                RaisePropertyChanged();
            }
        }

        private string _ICON;

        public string ICON
        {
            get { return _ICON; }
            set
            {
                if (string.Equals(_ICON, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _ICON, value);
                RaisePropertyChanged();
            }
        }

        private bool _TargetInvalid;

        public bool TargetInvalid
        {
            get { return _TargetInvalid; }
            set
            {
                if (_TargetInvalid == value) { return; }
                Set(ref _TargetInvalid, value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Recomputes TargetInvalid from the disk and returns it: null gives true, an existing file
        /// or directory gives false, and anything else gives true. For example, a Target naming an
        /// existing directory fails File.Exists, passes Directory.Exists and ends as false, while
        /// an empty string fails both checks and ends as true.
        /// </summary>
        public bool ValidateTargetInvalid()
        {
            // Null is handled first and returned straight away, without touching the disk.
            if (Target == null)
            {
                TargetInvalid = true;
                return TargetInvalid;
            }

            if (File.Exists(Target))
            {
                TargetInvalid = false;
            }
            else
            {
                if (Directory.Exists(Target))
                {
                    TargetInvalid = false;
                }
                else
                {
                    TargetInvalid = true;
                }
            }

            return TargetInvalid;
        }
    }
}
