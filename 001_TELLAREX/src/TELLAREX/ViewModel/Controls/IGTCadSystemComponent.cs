using System.Collections.Generic;
using System.Windows;

namespace TELLAREX.ViewModel.Controls;

/// <summary>
/// A CAD system the add-component wizard offers: its components' controls by translation key.
/// </summary>
public interface IGTCadSystemComponent
{
    Dictionary<string, UIElement> ComponentMap { get; set; }

    string Name { get; }
}
