/*
 * Maps one name/value pair of an AutoCAD project through Data Annotations, with ProjectEnvAddId as
 * the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Extra environment variable of an AutoCAD project.
    /// </summary>
    [Table("TblAutoCadProjectEnvAdd")]
    public class GTTblAutoCadProjectEnvAdd
    {
        [Key]
        public long ProjectEnvAddId { get; set; }
        public string Param { get; set; }
        public string ParamValue { get; set; }
        /// <summary>
        /// ProjectId is nullable, so a row can exist without a project.
        /// </summary>
        public long? ProjectId { get; set; }
    }
}
