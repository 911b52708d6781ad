/*
 * Writes a small language dictionary into the stage's localization folder before each test and
 * deletes it afterwards, so GTLangUtil.SwitchLanguage can load it by culture name. The first test
 * checks plain lookups, formatting with arguments and the fallback for an unknown key. The second
 * renames the file to the default dictionary and checks that a culture without its own file falls
 * back to it.
 */
using Shared.i18n;
using Shared.Util;
using Xunit;

namespace TELLAREX.Tests
{
    /// <summary>
    /// Translations from a language dictionary in the localization folder of the stage the tests
    /// run in.
    /// </summary>
    public class GTLangUtilTests : IDisposable
    {
        /// <summary>
        /// The culture part of the name, zz, is what the first test switches to.
        /// </summary>
        private readonly string _file = Path.Combine(GTAppUtil.GetLocalizationDir(), "tellarex.zz.xaml");

        public GTLangUtilTests()
        {
            // The folder may not exist yet in a fresh stage; CreateDirectory does nothing when it
            // already does.
            Directory.CreateDirectory(GTAppUtil.GetLocalizationDir());
            File.WriteAllText(_file, """
                <ResourceDictionary xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                                    xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml"
                                    xmlns:system="clr-namespace:System;assembly=mscorlib">
                    <system:String x:Key="FILE_SNYC_PROGRESS">File {0}</system:String>
                    <system:String x:Key="Validation_Required">Required</system:String>
                </ResourceDictionary>
                """);
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void KnownKeyIsTranslatedWithItsArgumentsAndAMissingKeyStaysAsItIs()
        {
            GTLangUtil.SwitchLanguage("zz");

            Assert.Equal("zz", GTLangUtil.CurrentLang);
            Assert.Equal("Required", GTLangUtil.GetTranslation("Validation_Required"));
            // The argument fills the {0} placeholder: "File {0}" with "2/5" gives "File 2/5".
            Assert.Equal("File 2/5", GTLangUtil.GetTranslation("FILE_SNYC_PROGRESS", "2/5"));
            Assert.Equal("Tellarex_Unknown", GTLangUtil.GetTranslation("Tellarex_Unknown", "2/5"));
        }

        /// <summary>
        /// A culture other than de or en gets the default dictionary (the build ships the English one).
        /// </summary>
        [Fact]
        public void LanguageWithoutADictionaryOfItsOwnGetsTheDefaultOne()
        {
            var file = Path.Combine(GTAppUtil.GetLocalizationDir(), "tellarex.default.xaml");
            // Moving rather than copying leaves only the default file, so the finally block cleans
            // up; Dispose's File.Delete on the moved-away path does not throw.
            File.Move(_file, file);
            try
            {
                GTLangUtil.SwitchLanguage("fr-FR");

                Assert.Equal("Required", GTLangUtil.GetTranslation("Validation_Required"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
