namespace Shared.ViewModel;

/// <summary>
/// View model that validates itself and keeps the outcome in IsValid.
/// </summary>
public abstract class GTBindableBase : GTBindableBaseNoValidation
{
    private bool _isValid;

    public bool IsValid
    {
        get => _isValid;
        protected set => SetProperty(ref _isValid, value);
    }
}
