/*
 * Maps a shadow user row through Data Annotations, with IntId as the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Shadow copy of a user.
    /// </summary>
    [Table("TblShadowUser")]
    public class GTShadowUserEntity
    {
        [Key]
        public long IntId { get; set; }
        public int BlnLocked { get; set; }
        /// <summary>
        /// ObjectSid is kept as a string; the three TxtSutAlias columns are separate strings with
        /// no length attributes.
        /// </summary>
        public string ObjectSid { get; set; }
        public string TxtComment { get; set; }
        public string TxtSutAlias { get; set; }
        public string TxtSutAliasLong { get; set; }
        public string TxtSutAliasShort { get; set; }
    }
}
