using GARDENOR.Shared.DApp.Generic;

namespace GARDENOR.Shared.DB
{
    /// <summary>
    /// A project assigned to a group.
    /// </summary>
    public class GTRoleProjectDto
    {
        public long ProjectId { get; set; }
        public GTProjectType ProjectType { get; set; }
    }
}
