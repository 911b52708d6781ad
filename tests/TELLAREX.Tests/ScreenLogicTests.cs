using Newtonsoft.Json;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Wizard;
using Xunit;

namespace TELLAREX.Tests
{
    /// <summary>
    /// The wizards' view models as the screens use them, where no WPF type is on the path (a stage's
    /// GARDENOR.exe is stood for by an assembly of a known version: xunit.assert 2.9, Newtonsoft.Json
    /// 13.0). GTMainViewModel (a WPF Visibility field), GTViewModelLocator (registers it),
    /// GTWizardViewModel.OpenWizard (MessageBox in its body) and CanBeMigrated past its first rule
    /// (typeof(App) in a static field) load WPF and are not reachable on Linux.
    /// </summary>
    public class ScreenLogicTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        [Fact]
        public void InstallationOlderThan11IsNotOfferedForMigration()
        {
            var depot = Stage("installdepot", "gardenor_10", typeof(Assert));

            var model = new GTAddComponentViewModel { InstallDepot = depot };

            Assert.Empty(model.AviInstallations);
            Assert.Empty(model.AviInstallationsDict);
        }

        [Fact]
        public void EachReadOfTheInstallDepotAnnouncesItsVersionList()
        {
            var depot = Stage("installdepot", "gardenor_10", typeof(Assert));
            var model = new GTAddComponentViewModel { InstallDepot = depot };
            var changed = new List<string>();
            model.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

            model.InstallDepot = depot;
            model.InstallDepot = Path.Combine(_dir, "missing");

            Assert.Equal(2, changed.Count(name => name == nameof(model.AviInstallationsDict)));
        }

        [Fact]
        public void ModifyWizardListsOnlyEnvironmentsFrom11On()
        {
            Stage("caddepot", "old", typeof(Assert));
            var pool = Stage("caddepot", "prod", typeof(JsonConvert));
            Directory.CreateDirectory(Path.Combine(pool, "no_stage"));

            var model = new GTEditSynchronizationWizardViewModel { CadPoolPath = pool };

            var env = Assert.Single(model.AviCadPoolEnvs);
            Assert.StartsWith("prod | Version 13.0", env);
        }

        [Fact]
        public void CedDirectoryWhoseNameIsAlreadyInTheEnvironmentIsRefused()
        {
            var data = Path.Combine(_dir, "prod", "elements_direct", "data");
            Directory.CreateDirectory(Path.Combine(data, "tspro"));
            var model = new GTCedComponentViewModel();
            model.OnLoad(data);

            model.TsProPath = Path.Combine(_dir, "pex", "tspro");

            Assert.False(model.Validate(model.TsProPath));
            Assert.True(model.Validate(Path.Combine(_dir, "pex", "solidpowerparts")));
            Assert.False(model.Validate(""));
        }

        /// <summary>
        /// &lt;dir&gt;\&lt;depot&gt;\&lt;name&gt;\software\GARDENOR.exe, a copy of the assembly of
        /// type; gives the depot folder.
        /// </summary>
        private string Stage(string depot, string name, Type type)
        {
            var software = Path.Combine(_dir, depot, name, "software");
            Directory.CreateDirectory(software);
            File.Copy(type.Assembly.Location, Path.Combine(software, "GARDENOR.exe"));
            return Path.Combine(_dir, depot);
        }
    }
}
