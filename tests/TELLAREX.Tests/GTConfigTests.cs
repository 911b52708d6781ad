/*
 * Each test starts without tellarex.config, builds GTConfig instances on a new GTAppContext, and
 * checks the defaults, saving on GTPreShutdownMessage and the file format. The file holds an Int32
 * pair count followed by length-prefixed key and value strings, each value being Base64 of its
 * UTF-8 bytes. Every config is recorded so that Dispose can unregister it from the messenger
 * before the file is removed.
 */
using System.Globalization;
using System.Text;
using GARDENOR.Context;
using Shared.Config;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Util;
using Xunit;

namespace TELLAREX.Tests
{
    /// <summary>
    /// tellarex.config in the user's folder of the stage the tests run in (the parent of their
    /// output folder).
    /// </summary>
    public class GTConfigTests : IDisposable
    {
        private readonly List<GTConfig> _configs = new();
        private readonly string _file = Path.Combine(GTAppUtil.GetTellarexConfigFolder(), "tellarex.config");

        public GTConfigTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            // Removed so that no earlier run's values stand in for the defaults.
            File.Delete(_file);
        }

        public void Dispose()
        {
            // A config stays registered for GTPreShutdownMessage; it must not write into the next
            // test's file.
            _configs.ForEach(GTMessenger.UnregisterAll);
            File.Delete(_file);
        }

        [Fact]
        public void MissingFileGivesDefaults()
        {
            var config = NewConfig();

            Assert.Equal(CultureInfo.CurrentUICulture.Name, config.Get("lang"));
            Assert.Equal("LightTheme", config.Get("theme"));
            // The second argument is the fallback for a key with no stored value.
            Assert.Equal("x", config.Get("missing", "x"));
        }

        [Fact]
        public void PreShutdownMessageSavesTheConfig()
        {
            var config = NewConfig();
            config.Set("theme", "DarkTheme");
            // Deleted after Set, so only the shutdown message can have written the file read
            // below.
            File.Delete(_file);

            GTMessenger.Send(new GTPreShutdownMessage());

            Assert.Equal("DarkTheme", NewConfig().Get("theme"));
            // Keeps the config reachable until the message has been sent and handled.
            GC.KeepAlive(config);
        }

        [Fact]
        public void SetWritesBase64PairsThatANewConfigReads()
        {
            NewConfig().Set("lang", "de-DE ä");

            using (var reader = new BinaryReader(File.OpenRead(_file)))
            {
                var pairs = new Dictionary<string, string>();
                // Reads the file as GTConfig writes it: a count, then pairs of key and value
                // strings.
                for (var count = reader.ReadInt32(); count > 0; count--)
                {
                    pairs[reader.ReadString()] = reader.ReadString();
                }

                // "de-DE ä" is stored as Base64 of its UTF-8 bytes, so the non-ASCII letter
                // survives the round trip.
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("de-DE ä")), pairs["lang"]);
            }

            Assert.Equal("de-DE ä", NewConfig().Get("lang"));
        }

        [Fact]
        public void ValueThatIsNoBase64IsDroppedAndTheNextPairStillRead()
        {
            using (var writer = new BinaryWriter(File.Create(_file)))
            {
                writer.Write(2);
                writer.Write("theme");
                writer.Write("not base64!");
                writer.Write("lang");
                writer.Write(Convert.ToBase64String(Encoding.UTF8.GetBytes("en")));
            }

            var config = NewConfig();

            // The bad value is dropped without falling back to the LightTheme default, and reading
            // goes on to lang.
            Assert.Null(config.Get("theme"));
            Assert.Equal("en", config.Get("lang"));
        }

        private GTConfig NewConfig()
        {
            var config = new GTConfig(new GTAppContext());
            _configs.Add(config);
            return config;
        }
    }
}
