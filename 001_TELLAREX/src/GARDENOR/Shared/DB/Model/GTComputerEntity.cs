/*
 * Maps a computer row through Data Annotations, with IntComputerId as the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Computer (TblCOMPUTER).
    /// </summary>
    [Table("TblCOMPUTER")]
    public class GTComputerEntity
    {
        [Key]
        public long IntComputerId { get; set; }
        public int BlnLocked { get; set; }
        /// <summary>
        /// IntComputerGroupId is nullable, so a computer can exist without a group id.
        /// </summary>
        public long? IntComputerGroupId { get; set; }
        public string TxtComment { get; set; }
        public string TxtComputerName { get; set; }
    }
}
