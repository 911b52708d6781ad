/*
 * Maps a sync server row through Data Annotations: [Table] names the table and [Key] makes IntId
 * the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Sync server (TblSYNCSERVER).
    /// </summary>
    [Table("TblSYNCSERVER")]
    public class BelneVanServer
    {
        [Key]
        public long IntId { get; set; }
        /// <summary>
        /// Active and CheckSumValidate are nullable shorts, while IsMain is a non-nullable int that
        /// reads as zero when unset.
        /// </summary>
        public short? Active { get; set; }
        public short? CheckSumValidate { get; set; }
        public byte[] ConfigFile { get; set; }
        public string ConfigFileName { get; set; }
        public int IsMain { get; set; }
        public string RestBase { get; set; }
        public int SyncType { get; set; }
        public string TxtComment { get; set; }
        public string TxtPath { get; set; }
        public string TxtServername { get; set; }
    }
}
