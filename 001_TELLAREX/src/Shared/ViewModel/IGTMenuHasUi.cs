namespace Shared.ViewModel;

/// <summary>
/// Menu entry that carries its own control.
/// </summary>
public interface IGTMenuHasUi
{
    object Ui { get; }
}
