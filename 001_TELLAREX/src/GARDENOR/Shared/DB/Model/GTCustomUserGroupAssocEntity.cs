using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Custom user in a custom group, by their string Ids.
    /// </summary>
    [Table("TblCustomUserGroupAssoc")]
    public class GTCustomUserGroupAssocEntity
    {
        [Key]
        public long IntId { get; set; }
        public string GroupId { get; set; }
        public string UserId { get; set; }
    }
}
