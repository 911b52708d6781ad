using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Sync server of a system environment, in order of Position.
    /// </summary>
    [Table("TblSYNCSERVERENVRELATION")]
    public class BelneVanServerEnvRelationEntity
    {
        [Key]
        public long IntId { get; set; }
        public int Active { get; set; }
        public long? EnvId { get; set; }
        public int? Position { get; set; }
        public long? SyncServerIntId { get; set; }
        public GTTblSystemEnv Env { get; set; }
        public BelneVanServer SyncServer { get; set; }
    }
}
