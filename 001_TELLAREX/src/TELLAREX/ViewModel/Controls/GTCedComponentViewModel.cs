/*
 * View model for two folder inputs, TsProPath and SolidPowerParts, validated through the string
 * indexer. OnLoad must run first: it records the names of the top-level subfolders of the target
 * directory. Both the indexer and Validate reject a folder whose last path segment is already
 * among those names. Folder pickers open through the command, and every property change is
 * broadcast as TellaRexComponentToAddChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages.Impl;
using Shared.Util;
using Shared.ViewModel;
using TELLAREX.Messages;
using GTAppUtil = Shared.Util.GTAppUtil;

namespace TELLAREX.ViewModel.Controls
{
    public class GTCedComponentViewModel : GTBindableBaseNoValidation
    {
        /// <summary>
        /// Top-level folder names under the target directory, filled by OnLoad. It is null until
        /// OnLoad runs, so validating a non-empty path before that throws.
        /// </summary>
        private List<string> _existingDataFolder;

        private string _solidPowerParts;

        private GTSimpleCommand _textBoxButtonCmdWithParameter;

        private string _tsProPath;

        public override string this[string columnName]
        {
            get
            {
                // Each path passes three checks in order: it is required, it must be a valid path,
                // and its last segment must not already exist. For example, TsProPath
                // "D:\in\tspro" is rejected when the target directory already has a "tspro"
                // subfolder.
                switch (columnName)
                {
                    case "TsProPath":
                        if (TsProPath.IsEmpty())
                        {
                            return GTLangUtil.GetTranslation("Validation_Required");
                        }

                        if (!TsProPath.IsEmpty() && !TsProPath.IsValidPath())
                        {
                            return GTLangUtil.GetTranslation("Validation_No_Valid_Path", Array.Empty<object>());
                        }

                        if (
                            !TsProPath.IsEmpty()
                            && _existingDataFolder.Contains(Path.GetFileName(TsProPath)))
                        {
                            return GTLangUtil.GetTranslation("Validation_Ced_Data_Already_Exists", "TSPRO", Path.GetFileName(TsProPath));
                        }

                        break;
                    case "SolidPowerParts":
                        if (SolidPowerParts.IsEmpty())
                        {
                            return GTLangUtil.GetTranslation("Validation_Required");
                        }
                        if (!SolidPowerParts.IsEmpty() && !SolidPowerParts.IsValidPath())
                        {
                            return GTLangUtil.GetTranslation("Validation_No_Valid_Path", Array.Empty<object>());
                        }
                        if (!SolidPowerParts.IsEmpty()
                            && _existingDataFolder.Contains(Path.GetFileName(SolidPowerParts)))
                        {
                            return GTLangUtil.GetTranslation("Validation_Ced_Data_Already_Exists", "SOLIDPOWERPARTS", Path.GetFileName(SolidPowerParts));
                        }

                        break;
                }


                // Null means the column has no error.
                return null;
            }
        }

        public string SolidPowerParts
        {
            get { return _solidPowerParts; }
            set { SetProperty(ref _solidPowerParts, value); }
        }

        public ICommand TextBoxButtonCmdWithParameter => _textBoxButtonCmdWithParameter ?? (_textBoxButtonCmdWithParameter = new GTSimpleCommand
        {
            CanExecuteDelegate = _ => true, ExecuteDelegate = x =>
            {
                // The command parameter selects which folder to change. Only "Tspro" and
                // "SolidPowerParts" act; any other value or a non-string does nothing.
                if (!(x is string dataComponent))
                {
                    return;
                }
                
                if (dataComponent == "Tspro")
                {
                    ChangeTsProDir();
                }
                else if (dataComponent == "SolidPowerParts")
                {
                    ChangeSolidPowerParts();
                }
            }
        });

        public string TsProPath
        {
            get { return _tsProPath; }
            set { SetProperty(ref _tsProPath, value); }
        }

        protected override void ChangeSetting(string propertyName)
        {
            // Every property change, whatever its name, is broadcast so listeners can re-check the
            // components to add.
            GTMessenger.Send<TellaRexComponentToAddChanged>();
        }

        protected static string OpenFolderDialog(string rootDir)
        {
            Microsoft.Win32.OpenFolderDialog openFolder =
                new Microsoft.Win32.OpenFolderDialog
                {
                    InitialDirectory = rootDir,
                    Multiselect = false
                };

            // ShowDialog returns a nullable bool, so anything but true, including a cancelled
            // dialog, yields null.
            return openFolder.ShowDialog() == true
                ? openFolder.FolderName
                : null;
        }

        public void OnLoad(string targetDir)
        {
            if (targetDir.IsEmpty() || !Directory.Exists(targetDir))
            {
                _existingDataFolder = new List<string>();
            }


            // A missing or empty target directory gives an empty list, so no chosen folder counts
            // as a duplicate.
            _existingDataFolder = targetDir.IsEmpty() || !Directory.Exists(targetDir)
                ? new List<string>()
                : Directory.GetDirectories(targetDir, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName)
                    .ToList();
        }

        public bool Validate(string val)
        {
            // Applies the same three rules as the indexer and returns one boolean.
            return !val.IsEmpty() && val.IsValidPath() && !_existingDataFolder.Contains(Path.GetFileName(val));
        }

        private void ChangeSolidPowerParts()
        {
            // The picker starts at the current value or, if there is none, the root directory.
            // Cancelling keeps the old value.
            string response = OpenFolderDialog(SolidPowerParts ?? GTAppUtil.GetRootDir());
            if (response == null)
            {
                return;
            }

            SolidPowerParts = response;
        }

        private void ChangeTsProDir()
        {
            // Same flow as ChangeSolidPowerParts, applied to TsProPath.
            string response = OpenFolderDialog(TsProPath ?? GTAppUtil.GetRootDir());
            if (response == null)
            {
                return;
            }

            TsProPath = response;
        }
    }
}
