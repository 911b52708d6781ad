using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Extra environment variable of a Creo Elements/Direct project.
    /// </summary>
    [Table("CEDProjectEnvAdd")]
    public class GTTblCedProjectEnvAdd
    {
        [Key]
        public long CedProjectEnvAddId { get; set; }
        public long? CedProjectId { get; set; }
        public string Param { get; set; }
        public string ParamValue { get; set; }
    }
}
