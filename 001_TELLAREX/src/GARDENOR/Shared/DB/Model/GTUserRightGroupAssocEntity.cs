/*
 * Entity mapping of TblUserRightGroupAssociation: each row links one user to one right group by
 * id, with its own lock switch and comment.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// User in a right group.
    /// </summary>
    [Table("TblUserRightGroupAssociation")]
    public class GTUserRightGroupAssocEntity
    {
        [Key]
        public long IntId { get; set; }
        public int BlnLocked { get; set; }
        public long IntRightGroupId { get; set; }
        public long IntUserId { get; set; }
        public string TxtComment { get; set; }
    }
}
