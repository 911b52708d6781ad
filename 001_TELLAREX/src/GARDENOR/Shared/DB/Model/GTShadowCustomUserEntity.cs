/*
 * Maps a shadow custom user row through Data Annotations; IntId is the numeric primary key, while
 * Id is a separate string column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Shadow copy of a custom user.
    /// </summary>
    [Table("TblShadowCustomUser")]
    public class GTShadowCustomUserEntity
    {
        [Key]
        public long IntId { get; set; }
        public string Alias { get; set; }
        public string AlternateUserName1 { get; set; }
        public string Comment { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// Id is a string, the same type as UserId in GTCustomUserGroupAssocEntity.
        /// </summary>
        public string Id { get; set; }
        public int Locked { get; set; }
        public string Name { get; set; }
    }
}
