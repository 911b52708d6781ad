/*
 * Shows the project's tag list in a grid and turns a row selection into an Enabled toggle on the
 * tagged config. After a selection change or a toggle-button check, the project is revalidated and
 * then its template reassigned. The two paths pass false and true to ReValidateProject
 * respectively. When the grid unloads, it commits any pending row edit.
 */
using System.Windows;
using System.Windows.Controls;
using GARDENOR.Core.DApp.Creo;
using Shared.Util;
using Application = System.Windows.Application;
using DataGrid = System.Windows.Controls.DataGrid;
using UserControl = System.Windows.Controls.UserControl;

namespace GARDENOR.Shared.DApp.Creo.UI
{
    /// <summary>
    /// Interaction logic for GTTaggedItems.xaml
    /// </summary>
    public partial class GTTaggedItems : UserControl
    {
        readonly GTCreoProject _project;
        public GTTaggedItems(GTCreoProject p)
        {
            InitializeComponent();
            MyGrid.ItemsSource = p.TagList;
            this._project = p; 
        }  
        private void DataGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            DataGrid dataGrid = (DataGrid)sender;
            // Commits the row edit so values typed but not yet committed are kept when the control
            // goes away.
            dataGrid.CommitEdit(DataGridEditingUnit.Row, true);
        }

        private void MyGrid_OnSelected(object sender, RoutedEventArgs e)
        {
           var args = e as SelectionChangedEventArgs;
            if (args == null) return;
            
           // Only the first added and the first removed item are handled. An item that is not a
           // GTTaggedConfig is ignored.
           if (args.AddedItems.Count > 0) {
             var c = args.AddedItems[0] as CreoApp.DApp.Creo.GTTaggedConfig;
             if (c != null) c.Enabled = true; 
           }
           if (args.RemovedItems.Count > 0) {
             var c = args.RemovedItems[0] as CreoApp.DApp.Creo.GTTaggedConfig;
             if (c != null) c.Enabled = false;
           }
           _project.Model.ReValidateProject(false);
           _project.ReassignTemplate();
           // Clears the selection so no row stays highlighted after the toggle.
           MyGrid.UnselectAllCells();
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e) {
          _project.Model.ReValidateProject(true);
          _project.ReassignTemplate();
        }
    }
}
