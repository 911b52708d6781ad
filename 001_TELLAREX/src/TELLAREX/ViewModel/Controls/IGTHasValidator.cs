namespace TELLAREX.ViewModel.Controls;

public interface IGTHasValidator
{
    /// <summary>
    /// True when the item passes.
    /// </summary>
    bool Validate();
}
