using GARDENOR.Shared.DApp.Generic;
using Shared.DApp.Generic;

namespace GARDENOR.Shared.DB.DTO
{
    /// <summary>
    /// A project of the stage: offered for a project group, and listed in the project registry.
    /// </summary>
    public class GTProjectGroupEntryDto : IGTGenericProject
    {
        public string Description { get; set; }
        public long Id { get; set; }
        public string Name { get; set; }
        public GTProjectType ProjectType { get; set; }
        public bool IsSelected { get; set; }
    }
}
