// Tests of the application update (UpdateService -> CheckUpdateOperation / DownloadUpdateOperation ->
// WebContact) against the stand-in update server of stubs/UpdateServer, on a loopback port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using Engine;
using Engine.ApplicationUpdate;
using Engine.Configuration;
using Xunit;

namespace EvteVia.Tests
{
	/// <summary>
	/// Each test gets a fresh release folder and a fresh local web server serving it on a free
	/// loopback port. The engine and its services, including the update service and its settings
	/// section, are shared by all tests of the class.
	/// </summary>
	public class UpdateTests : IDisposable
	{
		/// <summary>
		/// Guards the start-up: xUnit builds an instance for each test, but EngineStart.Run runs
		/// only once for all of them.
		/// </summary>
		private static readonly object startLock = new object();
		private static bool started;

		private readonly string releaseFolder = Path.Combine(Path.GetTempPath(), "evtevia-updates-" + Guid.NewGuid().ToString("N"));
		private UpdateServer.WebServer server;

		/// <summary>
		/// The engine part of Lifecycle.Start (no windows), once, with the settings in a temporary folder.
		/// </summary>
		public UpdateTests()
		{
			lock (startLock)
			{
				if (!started)
				{
					string config = Path.Combine(Path.GetTempPath(), "evtevia-config-" + Guid.NewGuid().ToString("N"));
					// WebContact puts %OS% (set on Windows only) into its User-Agent
					if (Environment.GetEnvironmentVariable("OS") == null)
						Environment.SetEnvironmentVariable("OS", Environment.OSVersion.Platform.ToString());
					EngineStart.Run(Path.Combine(config, "EvteVia"), config);
					started = true;
				}
			}
			Directory.CreateDirectory(releaseFolder);
			// A download left by an earlier test would stay in the update folder. Removing it lets
			// the download tests check exactly what their own run wrote.
			if (Directory.Exists(UpdateFolder))
				Directory.Delete(UpdateFolder, true);

			// the section's setting points WebContact at the stand-in; the check only informs
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			server = new UpdateServer.WebServer(releaseFolder, port);
			server.Start();
			// The section is shared, so each instance points it at its own server. WarnOnly makes
			// the check only report.
			Section.UpdateServer = server.BaseAddress;
			Section.UpdateManner = UpdateManner.WarnOnly;
		}

		public void Dispose()
		{
			server.Stop();
			Directory.Delete(releaseFolder, true);
		}

		private static ApplicationUpdateSection Section
		{
			get { return Services.Get<IConfigService>().FindSection<ApplicationUpdateSection>("ApplicationUpdate"); }
		}

		private static string UpdateFolder
		{
			// Where a download leaves the installer and NewVersion.info.
			get { return Path.Combine(Services.Get<IConfigService>().ConfigurationFolder, "Updates", "EvteVia"); }
		}

		/// <summary>
		/// Puts one installer of the given version into the identity's release channel.
		/// </summary>
		private string Publish(Version version, byte[] installer)
		{
			string channel = Services.Get<ZenIdentity>().ChannelID ?? "stable";
			string itemFolder = Path.Combine(releaseFolder, channel, "item" + version.Major);
			Directory.CreateDirectory(itemFolder);
			File.WriteAllText(Path.Combine(itemFolder, "item.txt"), "version=" + version + "\ndate=2024-05-01\n");
			string file = Path.Combine(itemFolder, "EvteVia-setup.exe");
			File.WriteAllBytes(file, installer);
			return file;
		}

		/// <summary>
		/// Runs a step of the service and waits (bounded) until it reports one of the final statuses.
		/// </summary>
		private static UpdateStatus Run(IUpdateService service, Action step, params UpdateStatus[] final)
		{
			// The statuses are gathered under a lock, as the handler can be raised on another
			// thread than the test's.
			List<UpdateStatus> seen = new List<UpdateStatus>();
			ManualResetEventSlim done = new ManualResetEventSlim();
			EventHandler<UpdateStatusChangedEventArgs> handler = (s, e) =>
			{
				// The handler reads the service's Status, not the event arguments.
				UpdateStatus status = service.Status;
				lock (seen) seen.Add(status);
				if (final.Contains(status)) done.Set();
			};
			// Subscribes before the step runs, so a final status raised during the step itself is
			// not missed.
			service.StatusChanged += handler;
			// The handler is removed in every case, since the shared service would otherwise keep
			// calling it in later tests.
			try
			{
				step();
				// Waits thirty seconds at most. On timeout, the message lists every status seen.
				Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "no final status; seen: " + string.Join(", ", seen));
				// If more than one final status arrived, the last one counts.
				lock (seen) return seen.Last(final.Contains);
			}
			finally { service.StatusChanged -= handler; }
		}

		private static byte[] Installer(int size, byte seed)
		{
			// Byte i is (i*7 + seed) mod 256. For example, seed 1 gives 1, 8, 15 and seed 2 gives
			// 2, 9, 16, so two installers of one size differ in every byte.
			return Enumerable.Range(0, size).Select(i => (byte)(i * 7 + seed)).ToArray();
		}

