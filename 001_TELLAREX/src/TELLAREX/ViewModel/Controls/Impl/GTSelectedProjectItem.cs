/*
 * View-model item for one project entry in a selection list. Its constructor derives a version
 * number, a display label, a data folder and a suggested name from an underscore-separated project
 * name. Field validation is done per property by DoChildValidation and for the whole item by
 * Validate. Both check names against the list of existing projects given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Shared.Extensions;
using Shared.i18n;

namespace TELLAREX.ViewModel.Controls.Impl
{
    public class GTSelectedProjectItem : GTAbstractSelectItem
    {
        /// <summary>
        /// The list is held by reference, so adding to it later changes later duplicate checks.
        /// </summary>
        private readonly List<string> _existingProjects;

        public GTSelectedProjectItem()
        {
            // The parameterless constructor still creates an empty list, so ExistsFolder and the
            // TargetName check do not work on a null list.
            _existingProjects = new List<string>();
        }

        public GTSelectedProjectItem(string displayName, string envName, string fullPath, List<string> existingProjects, List<string> dataFolder, string[] reportText)
        {
            _existingProjects = existingProjects;

            DisplayName = displayName;
            TargetDisplayName = string.Empty;
            TargetName = string.Empty;
            FullPath = fullPath;
            var shortDisplayName = displayName.Trim().Split('_');
            // The text after the last underscore must be at least four characters long, or
            // Substring throws. For "x_y_abcd10", the variant is "10".
            var variantName = shortDisplayName[^1].Substring(4);
            var regex = new Regex(@"\d{1,2}");
            // The version is the first one or two consecutive digits in the variant, so "10b"
            // gives "10" and "7" gives "7". With no digit the whole variant is kept, and the
            // version conversion then falls back to 10.
            var versionString = regex.IsMatch(variantName)
                ? regex.Match(variantName).Value
                : variantName.Substring(0);
            Version = ToCreoVersion(versionString);
            CreoType = "0";
            CreoTypeName = "Parametric";
            // ProjectName keeps the raw name, while DisplayName is rebuilt below into a readable
            // label.
            ProjectName = displayName;
            // A "_wt_" marker found in any letter case adds a suffix to the label, and below it
            // also adds "_wt" to the data folder name.
            DisplayName = displayName.ToLower().Contains("_wt_")
                ? $"Creo {CreoTypeName} {versionString}.0 Windchill"
                : $"Creo {CreoTypeName} {versionString}.0";
            IsChecked = false;
            // The item can be changed only if no existing project already has this raw name.
            // CheckCanBeChanged then applies its own rules to the same inputs.
            CanBeChanged = !ExistsFolder(ProjectName);
            CheckCanBeChanged(displayName, reportText, existingProjects);

            var dataFolderString = displayName.ToLower().Contains("_wt_") ? envName + "_wt" : envName;

            // ToList makes a separate copy, so changes to the caller's list do not reach
            // AllDataFolder.
            AllDataFolder = dataFolder.ToList();
            // The first data folder whose name contains the fixed prefix plus the version string
            // becomes DataDir. When IsEmpty reports the result as empty, DataDir is set to an
            // empty string.
            var findFirst = dataFolder.Find(x => x.Contains("creo" + versionString));
            DataDir = findFirst.IsEmpty() ? string.Empty : findFirst;

            SetSuggestedName(dataFolderString, ProjectName.Trim());
        }

        protected override string DoChildValidation(string columnName)
        {
            switch (columnName)
            {
                case "ProjectName":
                    if (ProjectName.IsEmpty())
                    {
                        return GTLangUtil.GetTranslation("Validation_Required");
                    }

                    break;
                case "DisplayName":
                    if (DisplayName.IsEmpty())
                    {
                        return GTLangUtil.GetTranslation("Validation_Required");
                    }

                    break;
                case "TargetName":

                    // A duplicate target name is reported before path validity, so a name that is
                    // both taken and invalid shows only the duplicate message.
                    if (_existingProjects.Contains(TargetName))
                    {
                        return GTLangUtil.GetTranslation("Validation_Project_Already_Exists", TargetName);
                    }
                    if (!TargetName.IsValidPath())
                    {
                        return GTLangUtil.GetTranslation("Validation_No_Valid_Path");
                    }

                    break;
            }

            // Returning null means the column has no error, which is also the result for any
            // column not listed here.
            return null;
        }

        protected override bool ExistsFolder(string name)
        {
            return _existingProjects.Contains(name);
        }

        public override bool Validate()
        {
            IsValid = true;
            if (ProjectName.IsEmpty())
            {
                IsValid = false;
            }

            // A target name that is still empty is not checked at all. It counts as a path problem
            // only once it is set and is either taken or not a valid path.
            var hasPathProblem = !TargetName.IsEmpty() && (ExistsFolder(TargetName) || !TargetName.IsValidPath());
            var hasSuggestionProblem = !SuggestedName.IsEmpty() && ExistsFolder(SuggestedName);

            // A path problem already fails validation below, so this check only adds a failure
            // when the raw project name exists and the suggested name is also taken.
            if (ExistsFolder(ProjectName) && (hasPathProblem || hasSuggestionProblem))
            {
                IsValid = false;
            }

            if (hasPathProblem)
            {
                IsValid = false;
            }

            if (DisplayName.IsEmpty())
            {
                IsValid = false;
            }

            // Unchecked items always pass, but IsValid still holds the computed result.
            return !IsChecked || IsValid;
        }

        private static int ToCreoVersion(string version)
        {
            try
            {
                var i = int.Parse(version);
                // Numbers above 10 get 6 added and the rest get 5, so "11" gives 17, "10" gives 15
                // and "7" gives 12. Text that does not parse gives 10.
                return i > 10 ? i + 6 : i + 5;
            }
            catch
            {
                return 10;
            }
        }

        private List<string> _allDataFolder;

        public List<string> AllDataFolder
        {
            get => _allDataFolder;
            set => SetProperty(ref _allDataFolder, value);
        }

        private string _creoType;

        public string CreoType
        {
            get => _creoType;
            set => SetProperty(ref _creoType, value);
        }

        private string _creoTypeName;

        public string CreoTypeName
        {
            get => _creoTypeName;
            set => SetProperty(ref _creoTypeName, value);
        }

        private string _dataDir;

        public string DataDir
        {
            get => _dataDir;
            set => SetProperty(ref _dataDir, value);
        }

        private string _projectDir;

        public string ProjectDir
        {
            get => _projectDir;
            set => SetProperty(ref _projectDir, value);
        }

        private string _projectName;

        public string ProjectName
        {
            get => _projectName;
            set => SetProperty(ref _projectName, value);
        }

        private string _targetDisplayName;

        public string TargetDisplayName
        {
            get => _targetDisplayName;
            set => SetProperty(ref _targetDisplayName, value);
        }
    }
}
