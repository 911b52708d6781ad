/*
 * Loads the sync servers from the database into bindable state: the first server flagged main
 * becomes MainServer, and every server not flagged main fills Satellites.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GARDENOR.Shared.DB;
using Shared.DB.DTO;
using Shared.ViewModel;

namespace GARDENOR.ViewModel {
    /// <summary>
    /// The stage's main sync server and its satellites.
    /// </summary>
    public class BelneVanServerResourceViewModel : GTBindableBaseNoValidation {
        private BelneVanServerDto _mainServer;

        public BelneVanServerDto MainServer {
            get => _mainServer;
            set => SetProperty(ref _mainServer, value);
        }

        public ObservableCollection<BelneVanServerDto> Satellites { get; } = new ObservableCollection<BelneVanServerDto>();

        public void FetchData() {
            // Null when no server is flagged main; any further main server after the first shows
            // up nowhere, since UpdateSatellites skips all main ones.
            MainServer = GTDataBase.GetInstance().GetSyncServers().FirstOrDefault(x => x.IsMain);
            UpdateSatellites();
        }

        public void UpdateSatellites() {
            // Clearing first makes each call replace the list rather than add to it.
            Satellites.Clear();
            foreach (var server in GTDataBase.GetInstance().GetSyncServers().Where(x => !x.IsMain)) Satellites.Add(server);
        }
    }
}
