/*
 * Maps a shadow custom group row through Data Annotations; IntId is the numeric primary key,
 * separate from the string Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Shadow copy of a custom group.
    /// </summary>
    [Table("TblShadowCustomGroup")]
    public class GTShadowCustomGroupEntity
    {
        [Key]
        public long IntId { get; set; }
        public string Description { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// IsSelected and Locked are ints rather than bools.
        /// </summary>
        public int IsSelected { get; set; }
        public int Locked { get; set; }
        public string Name { get; set; }
    }
}
