/*
 * Maps a status row through Data Annotations, with IntId as the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.DB.Enums;

namespace Shared.DB.Model
{
    /// <summary>
    /// Status value of one status type.
    /// </summary>
    [Table("TblGardenorStatus")]
    public class GTGardenorStatusEntity
    {
        [Key]
        public long IntId { get; set; }
        /// <summary>
        /// GardenorStatusType is an enum; each row has both an int and a string value slot.
        /// </summary>
        public GTGardenorStatus GardenorStatusType { get; set; }
        public int IntValue { get; set; }
        public string TxtValue { get; set; }
    }
}
