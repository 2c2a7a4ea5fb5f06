/*
 * Tests how SettingsModel.Default is read from the settings file beside the program, saved and
 * read back. Each test writes or deletes that file, then clears the private static _settingsModel
 * field by reflection, so the next read of Default loads from the file again as at program start.
 */
using System.IO;
using System.Reflection;
using Syvalin.Word.Common;
using Syvalin.Word.Model;
using Syvalin.Word.Models;
using Xunit;

// The tests share one settings file, one shared settings instance and its icon folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syvalin.Word.Tests
{
    public class SettingsModelTests
    {
        /// <summary>
        /// Starts the next SettingsModel.Default from the file, as at the program's start.
        /// </summary>
        private static SettingsModel FirstLoad(string json)
        {
            // A null json means no file at all, the first case of the defaults theory.
            if (json == null)
            {
                File.Delete(CommonDir.SettingFullPath);
            }
            else
            {
                File.WriteAllText(CommonDir.SettingFullPath, json);
            }
            // GetField returns null if the field is renamed, and SetValue then throws, so this
            // helper depends on that private field's name.
            typeof(SettingsModel).GetField("_settingsModel", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return SettingsModel.Default;
        }

        [Fact]
        public void SettingsAreReadFromTheFileSavedAndReadBack()
        {
            // The icon folder is removed first so the later check shows that loading the settings
            // creates it again.
            if (Directory.Exists(CommonDir.IconDirPath))
            {
                Directory.Delete(CommonDir.IconDirPath, true);
            }
            // SelectKey 113 is 0x71, the value of EKey.F2.
            var settings = FirstLoad("{\"LastOpenView\":\"View/A.xaml\",\"IsCloseMinimized\":true,"
                + "\"HotKeys\":[{\"Name\":\"Translate\",\"IsSelectCtrl\":true,\"SelectKey\":113}]}");

            Assert.Equal("View/A.xaml", settings.LastOpenView);
            Assert.True(settings.IsCloseMinimized);
            Assert.Equal(EKey.F2, settings.HotKeys[0].SelectKey);
            Assert.True(Directory.Exists(settings.IconPath));

            settings.SrcLangue = "en";
            settings.HotKeys[0].SelectKey = EKey.Q;
            settings.Save();
            // Reading the saved text must give a new instance that keeps both the changed language
            // and key and the untouched fields.
            var again = FirstLoad(File.ReadAllText(CommonDir.SettingFullPath));

            Assert.NotSame(settings, again);
            Assert.Equal("View/A.xaml", again.LastOpenView);
            Assert.Equal("en", again.SrcLangue);
            Assert.Equal("Translate", again.HotKeys[0].Name);
            Assert.True(again.HotKeys[0].IsSelectCtrl);
            Assert.Equal(EKey.Q, again.HotKeys[0].SelectKey);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("null")]
        [InlineData("{\"LastOpenView\":")]
        public void AMissingEmptyNullOrBrokenFileGivesDefaults(string json)
        {
            // A missing, empty, literal null or cut-off file must leave LastOpenView and HotKeys
            // null but FastTargetList an empty list.
            var settings = FirstLoad(json);

            Assert.Null(settings.LastOpenView);
            Assert.Null(settings.HotKeys);
            Assert.Empty(settings.FastTargetList);
        }

        [Fact]
        public void AFailedReloadKeepsTheLoadedSettings()
        {
            var settings = FirstLoad("{\"LastOpenView\":\"View/A.xaml\"}");
            File.WriteAllText(CommonDir.SettingFullPath, "{broken");

            // A reload that fails to parse must keep the instance already in Default rather than
            // replace it with defaults.
            SettingsModel.LoadFromJson();

            Assert.Same(settings, SettingsModel.Default);
            Assert.Equal("View/A.xaml", SettingsModel.Default.LastOpenView);
        }

        [Fact]
        public void TheFirstLoadFlagsEachQuickLaunchTargetByTheDisk()
        {
            var missing = Path.Combine(CommonDir.IconDirPath, "missing.exe");
            // The stored TargetInvalid flags are the opposite of the disk state: the first path
            // does not exist, the second is the settings file itself. The asserts thus show the
            // first load sets each flag from the disk, not from the file.
            var settings = FirstLoad("{\"FastTargetList\":["
                + "{\"Target\":" + Newtonsoft.Json.JsonConvert.ToString(missing) + ",\"TargetInvalid\":false},"
                + "{\"Target\":" + Newtonsoft.Json.JsonConvert.ToString(CommonDir.SettingFullPath) + ",\"TargetInvalid\":true}]}");

            Assert.True(settings.FastTargetList[0].TargetInvalid);
            Assert.False(settings.FastTargetList[1].TargetInvalid);
        }
    }
}
