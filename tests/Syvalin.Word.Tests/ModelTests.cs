/*
 * Checks three model rules with xUnit: adding a quick-launch target refuses a second one with the
 * same Target and Param, a target counts as invalid unless it names an existing file or folder,
 * and the hotkey picker lists letters then function keys at their virtual-key codes.
 */
using System.IO;
using Syvalin.Word.Model;
using Syvalin.Word.Models;
using Xunit;

namespace Syvalin.Word.Tests
{
    public class ModelTests
    {
        [Fact]
        public void FastTargetAddRefusesTheSameTargetAndParam()
        {
            var settings = new SettingsModel();

            Assert.True(settings.FastTargetAdd(new FastTargetModel { Name = "a", Target = "a.exe", Param = "-x" }));
            Assert.False(settings.FastTargetAdd(new FastTargetModel { Name = "b", Target = "a.exe", Param = "-x" }));
            // Same path with a different Param and no Name is still accepted, so the list ends
            // with two entries.
            Assert.True(settings.FastTargetAdd(new FastTargetModel { Target = "a.exe", Param = "-y" }));
            Assert.Equal(2, settings.FastTargetList.Count);
        }

        [Fact]
        public void ATargetIsInvalidWhenItIsNeitherAFileNorAFolder()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var file = Path.Combine(folder, "a.exe");
            File.WriteAllText(file, "");

            Assert.False(new FastTargetModel { Target = file }.ValidateTargetInvalid());
            Assert.False(new FastTargetModel { Target = folder }.ValidateTargetInvalid());
            // A path in an existing folder that names nothing on disk is invalid, as are empty and
            // null targets.
            Assert.True(new FastTargetModel { Target = Path.Combine(folder, "b.exe") }.ValidateTargetInvalid());
            Assert.True(new FastTargetModel { Target = "" }.ValidateTargetInvalid());
            Assert.True(new FastTargetModel { Target = null }.ValidateTargetInvalid());
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheHotKeyPickerOffersLettersAndFunctionKeysAtTheirVirtualKeyCodes()
        {
            var keys = HotKeyModel.Keys;

            // 26 letters plus 12 function keys make 38, and the asserts expect declaration order:
            // index 0 is A (0x41), index 25 is Z, index 26 is F1 (0x70).
            Assert.Equal(38, keys.Length);
            Assert.Equal(0x41, (int)keys.GetValue(0));
            Assert.Equal(EKey.Z, keys.GetValue(25));
            Assert.Equal(0x70, (int)keys.GetValue(26));
            Assert.Equal(0x7B, (int)EKey.F12);
        }
    }
}
