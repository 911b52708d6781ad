/*
 * Maps a git user row through Data Annotations, with IntId as the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// User of the stage's git server.
    /// </summary>
    [Table("TblGitUser")]
    public class GTGitUserEntity
    {
        [Key]
        public long IntId { get; set; }
        public string Comment { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Password is an ordinary string column with no length or format attribute.
        /// </summary>
        public string Password { get; set; }
        public string UserName { get; set; }
    }
}
