/*
 * Keeps the application's persisted settings in one shared instance that is read from and written
 * back to a JSON file. The first read of Default loads the file, falling back to a fresh object
 * when the file is missing, yields null or cannot be read. It then rechecks every fast target path
 * so the TargetInvalid flags match the disk at startup. Every instance's constructor ensures the
 * icon cache directory exists, and Json.NET goes through that parameterless constructor too. Save
 * serialises the shared instance rather than the receiver, so calling it on any SettingsModel
 * writes Default's data.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using Syvalin.Word.Common;
using Syvalin.Word.Model;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;

namespace Syvalin.Word.Models
{
    public class SettingsModel : ObservableObject
    {
        private static SettingsModel _settingsModel;

        /// <summary>
        /// Created lazily. LoadFromJson always leaves the field non-null, so the validation call
        /// after it needs no null check. Later reads return the same object without touching the
        /// file again.
        /// </summary>
        public static SettingsModel Default
        {
            get
            {
                if (_settingsModel == null)
                {
                    // LoadFromJson assigns the static field itself instead of returning a value.
                    LoadFromJson();
                    _settingsModel.ValidateTargetInvalid();
                }
                return _settingsModel;
            }
        }

        /// <summary>
        /// Captured once when the type is initialised, so loading and saving both use this path.
        /// </summary>
        private static string settingFullPath = CommonDir.SettingFullPath;

        private long _BaiduTranAppid;
        public long BaiduTranAppid
        {
            get { return _BaiduTranAppid; }
            set
            {
                if (_BaiduTranAppid == value) { return; }
                Set(ref _BaiduTranAppid, value);
                RaisePropertyChanged();
            }
        }

        private string _BaiduTranKey;
        public string BaiduTranKey
        {
            get { return _BaiduTranKey; }
            set
            {
                if (string.Equals(_BaiduTranKey, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _BaiduTranKey, value);
                RaisePropertyChanged();
            }
        }
        private string _LastOpenView;
        public string LastOpenView
        {
            get { return _LastOpenView; }
            set
            {
                if (string.Equals(_LastOpenView, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _LastOpenView, value);
                RaisePropertyChanged();
            }
        }

        private string _SrcLangue;
        public string SrcLangue
        {
            get
            {
                return _SrcLangue;
            }
            set
            {
                if (string.Equals(_SrcLangue, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                Set(ref _SrcLangue, value);
                RaisePropertyChanged();
            }
        }

        private string _DstLangue;

        public string DstLangue
        {
            get { return _DstLangue; }
            set
            {
                if (string.Equals(_DstLangue, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                Set(ref _DstLangue, value);
                RaisePropertyChanged();
            }
        }
        private bool _IsCloseMinimized;

        public bool IsCloseMinimized
        {
            get
            {
                return _IsCloseMinimized;
            }
            set
            {
                if (_IsCloseMinimized == value) { return; }

                Set(ref _IsCloseMinimized, value);
                RaisePropertyChanged();
            }
        }

        private string _FileFilterSelectedDir;

        public string FileFilterSelectedDir
        {
            get => _FileFilterSelectedDir;
            set
            {
                if (string.Equals(_FileFilterSelectedDir, value, System.StringComparison.Ordinal)) { return; }
                Set(ref _FileFilterSelectedDir, value);
                RaisePropertyChanged();
            }
        }

        private string _VSSolutionSelectSolutionFile;

        public string VSSolutionSelectSolutionFile
        {
            get { return _VSSolutionSelectSolutionFile; }
            set
            {
                if (string.Equals(_VSSolutionSelectSolutionFile, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                Set(ref _VSSolutionSelectSolutionFile, value);
                RaisePropertyChanged();
            }
        }

        private string _VSSolutionSearchText;

        public string VSSolutionSearchText
        {
            get
            {
                return _VSSolutionSearchText;
            }
            set
            {
                if (string.Equals(_VSSolutionSearchText, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                Set(ref _VSSolutionSearchText, value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Has no initial value, so it stays null unless the JSON supplies a list or code assigns
        /// one. The setter compares by reference, so changing the same list in place raises
        /// nothing.
        /// </summary>
        private List<HotKeyModel> _HotKeys;

        public List<HotKeyModel> HotKeys
        {
            get => _HotKeys;
            set
            {
                if (Equals(HotKeys, value)) { return; }
                _HotKeys = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Starts empty, so a new SettingsModel has a usable list before anything is added or
        /// validated.
        /// </summary>
        private ObservableCollection<FastTargetModel> _FastTargetList = new ObservableCollection<FastTargetModel>();

        public ObservableCollection<FastTargetModel> FastTargetList
        {
            get => _FastTargetList;
            set
            {
                if (Equals(FastTargetList, value)) { return; }
                _FastTargetList = value;
                RaisePropertyChanged(nameof(Default));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so the directory check there already
        /// sees this value; IconPath has no setter, so it cannot be changed from outside.
        /// </summary>
        private string _IconPath = Common.CommonDir.IconDirPath;

        /// <summary>
        /// 图标缓存路径
        /// </summary>
        public string IconPath
        {
            get => _IconPath;
        }

        public SettingsModel()
        {
            // Create is skipped when the directory already exists.
            var dir = new System.IO.DirectoryInfo(IconPath);
            if (!dir.Exists)
            {
                dir.Create();
            }
        }

        /// <summary>
        /// Adds the model only when no existing entry has the same Target and Param, returning true
        /// on add and false on a duplicate. String == is ordinal, so entries differing only in
        /// letter case count as distinct, and two null values match. For example, a second entry
        /// with the same Target and Param as an existing one but a different Name returns false and
        /// leaves the list unchanged.
        /// </summary>
        public bool FastTargetAdd(FastTargetModel model)
        {
            if (FastTargetList.Where(target => target.Target == model.Target && target.Param == model.Param).Count() == 0)
            {
                FastTargetList.Add(model);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the settings file as UTF-8 and deserialises it into the shared field; the file is
        /// only opened when it exists.
        /// </summary>
        public static void LoadFromJson()
        {
            try
            {
                if (File.Exists(settingFullPath))
                {
                    using (FileStream fs = new FileStream(settingFullPath, FileMode.Open, FileAccess.Read))
                    {
                        StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                        _settingsModel = JsonConvert.DeserializeObject<SettingsModel>(sr.ReadToEnd());
                        sr.Close();
                    }
                }

                // Covers a missing file and content that deserialises to null, such as the JSON
                // literal null, so Default never hands out null.
                if (_settingsModel == null)
                {
                    _settingsModel = new SettingsModel();
                }
            }
            catch (System.Exception ex)
            {
                // Errors are only written to the console. An instance loaded before the failure is
                // kept, otherwise a fresh default object is used.
                System.Console.WriteLine(ex);
                if (_settingsModel == null)
                {
                    _settingsModel = new SettingsModel();
                }
            }
        }

        /// <summary>
        /// Refreshes TargetInvalid on each fast target. The null check matters because the public
        /// setter can leave FastTargetList null.
        /// </summary>
        private void ValidateTargetInvalid()
        {
            if (FastTargetList != null)
            {
                foreach (var item in FastTargetList)
                {
                    item.ValidateTargetInvalid();
                }
            }
        }

        /// <summary>
        /// Writes indented UTF-8 JSON over the settings file, replacing its contents. Failures are
        /// written to the console and swallowed, so callers get no sign that saving did not happen.
        /// </summary>
        public void Save()
        {
            try
            {
                var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(_settingsModel, Newtonsoft.Json.Formatting.Indented);
                System.IO.File.WriteAllText(settingFullPath, jsonString, System.Text.Encoding.UTF8);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }
    }
}
