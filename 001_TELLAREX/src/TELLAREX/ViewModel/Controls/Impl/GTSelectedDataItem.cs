/*
 * Data-package item whose folder checks use the list of existing data folder names passed in.
 * Validation adds rules for the target and suggested names.
 */
using System.Collections.Generic;
using Shared.Extensions;
using Shared.i18n;


namespace TELLAREX.ViewModel.Controls.Impl
{
    public class GTSelectedDataItem : GTAbstractSelectItem
    {
        private readonly List<string> _existingDataFolder;

        public GTSelectedDataItem(string displayName, string envName, string fullPath,
            List<string> existingDataFolder, string[] reportText)
        {
            // Assigned first because the TargetName setter below calls ExistsFolder, which reads
            // this list.
            _existingDataFolder = existingDataFolder;
            DisplayName = displayName;
            TargetName = string.Empty;
            FullPath = fullPath;
            // Set after TargetName, whose setter may have ticked the item, so each new item starts
            // unticked.
            IsChecked = false;

            // Replaces the CanBeChanged value the TargetName setter just wrote.
            CheckCanBeChanged(displayName, reportText, existingDataFolder);
            SetSuggestedName(envName, DisplayName);
        }

        protected override string DoChildValidation(string columnName)
        {
            switch (columnName)
            {
                case "DisplayName":
                    if (DisplayName.IsEmpty())
                    {
                        return GTLangUtil.GetTranslation("Validation_Required");
                    }
                    break;
                case "TargetName":
                    if (ExistsFolder(TargetName))
                    {
                        return GTLangUtil.GetTranslation("Validation_Project_Already_Exists", TargetName);
                    }

                    if (!TargetName.IsValidPath())
                    {
                        return GTLangUtil.GetTranslation("Validation_No_Valid_Path");
                    }
                    break;
            }


            return null;
        }

        protected override bool ExistsFolder(string name)
        {
            return _existingDataFolder.Contains(name);
        }

        public override bool Validate()
        {
            IsValid = true;
            if (DisplayName.IsEmpty())
            {
                IsValid = false;
            }

            // An empty TargetName is never an error. Otherwise it must be free and a valid path.
            bool targetNameError = !TargetName.IsEmpty() && (ExistsFolder(TargetName) || !TargetName.IsValidPath());
            bool suggestedNameError =
                !SuggestedName.IsEmpty() && ExistsFolder(SuggestedName);

            // A taken suggested name invalidates only items whose display name already exists. For
            // example, DisplayName and SuggestedName both taken with an empty TargetName gives
            // IsValid false.
            if (ExistsFolder(DisplayName) && (targetNameError || suggestedNameError))
            {
                IsValid = false;
            }

            if (targetNameError)
            {
                IsValid = false;
            }

            // Unticked items always pass, whatever IsValid holds.
            return !IsChecked || IsValid;
        }
    }
}
