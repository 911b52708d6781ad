/*
 * Add-component page for Creo Elements/Direct SOLIDPOWERPARTS data. It resolves the add-component
 * and CED view models from Ioc. It then derives the environment directory as CadPoolPath plus the
 * text before the first '|' of CurrentEnv. OnLoad hands the elements_direct\data path to the CED
 * model, Validate delegates to the model's check of SolidPowerParts, and OnDo creates the data
 * directory and then writes the install report.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using CommunityToolkit.Mvvm.DependencyInjection;
using TELLAREX.ViewModel.Controls;
using TELLAREX.Worker;

namespace TELLAREX.UI.Control
{
    /// <summary>
    /// Interaction logic for GTSolidPowerPartsComponentUi.xaml.
    /// </summary>
    [SuppressMessage("SonarAnalyzer.CSharp", "S110", Justification = "Necessary")]
    public partial class GTSolidPowerPartsComponentUi : IGTAddComponent
    {
        private readonly GTAddComponentViewModel _baseModel;
        private readonly GTCedComponentViewModel _model;

        public GTSolidPowerPartsComponentUi()
        {
            this.InitializeComponent();
            // Both view models may be null when they are not registered; OnDo, OnLoad and Validate
            // check this before use.
            _model = Ioc.Default.GetService<GTCedComponentViewModel>();
            _baseModel = Ioc.Default.GetService<GTAddComponentViewModel>();
        }

        /// <summary>
        /// Selection counts as valid exactly when Validate passes.
        /// </summary>
        public bool ComponentSelected()
        {
            return this.Validate();
        }

        public bool ExistsComponent()
        {
            // Always reports the component as present.
            return true;
        }

        public void OnDo()
        {
            if (_model == null || _baseModel == null)
            {
                return;
            }

            var targetDir = Path.Combine(_baseModel.CadPoolPath, _baseModel.CurrentEnv.Split('|')[0].Trim());
            
            // Create the data directory
            GTFileWorker.CreateCedDataDir(_model.SolidPowerParts, targetDir);
            
            // Start the report writer
            this.StartReportWriter(targetDir, _model.SolidPowerParts);
        }

        public void OnLoad()
        {
            if (_model == null || _baseModel == null)
            {
                return;
            }

            var targetDir = Path.Combine(_baseModel.CadPoolPath, _baseModel.CurrentEnv.Split('|')[0].Trim());

            // The model loads from <target>\elements_direct\data.
            _model.OnLoad(Path.Combine(targetDir, "elements_direct", "data"));
        }

        public bool Validate()
        {
            // A missing model makes validation fail instead of throwing.
            if (_model == null)
            {
                return false;
            }

            var validationState = _model.Validate(_model.SolidPowerParts);

            return validationState;
        }
        
        // Logging is not required
        private void StartReportWriter(string targetDir, string solidPowerParts)
        {
            // The report gets a single entry: the SOLIDPOWERPARTS value as original name with an
            // empty new name.
            var projectInfos = new List<(string OriginalName, string NewName)>
            {
                (solidPowerParts, string.Empty)
            };
            GTInstallReportWriter.WriteInstallReport(targetDir, "Creo Elements/Direct", "SOLIDPOWERPARTS", projectInfos);
        }
    }
}
