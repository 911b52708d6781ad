/*
 * Keeps a bindable description of one file on disk and of a sibling file with ".old" appended to
 * its path. Setting FilePath derives every other text property. Each group of derived values sits
 * in its own try block, so a failure blanks only that group and never reaches the caller.
 * SaveRestoreUi is plain storage that raises no change notification.
 */
using System;
using System.IO;
using System.Windows;
using GARDENOR.Sync;
using NLog;
using Shared.Util;
using Shared.ViewModel;

namespace GARDENOR.Shared.DApp.CoCreate.UI
{
    public class GTModelingUiFile : GTBindableBaseNoValidation
    {
        string _filePath;
        public string FilePath
        {
            get => _filePath;
            set
            {
                // Stores the path first so the steps below read the new _filePath. No equality
                // check guards them, so they run on every assignment, even when the value is the
                // same.
                SetProperty(ref _filePath, value);
                try
                {
                    FileName = Path.GetFileName(_filePath);
                }
                catch (Exception e)
                {
                    FileName = string.Empty;
                }
                try
                {
                    // For "C:\m\part.prt", FileName becomes "part.prt" and the parent comes from
                    // GTPathUtil. A null result falls back to an empty string.
                    FileDestination = GTPathUtil.GetParentDirectory(_filePath) ?? string.Empty;
                }
                catch (Exception e)
                {
                    FileDestination = string.Empty;
                }
                try
                {
                    var fileInfo = new FileInfo(_filePath);
                    // FileInfo.Length throws when the file does not exist, so a missing file
                    // leaves both size and date empty instead of a default timestamp.
                    FileLength = BelneVanFileUtil.GetSizeWithUnit(fileInfo.Length);
                    ChangeDate = fileInfo.LastWriteTime.ToString();
                }
                catch (Exception e)
                {
                    FileLength = string.Empty;
                    ChangeDate = string.Empty;
                }
                try
                {
                    // For "C:\m\part.prt", this reads "C:\m\part.prt.old". If it is absent, Length
                    // throws and both old values are blanked.
                    var oldFileInfo = new FileInfo(_filePath + ".old");
                    OldFileLength = BelneVanFileUtil.GetSizeWithUnit(oldFileInfo.Length);
                    OldChangeDate = oldFileInfo.LastWriteTime.ToString();
                }
                catch (Exception e)
                {
                    OldFileLength = string.Empty;
                    OldChangeDate = string.Empty;
                }
            }
        }

        string _fileName;
        public string FileName
        {
            get => _fileName;
            set => SetProperty(ref _fileName, value);
        }

        string _fileDestination;
        public string FileDestination
        {
            get => _fileDestination;
            set => SetProperty(ref _fileDestination, value);
        }

        string _fileLength;
        public string FileLength
        {
            get => _fileLength;
            set => SetProperty(ref _fileLength, value);
        }

        string _changeDate;
        public string ChangeDate
        {
            get => _changeDate;
            set => SetProperty(ref _changeDate, value);
        }
        string _oldFileLength;
        public string OldFileLength
        {
            get => _oldFileLength;
            set => SetProperty(ref _oldFileLength, value);
        }

        string _oldChangeDate;
        public string OldChangeDate
        {
            get => _oldChangeDate;
            set => SetProperty(ref _oldChangeDate, value);
        }

        UIElement _saveRestoreUi;
        public UIElement SaveRestoreUi
        {
            get => _saveRestoreUi;
            // Skips SetProperty, so bindings are not told when this value changes after they first
            // read it.
            set =>_saveRestoreUi = value;
        }

        public GTModelingUiFile(string filePath)
        {
            // Runs the FilePath setter, so all derived properties are filled during construction.
            FilePath = filePath;
        }
    }
}