		[Fact]
		public void NewerVersionIsFoundAndDownloaded()
		{
			Version current = Services.Get<ZenIdentity>().Version;
			byte[] installer = Installer(100000, 1);
			// One major version above the running program, so the check must find it newer.
			Publish(new Version(current.Major + 1, 0, 0, 0), installer);
			IUpdateService service = Services.Get<IUpdateService>();

			Assert.Equal(UpdateStatus.HasNewVersion, Run(service, service.CheckNewVersionAvailable, UpdateStatus.HasNewVersion, UpdateStatus.NoNewVersion, UpdateStatus.Error));
			Assert.Equal(new Version(current.Major + 1, 0, 0, 0), service.UpdateItem.DownloadItem.Version);

			// The download runs after the check, which has set the item to fetch.
			Assert.Equal(UpdateStatus.Downloaded, Run(service, service.DownloadNewVersion, UpdateStatus.Downloaded, UpdateStatus.Error));
			Assert.Equal(installer, File.ReadAllBytes(Path.Combine(UpdateFolder, "EvteVia-setup.exe")));
			XmlDocument info = new XmlDocument();
			info.Load(Path.Combine(UpdateFolder, "NewVersion.info"));
			// NewVersion.info records the size and the MD5 hash as lowercase hex; here the size
			// reads 100000.
			Assert.Equal(installer.Length.ToString(), info.SelectSingleNode("downloaditem/size").InnerText);
			Assert.Equal(string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(installer).Select(b => b.ToString("x2"))),
				info.SelectSingleNode("downloaditem/hash").InnerText);
		}

		[Fact]
		public void DownloadWithWrongHashIsRefused()
		{
			Version current = Services.Get<ZenIdentity>().Version;
			string file = Publish(new Version(current.Major + 1, 0, 0, 0), Installer(5000, 1));
			IUpdateService service = Services.Get<IUpdateService>();
			Assert.Equal(UpdateStatus.HasNewVersion, Run(service, service.CheckNewVersionAvailable, UpdateStatus.HasNewVersion, UpdateStatus.NoNewVersion, UpdateStatus.Error));

			// same size, other bytes than the hash announced by the check
			File.WriteAllBytes(file, Installer(5000, 2));
			// The served bytes no longer match the hash announced at the check. The download must
			// end in Error, mention the hash and leave neither file behind.
			Assert.Equal(UpdateStatus.Error, Run(service, service.DownloadNewVersion, UpdateStatus.Downloaded, UpdateStatus.Error));
			Assert.Contains("hash", service.StatusMessage);
			Assert.False(File.Exists(Path.Combine(UpdateFolder, "EvteVia-setup.exe")));
			Assert.False(File.Exists(Path.Combine(UpdateFolder, "NewVersion.info")));
		}

		[Fact]
		public void SameVersionIsNoNewVersion()
		{
			Publish(Services.Get<ZenIdentity>().Version, Installer(1000, 3));
			IUpdateService service = Services.Get<IUpdateService>();
			Assert.Equal(UpdateStatus.NoNewVersion, Run(service, service.CheckNewVersionAvailable, UpdateStatus.HasNewVersion, UpdateStatus.NoNewVersion, UpdateStatus.Error));
			// the answer came from the stand-in
			Engine.ApplicationUpdate.WebAccess.IWebContact webContact = Services.Get<Engine.ApplicationUpdate.WebAccess.IWebContact>();
			// Asking WebContact directly shows the answer came from the local server, carrying the
			// published version.
			Assert.Equal(Services.Get<ZenIdentity>().Version, webContact.GetDownloadItemForCurrentVersion().Version);
			// the channel list of the General settings page
			Assert.Equal("stable", webContact.GetDownloadChannels().Single().ID);
		}

		[Fact]
		public void CheckWithoutServerEndsInError()
		{
			// With the server stopped, the check cannot connect and must end in Error. Dispose
			// then calls Stop again.
			server.Stop();
			IUpdateService service = Services.Get<IUpdateService>();
			Assert.Equal(UpdateStatus.Error, Run(service, service.CheckNewVersionAvailable, UpdateStatus.HasNewVersion, UpdateStatus.NoNewVersion, UpdateStatus.Error));
		}

		[Fact]
		public void EveryCallerGetsTheOneUpdateService()
		{
			// the idle check, the General settings page and the install window each fetch the service anew
			Publish(Services.Get<ZenIdentity>().Version, Installer(1000, 4));
			IUpdateService checker = Services.Get<IUpdateService>();
			Run(checker, checker.CheckNewVersionAvailable, UpdateStatus.HasNewVersion, UpdateStatus.NoNewVersion, UpdateStatus.Error);
			// The status set by the check stays on the shared instance, so a later fetch sees
			// NoNewVersion.
			Assert.Same(checker, Services.Get<IUpdateService>());
			Assert.Equal(UpdateStatus.NoNewVersion, Services.Get<IUpdateService>().Status);
		}
	}
}
