/*
 * Maps a role-to-right row through Data Annotations, with Id as the primary key and RightId and
 * RoleId as plain long columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Right of a role.
    /// </summary>
    [Table("TblRoleRightAssoc")]
    public class GTRoleRightAssoc
    {
        [Key]
        public long Id { get; set; }
        public long RightId { get; set; }
        public long RoleId { get; set; }
        public bool TxtValue { get; set; }
    }
}
