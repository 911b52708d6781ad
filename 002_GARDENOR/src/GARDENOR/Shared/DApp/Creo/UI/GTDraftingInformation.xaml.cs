/*
 * Shows a drafting view whose markup bindings read from the GTDraftingViewModel given to the
 * constructor; that model's FetchData ignores the id and loads nothing.
 */
using System.Windows.Controls;
using GARDENOR.Shared.DApp.CoCreate.UI;

namespace GARDENOR.Shared.DApp.Creo.UI
{
  public partial class GTDraftingInformation : UserControl
  {
    public GTDraftingInformation(GTDraftingViewModel model)
    {
      InitializeComponent();
      // Bindings declared in the markup take the passed model as their source.
      DataContext = model;
    }
  }

  public class GTDraftingViewModel : GTGenericCoCreateViewModel
  {
    public override int SortPos { get; set; }

    public GTDraftingViewModel(global::Shared.DApp.IGTBaseApp app, string userConfigDir) : base(app, userConfigDir)
    {
    }

    public override void FetchData(long id)
    {
    }
  }
}
