using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Core;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.Model;
using GARDENOR.Shared.ViewModel.Group;
using GARDENOR.ViewModel;
using Microsoft.Extensions.DependencyInjection;
using Shared.Messages;
using Shared.Messages.Impl;
using TELLAREX.Shared.DB;
using TELLAREX.Tests;
using TELLAREX.Worker;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// A stage's sut.db made by TELLAREX (its migrations and its global system environment), which
    /// GTDataBase is pointed at as the program does it (GTDbSelectedMessage), and the services
    /// GARDENOR's start puts into Ioc.
    /// </summary>
    public sealed class GardenorDbFixture : IDisposable
    {
        private readonly SutDbFixture _sut = new();

        public GardenorDbFixture()
        {
            Db = _sut.NewDb();
            GTDbWorker.DoEfMigrations(SutDbFixture.ConnectionString(Db));
            GTDbSettingModifyer.CreateGlobalSystemEnv(Db);
            // GTDataBase listens for the database the program selects.
            _ = GTDataBase.GetInstance();
            GTMessenger.Send(new GTDbSelectedMessage(Path.GetDirectoryName(Db), Path.GetFileName(Db), 0));

            Ioc.Default.ConfigureServices(new ServiceCollection()
                .AddSingleton<GTProjectRegistry>()
                .AddSingleton<GTRoleProjectViewModel>()
                .AddSingleton<GTProjectGroupEntryViewModel>()
                .AddSingleton<GTUserGroupEntryViewModel>()
                .AddSingleton<GTComputerGroupEntryViewModel>()
                .AddSingleton<GTLdapGroupEntryViewModel>()
                .AddSingleton<GTLdapUserViewModel>()
                .BuildServiceProvider());
        }

        public string Db { get; }

        public SutEntities Context() => GTDataBase.GetInstance().Open();

        public void Dispose()
        {
            _sut.Dispose();
        }
    }

    [CollectionDefinition("sut.db")]
    public class SutDbCollection : ICollectionFixture<GardenorDbFixture>
    {
    }
}
