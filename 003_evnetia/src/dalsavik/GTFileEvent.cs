/*
 * Copies a file-system watcher event into an immutable object, keeping the old name and path only
 * when the event is a rename.
 */
using System.IO;

// ReSharper disable once CheckNamespace
namespace dalsavik
{
    public class GTFileEvent
    {
        public WatcherChangeTypes ChangeType { get; }
        public string FullPath { get; }
        public string Name { get; }
        public string OldFullPath { get; }
        public string OldName { get; }

        public GTFileEvent(FileSystemEventArgs fileEvent)
        {
            // For any event that is not a rename, OldName and OldFullPath stay null.
            if (fileEvent is RenamedEventArgs renameEvent)
            {
                OldName = renameEvent.OldName;
                OldFullPath = renameEvent.OldFullPath;
            }

            Name = fileEvent.Name;
            FullPath = fileEvent.FullPath;
            ChangeType = fileEvent.ChangeType;
        }
    }
}
