using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.DB.Enums;

namespace Shared.DB.Model
{
    /// <summary>
    /// Use of an access group by a user.
    /// </summary>
    [Table("TblAccessGroupUsage")]
    public class GTAccessGroupUsageEntity
    {
        [Key]
        public long IntId { get; set; }
        public long? GroupId { get; set; }
        public GTAccessGroupType UsageType { get; set; }
        public long? UserId { get; set; }
    }
}
