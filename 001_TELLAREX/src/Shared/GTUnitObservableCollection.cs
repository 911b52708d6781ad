using System.Collections.ObjectModel;
using Shared.DB.DTO;

namespace Shared;

/// <summary>
/// The units currently chosen.
/// </summary>
public class GTUnitObservableCollection : ObservableCollection<GTUnitDto>
{
}
