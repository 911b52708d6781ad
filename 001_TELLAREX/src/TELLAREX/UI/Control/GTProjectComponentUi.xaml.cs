/*
 * Lists projects for selection on their own, not tied to any data package, with the data-directory
 * column shown. OnLoad asks the embedded projects control for every project and shows them ordered
 * by the number in their data directory. OnDo passes the same list back to that control, and
 * Validate reports whether it has errors.
 */
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Controls.Impl;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace TELLAREX.UI.Control
{
    /// <summary>
    /// Interaction logic for GTProjectComponentUi.xaml
    /// </summary>
    public partial class GTProjectComponentUi : UserControl, IGTAddComponent
    {
        public GTValidationList<GTSelectedProjectItem> AllProjectsFolder { get; set; }
        public GTProjectComponentUi()
        {
            InitializeComponent();
            AllProjectsFolder = new GTValidationList<GTSelectedProjectItem>();
            ProjectsControl.IsDataDirColumnVisible = true;
        }

        public bool ComponentSelected()
        {
            return AllProjectsFolder.Exists(x => x.IsChecked);
        }

        public bool ExistsComponent()
        {
            return AllProjectsFolder.Any();
        }
        
        public void OnDo()
        {
            ProjectsControl.OnDo(AllProjectsFolder);
        }

        public void OnLoad()
        {
            // An empty string is passed where the data-package control passes each package's
            // folder name.
            AllProjectsFolder = ProjectsControl.OnLoad("");

            try
            {
                // For example, "sut_creo10" sorts after "sut_creo9"; names that int.Parse cannot
                // read fall back to the control's own order.
                ProjectsControl.AllProjectFolder = new ObservableCollection<GTSelectedProjectItem>(AllProjectsFolder.OrderBy(x => int.Parse(x.DataDir.Replace("sut_creo", ""))));
            }
            catch
            {
                //when datadir didnt use parttamplate-number 
                ProjectsControl.AllProjectFolder = new ObservableCollection<GTSelectedProjectItem>(AllProjectsFolder);
            }

        }

        public bool Validate()
        {
            // True only when no project reports an error.
            return !AllProjectsFolder.HasErrors();
        }
    }
}
