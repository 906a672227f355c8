/*
 * A concrete configuration whose members all forward unchanged to the abstract base, so behavior
 * changes belong there.
 */
using System.Collections.Generic;

namespace Welvarix.FrameBase.Configuration
{
    /// <summary>
    /// 默认的Welvarix Framework的配置实现
    /// </summary>
    public class DefaultWelvarixConfiguration : AbstractWelvarixConfiguration
    {
        /// <summary>
        /// 获取配置文件
        /// </summary>
        public override Dictionary<string, string> GetConfigurationFiles()
        {
            // The application directory wins over the config folder; the Castle entry is returned
            // even if neither file exists.
            return base.GetConfigurationFiles();
        }

        public override string GetConfiguration(string fileName)
        {
            return base.GetConfiguration(fileName);
        }

        /// <summary>
        /// 设置整个配置
        /// </summary>
        public override void SetConfiguration(string configuration, string fileName)
        {
            base.SetConfiguration(configuration, fileName);
        }

        /// <summary>
        /// Lowercase-c overload taking a key and value, distinct from SetConfiguration.
        /// </summary>
        public override void Setconfiguration(string key, string value, string fileName)
        {
            base.Setconfiguration(key, value, fileName);
        }
    }
}
