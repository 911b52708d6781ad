using Shared.ViewModel;

namespace Shared;

/// <summary>
/// A selectable language: Key is its code, Name its display name.
/// </summary>
public class GTLangItem : GTBindableBaseNoValidation
{
    private bool _isChecked;

    public GTLangItem(string name, string key)
    {
        Name = name;
        Key = key;
    }

    public bool IsChecked
    {
        get => _isChecked;
        set => SetProperty(ref _isChecked, value);
    }

    public string Key { get; }
    public string Name { get; }
}
