using System.Windows.Controls;

namespace GARDENOR.Shared.DApp.Generic.UI
{
    /// <summary>
    /// The customization area of a project whose application offers nothing to customize: empty.
    /// </summary>
    public class GTGenericCustomizationUi : UserControl
    {
    }
}
