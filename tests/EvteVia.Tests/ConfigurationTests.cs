using System;
using System.Drawing;
using System.IO;
using System.Xml;
using Engine;
using Engine.ApplicationUpdate;
using Engine.Configuration;
using Xunit;

namespace EvteVia.Tests
{
    /// <summary>
    /// Settings saved by the config service and read back by a new start-up of the engine.
    /// </summary>
    public class ConfigurationTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "EvteVia.ConfigurationTests." + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// The engine part of Lifecycle.Start (without UIHQ and FormHQ): every Engine service is
        /// registered anew, and the settings files are pointed at the test folder before anything
        /// is loaded or saved (the program itself takes the user's application data folder).
        /// </summary>
        private IConfigService StartEngine()
        {
            // A section of another part, registered the way UIHQ registers its section types.
            return EngineStart.Run(folder, bookmarks: true, sectionTypes: new[] { typeof(ColourSection) });
        }

        [Fact]
        public void SavedSettingsAreLoadedAgainWithTheSameValues()
        {
            IConfigService config = StartEngine();
            string themesFolder = Services.Get<ISpecialFolderService>().GetSpecialFolder(SpecialFolderIDs.UserThemes);
            string theme = Path.Combine(themesFolder, "dark.xml");
            Color colour = Color.FromArgb(200, 0x33, 0x66, 0x99);

            ApplicationUpdateSection update = config.FindSection<ApplicationUpdateSection>(ApplicationUpdateSection.OwnTypeID);
            update.UpdateManner = UpdateManner.DontCheck;
            update.UpdateFrequency = UpdateFrequency.OnceAWeek;
            GlobalSection global = config.FindSection<GlobalSection>(GlobalSection.OwnTypeID);
            global.ThemeFilePath = theme;
            global.ThemeCustomized = true;
            Assert.Null(config.FindSection<ColourSection>(ColourSection.OwnTypeID));
            config.MainSettings.AddConfigSection(new ColourSection { Back = colour });
            config.SaveAll();

            // Written into the configuration folder; the path is kept relative to its special folder.
            string file = Path.Combine(folder, "EvteVia.Settings.config");
            Assert.True(File.Exists(file));
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal(@":::SP_USER_THEMES:::\dark.xml", doc.SelectSingleNode("//Theme").InnerText);
            Assert.Equal("DontCheck", doc.SelectSingleNode("//UpdateManner").InnerText);

            config = StartEngine();

            update = config.FindSection<ApplicationUpdateSection>(ApplicationUpdateSection.OwnTypeID);
            Assert.Equal(UpdateManner.DontCheck, update.UpdateManner);
            Assert.Equal(UpdateFrequency.OnceAWeek, update.UpdateFrequency);
            global = config.FindSection<GlobalSection>(GlobalSection.OwnTypeID);
            Assert.Equal(theme, global.ThemeFilePath);
            Assert.True(global.ThemeCustomized);
            ColourSection colours = config.FindSection<ColourSection>(ColourSection.OwnTypeID);
            Assert.NotNull(colours);
            Assert.Equal(colour, colours.Back);
            Assert.False(config.MainSettings.IsDirty);
        }

        [Fact]
        public void AFirstStartWritesTheSettingsALaterOneOnlyAfterAChange()
        {
            string file = Path.Combine(folder, "EvteVia.Settings.config");
            IConfigService config = StartEngine();
            config.SaveAll();
            Assert.True(File.Exists(file));

            config = StartEngine();
            File.Delete(file);
            config.SaveAll();
            Assert.False(File.Exists(file));

            config.FindSection<GlobalSection>(GlobalSection.OwnTypeID).ThemeCustomized = true;
            config.SaveAll();
            Assert.True(File.Exists(file));
            Assert.False(config.MainSettings.IsDirty);
        }

        /// <summary>
        /// A settings section holding a colour.
        /// </summary>
        [ConfigurationSection(OwnTypeID, "v1")]
        public class ColourSection : ConfigSectionBase
        {
            public const string OwnTypeID = "ConfigurationTests.Colours";

            [Engine.Configuration.Serializable(Name = "Back")]
            private Color back = Color.Empty;

            public ColourSection()
            {
                ID = OwnTypeID;
            }

            public Color Back
            {
                get { return back; }
                set { back = value; SetDirty(); }
            }
        }
    }
}
