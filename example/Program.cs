using System;
using Welvarix.FrameBase.Configuration;

namespace Welvarix.FrameBase.Example
{
    /// <summary>
    /// Prints the configuration files and the Welvarix configuration; given KEY VALUE, first sets that key in it
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var config = WelvarixConfigManager.GetDefaultConfig();
            var files = config.GetConfigurationFiles();
            foreach (var file in files)
            {
                Console.WriteLine("{0}: {1}", file.Key, file.Value);
            }
            if (!files.ContainsKey("Welvarix"))
            {
                Console.WriteLine("No Welvarix.config was found.");
                return;
            }
            if (args.Length == 2)
            {
                config.Setconfiguration(args[0], args[1], files["Welvarix"]);
            }
            Console.WriteLine(config.GetConfiguration(files["Welvarix"]));
        }
    }
}
