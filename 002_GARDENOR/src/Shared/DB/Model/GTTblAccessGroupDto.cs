/*
 * Bindable model of an access group row; every setter goes through the base class's SetProperty,
 * and equality rests on IntId alone.
 */
using Shared.ViewModel;

namespace Shared.DB.Model
{
    public class GTTblAccessGroupDto : GTBindableBaseNoValidation
    {
        private bool _blnLocked;
        private string _txtComment;
        private long _intId;
        private string _txtGroupName;

        public bool BlnLocked
        {
            get => _blnLocked;
            set { SetProperty(ref _blnLocked, value); }
        }

        public string TxtComment
        {
            get => _txtComment;
            set { SetProperty(ref _txtComment, value); }
        }

        public long IntId
        {
            get => _intId;
            set { SetProperty(ref _intId, value); }
        }

        public string TxtGroupName
        {
            get => _txtGroupName;
            set { SetProperty(ref _txtGroupName, value); }
        }

        #region Equals implementation

        public override bool Equals(object obj)
        {
            // Two instances with the same IntId are equal even if name, comment or lock flag
            // differ; null or any other type is never equal.
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is GTTblAccessGroupDto dto && dto.IntId == IntId;
        }

        #endregion
    }
}
