/*
 * Returns a new DefaultWelvarixConfiguration on every call; nothing is cached or shared between
 * callers.
 */
namespace Welvarix.FrameBase.Configuration
{
    public class WelvarixConfigManager
    {
        /// <summary>
        /// 获取默认的Welvarix配置对象
        /// </summary>
        public static IWelvarixConfiguration GetDefaultConfig()
        {
            return new DefaultWelvarixConfiguration();
        }

    }
}
