/*
 * Plain data for one hotkey setting: modifier check states, the chosen EKey value and a usable
 * flag, with a static Keys property listing every EKey value.
 */
using System;

namespace Syvalin.Word.Model
{
    public class HotKeyModel
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public bool IsUsable { get; set; }

        public bool IsSelectCtrl { get; set; }

        public bool IsSelectShift { get; set; }

        public bool IsSelectAlt { get; set; }

        public EKey SelectKey { get; set; }

        public static Array Keys
        {
            get
            {
                // Enum.GetValues builds a fresh array on each read.
                return Enum.GetValues(typeof(EKey));
            }
        }
    }
}
