/*
 * Adds one TSPRO directory, whose path GTCedComponentViewModel holds, to the environment's Creo
 * Elements/Direct data. Both view models come from Ioc in the constructor, and OnLoad and OnDo do
 * nothing when either is missing. OnLoad gives the model the environment's elements_direct\data
 * folder. OnDo copies the TSPRO path there through GTFileWorker.CreateCedDataDir and writes an
 * install report.
 */
using System.IO;
using CommunityToolkit.Mvvm.DependencyInjection;
using TELLAREX.ViewModel.Controls;
using TELLAREX.Worker;

namespace TELLAREX.UI.Control
{
    /// <summary>
    /// Interaction logic for GTTsProComponentUi.xaml: adds a TSPRO directory to the Creo
    /// Elements/Direct data of the environment, like GTSolidPowerPartsComponentUi does for the parts.
    /// </summary>
    public partial class GTTsProComponentUi : IGTAddComponent
    {
        private readonly GTAddComponentViewModel _baseModel;
        private readonly GTCedComponentViewModel _model;

        public GTTsProComponentUi()
        {
            this.InitializeComponent();
            _model = Ioc.Default.GetService<GTCedComponentViewModel>();
            _baseModel = Ioc.Default.GetService<GTAddComponentViewModel>();
        }

        public bool ComponentSelected()
        {
            // There is no separate checkbox: the component counts as chosen when its TSPRO path
            // validates.
            return this.Validate();
        }

        public bool ExistsComponent()
        {
            // The component is always offered, whatever the installation holds.
            return true;
        }

        public void OnDo()
        {
            if (_model == null || _baseModel == null)
            {
                return;
            }

            // Example: CurrentEnv "dev | Development" gives CadPoolPath\dev.
            var targetDir = Path.Combine(_baseModel.CadPoolPath, _baseModel.CurrentEnv.Split('|')[0].Trim());

            GTFileWorker.CreateCedDataDir(_model.TsProPath, targetDir);

            GTInstallReportWriter.WriteInstallReport(targetDir, "Creo Elements/Direct", "TSPRO", [(_model.TsProPath, string.Empty)]);
        }

        public void OnLoad()
        {
            if (_model == null || _baseModel == null)
            {
                return;
            }

            var targetDir = Path.Combine(_baseModel.CadPoolPath, _baseModel.CurrentEnv.Split('|')[0].Trim());

            _model.OnLoad(Path.Combine(targetDir, "elements_direct", "data"));
        }

        public bool Validate()
        {
            // False when no GTCedComponentViewModel is registered.
            return _model != null && _model.Validate(_model.TsProPath);
        }
    }
}
