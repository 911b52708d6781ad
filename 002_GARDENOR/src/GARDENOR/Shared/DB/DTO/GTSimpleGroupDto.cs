using Shared.DB.Model;

namespace GARDENOR.Shared.DB.DTO
{
    /// <summary>
    /// A group by id and name; two are equal when their ids are.
    /// </summary>
    public class GTSimpleGroupDto
    {
        public long Id { get; set; }
        public string Name { get; set; }

        public override bool Equals(object obj)
        {
            return obj is GTSimpleGroupDto dto && dto.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }

    public static class GTSimpleGroupDtoExtensions
    {
        public static GTSimpleGroupDto ToSimpleGroup(this GTTblAccessGroupDto group)
        {
            return new GTSimpleGroupDto { Id = group.IntId, Name = group.TxtGroupName };
        }
    }
}
