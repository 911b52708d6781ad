/*
 * A user group by id and name, as GetAllUserGroup builds it.
 */
namespace GARDENOR.Shared.DB.DTO
{
    public class GTUserGroupDto
    {
        public long IntUserGroupId { get; set; }
        public string TxtUserGroupName { get; set; }
    }
}
