using System;
using System.IO;
using Engine;
using Engine.Configuration;
using Xunit;

namespace EvteVia.Tests
{
    /// <summary>
    /// The program's start-up and shut-down (Lifecycle.Start and Lifecycle.Stop, as Main runs
    /// them around the main window) on a fresh configuration folder.
    /// </summary>
    public class LifecycleTests : IDisposable
    {
        private const string CXdgConfigHome = "XDG_CONFIG_HOME";

        private readonly string home = Path.Combine(Path.GetTempPath(), "EvteVia.LifecycleTests." + Guid.NewGuid().ToString("N"));
        private readonly string oldXdgConfigHome = Environment.GetEnvironmentVariable(CXdgConfigHome);

        public LifecycleTests()
        {
            // The program keeps its settings in the user's application data folder, which Mono
            // takes from XDG_CONFIG_HOME: pointed at a temporary folder for this test.
            Environment.SetEnvironmentVariable(CXdgConfigHome, home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(CXdgConfigHome, oldXdgConfigHome);
            if (Directory.Exists(home)) Directory.Delete(home, true);
        }

        [Fact]
        public void StartThenStopLeavesTheSettingsFilesInTheConfigurationFolder()
        {
            string folder = Path.Combine(home, "EvteVia");
            // Never touch the real settings folder: stop here if the redirection does not hold.
            Assert.Equal(folder, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvteVia"));

            Lifecycle.Start();
            Assert.Equal(folder, Services.Get<IConfigService>().ConfigurationFolder);
            Lifecycle.Stop();

            Assert.True(File.Exists(Path.Combine(folder, "EvteVia.Settings.config")));
            Assert.True(File.Exists(Path.Combine(folder, "EvteVia.Plugins.config")));
            Assert.True(File.Exists(Path.Combine(folder, "Bookmarks.xml")));
        }
    }
}
