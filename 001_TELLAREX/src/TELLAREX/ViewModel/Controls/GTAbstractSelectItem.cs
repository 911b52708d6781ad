/*
 * Base class for a folder item that the user can tick for copying under a target name. Subclasses
 * supply ExistsFolder, Validate and DoChildValidation. The TargetName setter and ChangeSetting
 * keep IsChecked, CanBeChanged and SuggestedName in step, and they announce changes through
 * GTMessenger. GTSelectedDataItem calls CheckCanBeChanged and SetSuggestedName after setting its
 * properties; these fill in the fallback name that is used when the item is ticked with an empty
 * SuggestedName.
 */
using System.Collections.Generic;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages.Impl;
using Shared.ViewModel;
using TELLAREX.Messages;

namespace TELLAREX.ViewModel.Controls
{
    public abstract class GTAbstractSelectItem : GTBindableBase, IGTHasValidator
    {
        private bool _canBeChanged;
        private string _displayName;
        private string _fullPath;
        private bool _isChecked;
        private string _suggestedName;
        private string _targetName;
        /// <summary>
        /// Fallback name computed by SetSuggestedName. It is copied into SuggestedName when the
        /// item is ticked while SuggestedName is empty.
        /// </summary>
        private string _targetNameSuggested;
        private int _version;

        public bool CanBeChanged
        {
            get { return _canBeChanged; }
            set { SetProperty(ref _canBeChanged, value); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
        }

        public override string Error => null;
        public string FullPath
        {
            get { return _fullPath; }
            set { SetProperty(ref _fullPath, value); }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { SetProperty(ref _isChecked, value); }
        }

        public override string this[string columnName]
        {
            get
            {
                if ("DisplayName" == columnName)
                {
                    if (DisplayName.IsEmpty())
                    {
                        return GTLangUtil.GetTranslation("Validation_Required");
                    }
                }
                return DoChildValidation(columnName);
            }
        }

        public string SuggestedName
        {
            get { return _suggestedName; }
            set { SetProperty(ref _suggestedName, value); }
        }

        public string TargetName
        {
            get { return _targetName; }
            set
            {
                string oldValue = _targetName;
                // Stops when the value did not change, so a repeated assignment neither re-ticks
                // the item nor resends the message.
                if (!SetProperty(ref _targetName, value))
                {
                    return;
                }

                // The item is unticked only when the display name already exists as a folder and
                // the new target is empty or also taken. For example, an existing DisplayName with
                // an existing TargetName gives false, while any free target gives true.
                bool newIsEmpty = value.IsEmpty() || ExistsFolder(value);
                if (ExistsFolder(DisplayName) && newIsEmpty)
                {
                    IsChecked = false;
                }
                else
                {
                    IsChecked = true;
                }

                // The change is announced when the target enters or leaves the set of existing
                // folder names.
                if (ExistsFolder(value) || ExistsFolder(oldValue))
                {
                    GTMessenger.Send<TellaRexComponentToAddChanged>();
                }

                CanBeChanged = IsChecked;
            }
        }

        public int Version
        {
            get { return _version; }
            set { SetProperty(ref _version, value); }
        }

        public abstract bool Validate();


        protected override void ChangeSetting(string propertyName)
        {
            switch (propertyName)
            {
                // Returns before Validate, since Validate itself assigns IsValid.
                case "IsValid":
                    GTMessenger.Send(new TELLAREXComponentToAddInvalid(IsValid));
                    return;
                case "IsChecked":
                    // Ticking restores the user's SuggestedName or, if it is empty, the computed
                    // fallback. Unticking clears it, so a later tick uses the fallback.
                    string newValue = SuggestedName.IsEmpty() ? _targetNameSuggested : SuggestedName;
                    SuggestedName = IsChecked ? newValue : string.Empty;
                    GTMessenger.Send<TellaRexComponentToAddChanged>();
                    break;
            }

            // sets IsValid
            Validate();
        }

        protected abstract string DoChildValidation(string columnName);

        protected void CheckCanBeChanged(string name, string[] reportText, List<string> existingFolders)
        {
            // Starts from whether the name is free. A non-empty report then replaces that result:
            // the item is changeable only if no report line contains both the name and some
            // existing folder name.
            CanBeChanged = !ExistsFolder(name);
            if (reportText.Length == 0)
            {
                return;
            }

            CanBeChanged = !System.Array.Exists(reportText,
                x => x.Contains(name) && existingFolders.Exists(x.Contains));
        }

        protected abstract bool ExistsFolder(string name);

        protected void SetSuggestedName(string envName, string currentName)
        {
            _targetNameSuggested = envName;
            if (!ExistsFolder(_targetNameSuggested))
            {
                return;
            }

            // Used only when envName is taken. For example, with envName "dev" and currentName
            // "data_creo7p", the last part "creo7p" becomes "c7", giving "dev_c7".
            string[] parts = currentName.Split('_');
            string looking = parts[parts.Length - 1];
            _targetNameSuggested =
                $"{envName}_{looking.Replace("creo", "c").Replace("p", "")}";
            if (ExistsFolder(_targetNameSuggested))
            {
                SetSuggestedNameWithCounter(_targetNameSuggested);
            }
        }

        protected void SetSuggestedNameWithCounter(string name)
        {
            // Appends _1, _2 and so on until the name is free. For example, with "dev_c7" and
            // "dev_c7_1" taken, the result is "dev_c7_2".
            int counter = 1;
            while (ExistsFolder(_targetNameSuggested))
            {
                _targetNameSuggested = $"{name}_{counter}";
                counter++;
            }
        }
    }
}
