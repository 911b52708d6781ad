/*
 * Entity mapping of TblPROJECTENVADD; each row holds one parameter name and its value for a
 * project.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Extra environment variable of a Creo project.
    /// </summary>
    [Table("TblPROJECTENVADD")]
    public class GTTblProjectEnvAdd
    {
        [Key]
        public long IntProjectEnvAddId { get; set; }
        /// <summary>
        /// Nullable, so a row may have no project.
        /// </summary>
        public long? IntProjectId { get; set; }
        public string TxtParam { get; set; }
        [StringLength(3072)]
        public string TxtParamValue { get; set; }
    }
}
