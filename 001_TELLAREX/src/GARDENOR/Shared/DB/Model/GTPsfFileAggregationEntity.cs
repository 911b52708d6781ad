using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Access of a user to a PSF key.
    /// </summary>
    [Table("TblPsfFileAggregation")]
    public class GTPsfFileAggregationEntity
    {
        [Key]
        public long IntId { get; set; }
        public int AccessType { get; set; }
        public long PsfKeyId { get; set; }
        public long UserId { get; set; }
    }
}
