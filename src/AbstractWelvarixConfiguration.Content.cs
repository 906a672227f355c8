/*
 * Reads and writes a configuration file, either whole as text or one appSettings entry at a time
 * through the XML DOM. The whole-file methods pass text straight to and from disk. The key setter
 * loads the file, finds or creates appSettings and the matching add element, then saves back to
 * the same path.
 */
using System.IO;
using System.Linq;
using System.Xml;

namespace Welvarix.FrameBase.Configuration
{
    public abstract partial class AbstractWelvarixConfiguration
    {
        /// <summary>
        /// 获取配置文件的全部内容
        /// </summary>
        public virtual string GetConfiguration(string fileName)
        {
            return File.ReadAllText(fileName);
        }

        /// <summary>
        /// 设置整个配置，文件不存在时创建
        /// </summary>
        public virtual void SetConfiguration(string configuration, string fileName)
        {
            File.WriteAllText(fileName, configuration);
        }

        /// <summary>
        /// 设置appSettings中的一个键，键不存在时添加
        /// </summary>
        public virtual void Setconfiguration(string key, string value, string fileName)
        {
            // PreserveWhitespace keeps the file's existing indentation and line breaks when it is
            // saved again.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.Load(fileName);
            var appSettings = document.DocumentElement["appSettings"];
            if (appSettings == null)
            {
                appSettings = (XmlElement)document.DocumentElement.AppendChild(document.CreateElement("appSettings"));
            }
            // Only direct add children are searched; if a key appears twice, the first one is
            // changed.
            var setting = appSettings.ChildNodes.OfType<XmlElement>().FirstOrDefault(add => add.Name == "add" && add.GetAttribute("key") == key);
            if (setting == null)
            {
                setting = (XmlElement)appSettings.AppendChild(document.CreateElement("add"));
                setting.SetAttribute("key", key);
            }
            // Overwrites an existing value; for a new element the value attribute follows key.
            setting.SetAttribute("value", value);
            document.Save(fileName);
        }
    }
}
