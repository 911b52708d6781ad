/*
 * Maps a Creo licence server row through Data Annotations, with IntId as the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Creo licence server.
    /// </summary>
    [Table("TblCreoLicServer")]
    public class GTTblCreoLicServer
    {
        [Key]
        public long IntId { get; set; }
        /// <summary>
        /// Behavior and BackupBehavior are plain ints, and IsBackup is an int rather than a bool.
        /// </summary>
        public int BackupBehavior { get; set; }
        public int Behavior { get; set; }
        public string Comment { get; set; }
        public string CreoLicServer { get; set; }
        public string DisplayName { get; set; }
        public int IsBackup { get; set; }
        public int Locked { get; set; }
        public int SortPos { get; set; }
    }
}
