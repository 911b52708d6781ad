/*
 * Maps an access group row through Data Annotations, with IntId as the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Access group (TblAccessGroup).
    /// </summary>
    [Table("TblAccessGroup")]
    public class GTTblAccessGroup
    {
        [Key]
        public long IntId { get; set; }
        public int BlnLocked { get; set; }
        public string Img { get; set; }
        /// <summary>
        /// OldId is a non-nullable long, so a row without one reads as zero.
        /// </summary>
        public long OldId { get; set; }
        public string TxtComment { get; set; }
        public string TxtGroupName { get; set; }
    }
}
