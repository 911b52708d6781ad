namespace TELLAREX.ViewModel.Controls;

/// <summary>
/// Control of the add-component wizard for one kind of component.
/// </summary>
public interface IGTAddComponent
{
    bool ComponentSelected();

    bool ExistsComponent();

    /// <summary>
    /// Adds the chosen components.
    /// </summary>
    void OnDo();

    void OnLoad();

    bool Validate();
}
