using GARDENOR.Shared.DB;
using Shared.Enums.SUT;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// The global system environment as the system environment screens read and save it.
    /// </summary>
    [Collection("sut.db")]
    public class SystemEnvTests
    {
        public SystemEnvTests(GardenorDbFixture fixture)
        {
        }

        [Fact]
        public void ChangedSettingIsSavedAndTheOthersKept()
        {
            var systemEnv = GTDataBase.GetInstance().GetSystemEnv(1);
            systemEnv.DisplayLangSel = systemEnv.DisplayLangSel == GTYesNo.Yes ? GTYesNo.No : GTYesNo.Yes;
            GTDataBase.GetInstance().SaveSystemEnv(systemEnv);

            var reread = GTDataBase.GetInstance().GetSystemEnv(1);
            // TELLAREX's default interval, read across from the number column.
            Assert.Equal((systemEnv.DisplayLangSel, "120"), (reread.DisplayLangSel, reread.SyncInterval));
        }
    }
}
