using Shared.Enums.SUT;

namespace Shared.DApp
{
    /// <summary>
    /// What every project record has, whatever the application: its key, names and the locked and
    /// hidden switches.
    /// </summary>
    public interface IGTProjectConfiguration
    {
        string DisplayName { get; set; }
        GTYesNo IsHidden { get; set; }
        GTYesNo IsLocked { get; set; }
        long ProjectId { get; set; }
        string ProjectName { get; set; }
    }
}
