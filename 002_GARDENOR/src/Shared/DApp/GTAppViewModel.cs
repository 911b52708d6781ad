using Shared.ViewModel;

namespace Shared.DApp
{
    /// <summary>
    /// Base of the applications' view models.
    /// </summary>
    public abstract class GTAppViewModel : GTBindableBaseNoValidation, IGTAppViewModel
    {
    }
}
