using Shared.DApp;
using Shared.Enums.SUT;

namespace GARDENOR.Shared.DB.DTO
{
    /// <summary>
    /// A Creo project record (TblPROJECT) as its builder reads it.
    /// </summary>
    public class GTCreoProjectDto : IGTProjectConfiguration
    {
        public string DisplayName { get; set; }
        public GTYesNo IsHidden { get; set; }
        public GTYesNo IsLocked { get; set; }
        public long ProjectId { get; set; }
        public string ProjectName { get; set; }
    }
}
