using System;
using System.IO;

namespace Syvalin.Word.Common
{
    /// <summary>
    /// Paths of the files the program keeps, all in the folder that holds the program.
    /// </summary>
    public static class CommonDir
    {
        /// <summary>
        /// The settings JSON file.
        /// </summary>
        public static readonly string SettingFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.json");

        /// <summary>
        /// The icon cache folder.
        /// </summary>
        public static readonly string IconDirPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Icon");
    }
}
