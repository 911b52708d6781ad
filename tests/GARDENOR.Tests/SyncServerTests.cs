using GARDENOR.Shared.DB;
using GARDENOR.ViewModel;
using TELLAREX.Shared.DB;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// The sync server screen's view model on the server TELLAREX sets up.
    /// </summary>
    [Collection("sut.db")]
    public class SyncServerTests
    {
        private readonly GardenorDbFixture _fixture;

        public SyncServerTests(GardenorDbFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void WebApiOfTheMainServerIsSavedAndReadBack()
        {
            GTDbSettingModifyer.SetSyncServer(_fixture.Db, @"\\server\sync", "", 0, @"D:\sync", true);
            var screen = new BelneVanServerResourceViewModel();
            screen.FetchData();

            screen.MainServer.RestBase = "http://sync.stage:8080/api";
            // What the screen's Save does when the web API box loses focus.
            GTDataBase.GetInstance().SaveSyncServer(screen.MainServer);

            var reread = new BelneVanServerResourceViewModel();
            reread.FetchData();
            Assert.Equal((@"\\server\sync", "http://sync.stage:8080/api"), (reread.MainServer.TxtPath, reread.MainServer.RestBase));
            Assert.Empty(reread.Satellites);
        }
    }
}
