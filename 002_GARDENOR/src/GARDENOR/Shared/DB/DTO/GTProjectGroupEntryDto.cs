using GARDENOR.Shared.DApp.Generic;

namespace GARDENOR.Shared.DB.DTO
{
    /// <summary>
    /// A project of the stage offered for a project group.
    /// </summary>
    public class GTProjectGroupEntryDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public GTProjectType ProjectType { get; set; }
        public bool IsSelected { get; set; }
    }
}
