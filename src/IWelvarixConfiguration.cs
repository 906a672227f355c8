using System.Collections.Generic;

namespace Welvarix.FrameBase.Configuration
{
    /// <summary>
    /// Welvarix的配置接口定义
    /// </summary>
    public interface IWelvarixConfiguration
    {
        /// <summary>
        /// 获得Welvarix相关的配置文件文件名
        /// </summary>
        Dictionary<string,string> GetConfigurationFiles();
        /// <summary>
        /// 设置其他的配置
        /// </summary>
        void SetConfiguration(string configuration,string fileName);
        /// <summary>
        /// 设置具体的配置
        /// </summary>
        void Setconfiguration(string key,string value,string fileName);
        /// <summary>
        /// 获取配置
        /// </summary>
        string GetConfiguration(string fileName);
    }
}
