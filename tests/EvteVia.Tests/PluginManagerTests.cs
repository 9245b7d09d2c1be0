/*
 * Drives the plug-in manager tool end to end as a child mono process. Each test calls Run with
 * command-line switches, then checks the exit code, the text from standard output and error, the
 * files in the temporary folders, and the plug-in config file, read afresh through Config. The
 * constructor builds a fresh temporary tree for each test: a cfg folder for the config, a home
 * folder, and a source folder holding a copy of the sample plug-in DLL. Dispose deletes that tree.
 * Within a test the calls run in order, and each one works on the files the earlier ones left.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace EvteVia.Tests
{
    /// <summary>
    /// Runs bin/PluginManager.exe under mono as its users run it, with /config= pointing at a
    /// temporary EvteVia.Plugins.config. HOME and XDG_CONFIG_HOME of the process point into the
    /// temporary folder too, so the default plug-in folder (beside the user settings) is there and
    /// the user's real settings folder is never touched.
    /// </summary>
    public class PluginManagerTests : IDisposable
    {
        /// <summary>
        /// The plug-in ID the tests expect in the extracted PluginInfo.xml, in the config file and
        /// in the name of the install folder.
        /// </summary>
        const string SampleID = "5a3c1e2d-7b4f-4e6a-9c8d-0f1e2d3c4b5a";

        static readonly string BinDir = Path.GetDirectoryName(typeof(PluginManagerTests).Assembly.Location);
        static readonly string PluginManagerExe = Path.Combine(BinDir, "PluginManager.exe");
        /// <summary>
        /// The sample plug-in, found by going up one level from the test assembly's folder. The
        /// constructor copies it rather than using it in place, so the files that /extract writes
        /// next to the DLL land in the temporary folder.
        /// </summary>
        static readonly string SampleDll = Path.GetFullPath(Path.Combine(BinDir, "..", "tests", "SamplePlugin", "bin", "SamplePlugin.dll"));

        /// <summary>
        /// Per instance, so each test has its own tree, since xUnit makes a new instance for each
        /// test.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "evtevia-pm-" + Guid.NewGuid().ToString("N"));
        readonly string config, home, source, sourceDll, installFolder;

        public PluginManagerTests()
        {
            config = Path.Combine(root, "cfg", "EvteVia.Plugins.config");
            home = Path.Combine(root, "home");
            source = Path.Combine(root, "SamplePlugin");
            sourceDll = Path.Combine(source, "SamplePlugin.dll");
            // Where /install is expected to unpack the plug-in: under the settings folder that
            // follows XDG_CONFIG_HOME as Run sets it, in a folder named by the plug-in ID.
            installFolder = Path.Combine(home, ".config", "EvteVia", "Plugins", SampleID);
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            Directory.CreateDirectory(source);
            File.Copy(SampleDll, sourceDll);
        }

        public void Dispose()
        {
            // An IOException leaves the tree behind instead of turning a finished test into a
            // failure.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>
        /// Runs the tool with the given arguments and /config=; returns its exit code and output.
        /// </summary>
        (int Code, string Output) Run(params string[] args)
        {
            // Every argument is wrapped in double quotes and joined by spaces, with the tool's
            // path first and /config= last, so paths with spaces stay one argument. For example,
            // Run("/list") gives "…PluginManager.exe" "/list" "/config=…".
            ProcessStartInfo start = new ProcessStartInfo("mono",
                string.Join(" ", new[] { PluginManagerExe }.Concat(args).Concat(new[] { "/config=" + config }).Select(a => "\"" + a + "\"")))
            {
                // UseShellExecute must be false to redirect the streams and to set environment
                // variables.
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");

            using (Process process = Process.Start(start))
            {
                // Standard error is read asynchronously while standard output is read to the end,
                // so neither pipe can fill up and block the child while the other is drained.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                // Waits at most 60 seconds. The error text is appended after the output, so tests
                // can match text from either stream.
                Assert.True(process.WaitForExit(60000), "PluginManager did not end");
                return (process.ExitCode, output + error.Result);
            }
        }

        /// <summary>
        /// Read on each use, so every assertion sees the file as the last run left it.
        /// </summary>
        string Config => File.ReadAllText(config);

        [Fact]
        public void ExtractPackInstallListDisableEnableUninstall()
        {
            // /extract writes PluginInfo.xml beside the given DLL, carrying the plug-in ID.
            var run = Run("/extract", sourceDll);
            Assert.True(run.Code == 0, run.Output);
            Assert.Contains(SampleID, File.ReadAllText(Path.Combine(source, "PluginInfo.xml")));

            string package = Path.Combine(root, "Sample.zepp");
            // /pack bundles the source folder (the DLL and PluginInfo.xml) into the package that
            // /install takes next.
            run = Run("/pack", source, package);
            Assert.True(run.Code == 0, run.Output);
            Assert.Contains("INFO: The Plugin successfully created", run.Output);

            run = Run("/install", package);
            Assert.True(run.Code == 0, run.Output);
            Assert.Contains("INFO: Plugin successfully installed.", run.Output);
            Assert.True(File.Exists(Path.Combine(installFolder, "SamplePlugin.dll")));
            Assert.True(File.Exists(Path.Combine(installFolder, "PluginInfo.xml")));
            Assert.Contains(SampleID, Config);

            run = Run("/list");
            Assert.True(run.Code == 0, run.Output);
            // The list prints a numbered line with the caption and state, then the ID, version and
            // enabled state, separated by runs of spaces.
            Assert.Matches(@"1\. Sample Plugin +Installed", run.Output);
            Assert.Matches(SampleID + @" +1\.0\.0\.0 +enabled", run.Output);

            run = Run("/disable", SampleID);
            Assert.True(run.Code == 0, run.Output);
            // The Replace lets the pattern match whichever capitalisation the config writes for
            // the boolean.
            Assert.Matches(@"<Enabled>\s*false\s*</Enabled>", Config.Replace("False", "false"));
            Assert.Contains("disabled", Run("/list").Output);

            run = Run("/enable", SampleID);
            Assert.True(run.Code == 0, run.Output);
            Assert.Matches(@"<Enabled>\s*true\s*</Enabled>", Config.Replace("True", "true"));

            run = Run("/uninstall", SampleID);
            Assert.True(run.Code == 0, run.Output);
            Assert.Contains("INFO: Plugin successfully uninstalled.", run.Output);
            Assert.False(File.Exists(Path.Combine(installFolder, "SamplePlugin.dll")));
            // Uninstalling removes the whole install folder, not only the DLL, and the config
            // entry as well.
            Assert.False(Directory.Exists(installFolder));
            Assert.DoesNotContain(SampleID, Config);
            Assert.Contains("There are no plugins installed.", Run("/list").Output);
        }

        [Fact]
        public void RegisterAndUnregisterThePluginDll()
        {
            // Before /extract there is no PluginInfo.xml beside the DLL, and registering fails
            // with exit code 1.
            var run = Run("/register", sourceDll);
            Assert.Equal(1, run.Code);
            Assert.Contains("ERROR: Plugin cannot be loaded.", run.Output);

            Run("/extract", sourceDll);
            run = Run("/register", sourceDll);
            Assert.True(run.Code == 0, run.Output);
            Assert.Contains(SampleID, Config);
            // A registered plug-in is listed as Registered, not Installed.
            Assert.Matches(@"1\. .+ +Registered", Run("/list").Output);

            // An ID not in the form of SampleID is refused with exit code 1 and a message naming
            // it.
            run = Run("/unregister", "SamplePluginID");
            Assert.Equal(1, run.Code);
            Assert.Contains("ERROR: Given plugin ID is not valid: SamplePluginID", run.Output);

            run = Run("/unregister", SampleID);
            Assert.True(run.Code == 0, run.Output);
            Assert.DoesNotContain(SampleID, Config);
            // Unregistering only drops the config entry. The DLL stays where it was, unlike
            // /uninstall, which deletes the install folder.
            Assert.True(File.Exists(sourceDll));
        }

        [Fact]
        public void InstallingAMissingPackageOrOneThatIsNotAZipFails()
        {
            // A package path that does not exist fails with exit code 1.
            var run = Run("/install", Path.Combine(root, "missing.zepp"));
            Assert.Equal(1, run.Code);
            Assert.Contains("ERROR: The given file parameter cannot be found", run.Output);

            string notAZip = Path.Combine(root, "text.zepp");
            // Plain text under the package extension. The test only requires some ERROR line and
            // exit code 1.
            File.WriteAllText(notAZip, "not a zip archive");
            run = Run("/install", notAZip);
            Assert.Equal(1, run.Code);
            Assert.Contains("ERROR: ", run.Output);
        }

        [Fact]
        public void HelpEndsWithTheFailureCodeAndQuietDropsTheIntro()
        {
            // /help prints the description of the switches and still exits with 1.
            var run = Run("/help");
            Assert.Equal(1, run.Code);
            Assert.Contains("Commands: These switches tell the tool what to do.", run.Output);

            Assert.Contains("EvteVia Plugin Manager Utility", Run("/list").Output);
            // /q drops the banner and leaves the exit code at 0.
            run = Run("/list", "/q");
            Assert.Equal(0, run.Code);
            Assert.DoesNotContain("EvteVia Plugin Manager Utility", run.Output);
        }

        [Fact]
        public void QuietFailedInstallPrintsNothing()
        {
            // With /q even the error of a failed install is suppressed on both streams, while the
            // exit code still reports the failure.
            var run = Run("/install", Path.Combine(root, "missing.zepp"), "/q");
            Assert.Equal(1, run.Code);
            Assert.Equal("", run.Output);
        }
    }
}
