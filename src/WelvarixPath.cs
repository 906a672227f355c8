/*
 * Resolves the two folders the configuration lookup uses: the application's base folder without a
 * trailing separator, and a Welvarix folder under the per-user application data folder.
 */
using System;
using System.IO;

namespace Welvarix.FrameBase.Utility
{
    /// <summary>
    /// Welvarix的路径工具
    /// </summary>
    public static class WelvarixPath
    {
        /// <summary>
        /// 应用程序目录，不带末尾的分隔符
        /// </summary>
        public static string GetBasePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// 用户的配置目录，不存在时创建
        /// </summary>
        public static string GetConfigPath()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Welvarix");
            // Does nothing when the folder already exists, so repeated calls return the same path.
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
