/*
 * Persists the settings dictionary to a binary file, tellarex.config, in the folder given by
 * GTAppUtil. The file holds a 32-bit entry count, then for each entry the key and the value as
 * BinaryWriter length-prefixed strings, with each value Base64-encoded from its UTF-8 bytes. Read
 * falls back to a language and theme default when the folder or file is missing and skips entries
 * that fail to read. Write rewrites every entry each time it is called, which happens on every Set
 * and Remove and once more at shutdown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using GARDENOR.Context;
using Shared.DB.Model;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Util;

namespace Shared.Config
{
    public class GTConfig : GTAbstractConfig
    {
        private const string TellarexConfig = "tellarex.config";

        public GTConfig(GTAppContext appContext)
            : base(appContext)
        {
        }

        protected override void Read()
        {
            GetConfigFile(out string configPath, out string file);
            // Without a folder or file, the defaults are the current UI culture name, such as
            // "en-US", and the theme "LightTheme". Nothing is written to disk at this point.
            if (!Directory.Exists(configPath) || !File.Exists(file))
            {
                Config["lang"] = CultureInfo.CurrentUICulture.Name;
                Config["theme"] = "LightTheme";
                return;
            }

            // Drops any values already in the dictionary so only the file's entries remain.
            Config.Clear();

            using (var fs = File.OpenRead(file))
            using (var reader = new BinaryReader(fs))
            {
                // The count is read outside the try, so a file shorter than four bytes throws out
                // of Read and out of the constructor that called it.
                var num = reader.ReadInt32();
                for (var index = 0; index < num; ++index)
                    try
                    {
                        var key = reader.ReadString();
                        var base64EncodedData = reader.ReadString();
                        Config[key] = Base64Decode(base64EncodedData);
                    }
                    catch
                    {
                        // discard not readble values
                    }
            }
        }

        protected override void SaveAtEnd(object recipient, GTPreShutdownMessage obj)
        {
            Write();
        }

        protected override void Write()
        {
            GetConfigFile(out string configPath, out string file);
            WriteFile(configPath, file);
        }

        /// <summary>
        /// Reverses Base64Encode, for example "ZW4=" gives back the UTF-8 bytes of "en".
        /// </summary>
        private static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Encodes the UTF-8 bytes of the value, so "en" becomes "ZW4="; a null value makes
        /// GetBytes throw.
        /// </summary>
        private static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        private static void GetConfigFile(out string configPath, out string file)
        {
            configPath = GTAppUtil.GetTellarexConfigFolder();
            file = Path.Combine(configPath, TellarexConfig);
        }

        /// <summary>
        /// Any failure, such as a null value or a locked file, is caught and only logged at Debug
        /// level, and entries written up to that point stay in the file.
        /// </summary>
        private void WriteFile(string configPath, string file)
        {
            try
            {
                if (!Directory.Exists(configPath))
                    Directory.CreateDirectory(configPath);
                // OpenWrite writes from the start of an existing file without truncating it, so
                // bytes from a longer earlier version may remain at the end; Read stops after the
                // stored count, so those bytes are never read.
                using (var fs = File.OpenWrite(file))
                using (var writer = new BinaryWriter(fs))
                {
                    // The count is written first, and Read relies on it to know how many key/value
                    // pairs follow.
                    writer.Write(Config.Count);
                    foreach (var kvp in Config)
                    {
                        writer.Write(kvp.Key);
                        writer.Write(Base64Encode(kvp.Value));
                    }
                }
            }
            catch (Exception e)
            {
                GTAbstractConfig.Logger.Debug(e);
            }
        }
    }
}
