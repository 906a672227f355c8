using System.Collections.Generic;
using System.IO;
using Welvarix.FrameBase.Utility;
namespace Welvarix.FrameBase.Configuration
{
    /// <summary>
    /// 抽象的基础配置类
    /// </summary>
    public abstract partial class AbstractWelvarixConfiguration : IWelvarixConfiguration
    {
        /// <summary>
        /// The path is joined with a literal backslash, so a base path of "C:\App" gives
        /// "C:\App\Welvarix.config". A base path that ends in a backslash would give a doubled
        /// separator.
        /// </summary>
        private const string WelvarixConfig = "{0}\\Welvarix.config";
        private const string CastleConfig = "{0}\\Castle.config";
        /// <summary>
        /// 获取配置文件，首先从应用程序目录中查找，其次从用户目录中查找
        /// </summary>
        public virtual Dictionary<string, string> GetConfigurationFiles()
        {
            var configs = new Dictionary<string, string>();
            //从应用程序目录中查找
            var configpath = string.Format(WelvarixConfig, WelvarixPath.GetBasePath());
            if (File.Exists(configpath))
            {
                // The application directory wins. The shared configuration folder is only checked
                // when no file exists here.
                configs.Add("Welvarix", configpath);
            }
            else
            {
                //基目录中没有则从用户目录中查找
                configpath = string.Format(WelvarixConfig, WelvarixPath.GetConfigPath());
                // If neither folder has the file, the "Welvarix" key is left out of the result, so
                // callers must check for it before reading it.
                if (File.Exists(configpath))
                {
                    configs.Add("Welvarix", configpath);
                }
            }

            configpath = string.Format(CastleConfig, WelvarixPath.GetBasePath());
            if (File.Exists(configpath))
            {
                configs.Add("Castle", configpath);
            }
            else
            {
                // Unlike "Welvarix", the "Castle" entry is always added. When the application
                // directory has no file, the shared folder's path is used without an existence
                // check.
                configpath = string.Format(CastleConfig, WelvarixPath.GetConfigPath());
                configs.Add("Castle", configpath);
            }
            return configs;
        }
    }
}
