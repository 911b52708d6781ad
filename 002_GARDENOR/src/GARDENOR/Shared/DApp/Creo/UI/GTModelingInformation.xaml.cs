/*
 * Shows a modeling view bound to the GTModelingViewModel given to its constructor; the model only
 * accepts a GTModelingApp, and its FetchData ignores the id.
 */
using System.Windows.Controls;
using GARDENOR.Shared.DApp.CoCreate.UI;

namespace GARDENOR.Shared.DApp.Creo.UI
{
  public partial class GTModelingInformation : UserControl
  {
    public GTModelingInformation(GTModelingViewModel model)
    {
      InitializeComponent();
      // Bindings declared in the markup take the passed model as their source.
      DataContext = model;
    }
  }

  public class GTModelingViewModel : GTGenericCoCreateViewModel
  {
    public override int SortPos { get; set; }

    public GTModelingViewModel(Core.DApp.CoCreate.GTModelingApp app, string userConfigDir) : base(app, userConfigDir)
    {
    }

    public override void FetchData(long id)
    {
    }
  }
}
