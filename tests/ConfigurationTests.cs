/*
 * xUnit tests for finding configuration files by name and for whole-file and per-key writes. xUnit
 * creates a fresh instance for each test. The constructor makes a random temporary folder and
 * points XDG_CONFIG_HOME at it, so on Unix the per-user folder lands inside it. Dispose removes
 * files the tests put in the shared application folder, then the temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Welvarix.FrameBase.Configuration;
using Xunit;

namespace Welvarix.FrameBase.Tests
{
    public class ConfigurationTests : IDisposable
    {
        private readonly string appFolder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string userFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string file;
        /// <summary>
        /// Field initializers run before the constructor body, so this object exists before
        /// XDG_CONFIG_HOME is set.
        /// </summary>
        private readonly IWelvarixConfiguration config = WelvarixConfigManager.GetDefaultConfig();

        public ConfigurationTests()
        {
            Directory.CreateDirectory(userFolder);
            // The variable is process-wide and stays set after the test.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", userFolder);
            file = Path.Combine(userFolder, "test.config");
        }

        public void Dispose()
        {
            // File.Delete does not throw for a missing file, so cleanup works whether or not the
            // test wrote here.
            File.Delete(Path.Combine(appFolder, "Welvarix.config"));
            File.Delete(Path.Combine(appFolder, "Castle.config"));
            Directory.Delete(userFolder, true);
        }

        private string Located(string key)
        {
            return config.GetConfigurationFiles()[key].Replace('\\', '/');
        }

        private string[] Settings()
        {
            // Yields key=value pairs in document order, for example "a=1", "b=3", "c=4" after the
            // edits below.
            return XDocument.Load(file).Root.Element("appSettings").Elements("add")
                .Select(add => add.Attribute("key").Value + "=" + add.Attribute("value").Value).ToArray();
        }

        [Fact]
        public void WelvarixConfigIsTakenFromTheApplicationFolderFirstThenTheUserFolder()
        {
            Assert.False(config.GetConfigurationFiles().ContainsKey("Welvarix"));
            var userConfig = Path.Combine(userFolder, "Welvarix", "Welvarix.config");
            File.WriteAllText(userConfig, "");
            // With no application copy, the user-folder file is the one reported.
            Assert.Equal(userConfig, Located("Welvarix"));
            File.WriteAllText(Path.Combine(appFolder, "Welvarix.config"), "");
            // Once the application folder has its own copy, it takes precedence over the user one.
            Assert.Equal(Path.Combine(appFolder, "Welvarix.config"), Located("Welvarix"));
        }

        [Fact]
        public void CastleConfigIsTheApplicationFolderOneElseAWritableUserFolderPath()
        {
            // With no Castle.config anywhere, the lookup still reports a user-folder path, and the
            // next line writes to it.
            Assert.Equal(Path.Combine(userFolder, "Welvarix", "Castle.config"), Located("Castle"));
            config.SetConfiguration("<configuration />", config.GetConfigurationFiles()["Castle"]);
            File.WriteAllText(Path.Combine(appFolder, "Castle.config"), "");
            Assert.Equal(Path.Combine(appFolder, "Castle.config"), Located("Castle"));
        }

        [Fact]
        public void GetConfigurationReturnsWhatSetConfigurationWrote()
        {
            config.SetConfiguration("<configuration>\n  <appSettings />\n</configuration>", file);
            config.SetConfiguration("<configuration />", file);
            // A whole-file write replaces the old content rather than merging into it.
            Assert.Equal("<configuration />", config.GetConfiguration(file));
        }

        [Fact]
        public void SetconfigurationChangesAKeyAndAddsAMissingOne()
        {
            config.SetConfiguration("<configuration><appSettings><add key=\"a\" value=\"1\" /><add key=\"b\" value=\"2\" /></appSettings></configuration>", file);
            config.Setconfiguration("b", "3", file);
            config.Setconfiguration("c", "4", file);
            // b keeps its position with the new value, and the missing c is appended last.
            Assert.Equal(new[] { "a=1", "b=3", "c=4" }, Settings());
        }

        [Fact]
        public void SetconfigurationKeepsASectionOfItsOwnAndAddsAppSettings()
        {
            config.SetConfiguration("<configuration><castle><components /></castle></configuration>", file);
            config.Setconfiguration("a", "1", file);
            // Other sections survive the edit; appSettings is created alongside them.
            Assert.NotNull(XDocument.Load(file).Root.Element("castle").Element("components"));
            Assert.Equal(new[] { "a=1" }, Settings());
        }
    }
}
