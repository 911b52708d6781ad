/*
 * View-model item for one selectable entry that checks against a list of existing names. The entry
 * is locked when the file name of its full path is already in that list. It reports no field
 * errors and always passes whole-item validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace TELLAREX.ViewModel.Controls.Impl
{
    public class GTSelectedTkItem : GTAbstractSelectItem
    {
        private readonly List<string> _existingTk;

        public GTSelectedTkItem(string displayName, string fullPath, List<string> existingTk)
        {
            _existingTk = existingTk;
            DisplayName = displayName;
            FullPath = fullPath;
            IsChecked = false;
            // Only the last path segment is compared, so "C:\a\tk1" is locked when "tk1" is in the
            // list.
            CanBeChanged = !existingTk.Contains(Path.GetFileName(fullPath));
        }

        protected override string DoChildValidation(string columnName)
        {
            return null;
        }

        protected override bool ExistsFolder(string name)
        {
            return _existingTk.Contains(name);
        }

        public override bool Validate()
        {
            return true;
        }
    }
}
