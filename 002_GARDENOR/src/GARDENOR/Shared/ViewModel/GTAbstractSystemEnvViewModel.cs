/*
 * Base for view models backed by one system-environment database record. FetchData loads the
 * record and clears IsInit. After that, every PropertyChanged event writes the whole record back,
 * but only while IsInit is true. Properties set before a subclass turns IsInit on are therefore
 * not saved.
 */
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.DTO;
using Shared.DB.Enums;
using Shared.Threading;
using Shared.ViewModel;
using System.ComponentModel;

namespace GARDENOR.Shared.ViewModel
{
    public abstract class GTAbstractSystemEnvViewModel<T> : GTAbstractHasToolTipViewModel<T>
    where T : GTAbstractToolTipViewModel
    {
        private string _title;
        protected GTTblSystemEnvDto TblSystemEnv;
        protected bool IsInit;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        protected GTAbstractSystemEnvViewModel()
        {
            // Subscribes to its own change notifications, so a change to any property, Title
            // included, runs Save.
            PropertyChanged += Save;
        }

        public virtual void FetchData(long id, GTAccessGroupType type)
        {
            // Cleared before the reload so that changes raised while the new record is applied
            // don't trigger saves.
            IsInit = false;
            TblSystemEnv = GTDataBase.GetInstance().GetSystemEnv(id);
        }

        private void Save(object sender, PropertyChangedEventArgs args)
        {
            if (IsInit) GTDataBase.GetInstance().SaveSystemEnv(TblSystemEnv);
        }

        ~GTAbstractSystemEnvViewModel() {
            try{
                // Unsubscribes on the UI thread, and any exception is swallowed so it cannot
                // escape the finalizer.
                GTDispatcherHelper.CheckBeginInvokeOnUI(() => PropertyChanged -= Save);
            }catch{}
        }

    }
}
