/*
 * Base for a key/value settings store kept in a string dictionary. The constructor calls the
 * derived Read to load settings and registers SaveAtEnd for the pre-shutdown message so the store
 * is saved before exit. Set and Remove write the whole store through Write after every change, and
 * Set also sends a GTConfigChangeMessage.
 */
using System.Collections.Generic;
using GARDENOR.Context;
using CommunityToolkit.Mvvm.Messaging;
using NLog;
using Shared.Messages;
using Shared.Messages.Impl;

namespace Shared.Config
{
    public abstract class GTAbstractConfig
    {
        protected static readonly Logger Logger = LogManager.GetLogger(typeof(GTAbstractConfig).ToString());

        protected readonly GTAppContext _appContext;
        /// <summary>
        /// Initialized at declaration, so it already exists when the base constructor calls Read.
        /// </summary>
        protected Dictionary<string, string> Config = new Dictionary<string, string>();

        protected GTAbstractConfig(GTAppContext appContext)
        {
            _appContext = appContext;

            // Read is virtual and runs inside the base constructor, before the derived constructor
            // body, so overrides must not rely on state set up there.
            Read();

            GTMessenger.Register<GTPreShutdownMessage>(this, SaveAtEnd);
        }

        public string Get(string key, string defaultValue = null)
        {
            // A missing key returns defaultValue, which is null unless the caller passes one.
            if (!Config.TryGetValue(key, out string value))
                return defaultValue;

            return value;
        }

        public void Remove(string key)
        {
            // The store is written even when the key was not present.
            if (Config.ContainsKey(key)) Config.Remove(key);
            Write();
        }

        public void Set(string key, string value)
        {
            Logger.Debug("Set {0} to {1}", key, value);

            // The indexer adds or replaces the key, so a repeated key keeps only the latest value.
            Config[key] = value;
            Write();

            // The message gets the new value twice: once as passed in and once read back from the
            // dictionary after the write.
            GTMessenger.Send(new GTConfigChangeMessage(key, value, Config[key]));
        }

        protected abstract void Read();
        protected abstract void SaveAtEnd(object recipient, GTPreShutdownMessage obj);
        protected abstract void Write();
    }
}
