using Shared.DApp;
using Shared.DApp.Generic.UI;
using Shared.ViewModel;

namespace GARDENOR.Shared.DApp.CoCreate.UI
{
    /// <summary>
    /// Base of the Creo Elements/Direct (CoCreate) information panels' view models: the app and the
    /// user's config folder they show.
    /// </summary>
    public abstract class GTGenericCoCreateViewModel : GTBindableBaseNoValidation, IGTIsSortable
    {
        protected GTGenericCoCreateViewModel(IGTBaseApp app, string userConfigDir)
        {
            App = app;
            UserConfigDir = userConfigDir;
        }

        public IGTBaseApp App { get; }

        public abstract int SortPos { get; set; }

        public string UserConfigDir { get; }

        public abstract void FetchData(long id);
    }
}
