/*
 * Checks the string resources. The static constructor initialises them and allows language loading
 * once for the class, before the first test runs. The tests then read the language list, texts
 * from several string groups, and the placeholders returned for unknown keys and groups.
 */
using System.Linq;
using Resources;
using Xunit;

namespace EvteVia.Tests
{
    public class ResourcesTests
    {
        static ResourcesTests()
        {
            ResourceHQ.Initialize();
            StringResourceManager.AllowLoadingLanguages();
        }

        [Fact]
        public void LanguageListComesFromTheOutputsLanguagesFolder()
        {
            LanguageInfo english = StringResourceManager.GetCultureList().Single(l => l.ID == "en");
            Assert.True(english.IsDefault);
            Assert.Equal("English", english.NativeCaption);
        }

        [Fact]
        public void EachStringsFileGivesEnglishText()
        {
            Assert.Equal("Name", Strings.FileListView_Column.Name);
            Assert.Equal("Language", Strings.GlobalConfiguration.Language);
            Assert.Equal("Solid", Strings.Enums.DashStyle_Solid);
            Assert.Equal("Converter", Strings.ConvertForm.ConverterLabel);
        }

        [Fact]
        public void UnknownKeysGiveThePlaceholderText()
        {
            Assert.Equal("MISSING STRING", StringResourceManager.Current.GetString(Strings.FileListView.ID, "NoSuchKey"));
            Assert.Equal("MISSING STRING GROUP", StringResourceManager.Current.GetString("NoSuchGroup", "Name"));
            // An empty group name gives null rather than a placeholder.
            Assert.Null(StringResourceManager.Current.GetString("", "Name"));
        }
    }
}
