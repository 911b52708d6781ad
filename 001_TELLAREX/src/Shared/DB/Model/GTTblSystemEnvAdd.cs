/*
 * The entity for one row of TblSYSTEMENVADD, a parameter name and value linked to a system
 * environment by the nullable IntSystemEnvId; equality and hashing go by the primary key alone.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    [Table("TblSYSTEMENVADD")]
    public sealed class GTTblSystemEnvAdd
    {
        [Key]
        public long IntSystemEnvAddId { get; set; }
        public long? IntSystemEnvId { get; set; }
        public string TxtParam { get; set; }
        /// <summary>
        /// Limits the parameter value to 3072 characters in the mapped column.
        /// </summary>
        [StringLength(3072)]
        public string TxtParamValue { get; set; }

        public override bool Equals(object obj)
        {
            // Because the class is sealed, the "as" cast only succeeds for GTTblSystemEnvAdd
            // itself, and null or any other type gives false.
            var other = obj as GTTblSystemEnvAdd;
            if (other == null) return false;
            // Other columns are ignored, so two unsaved rows that both still have id 0 count as
            // equal, and a HashSet keeps only one of them.
            return IntSystemEnvAddId == other.IntSystemEnvAddId;
        }

        public override int GetHashCode()
        {
            // Matches Equals by hashing only the primary key.
            return IntSystemEnvAddId.GetHashCode();
        }
    }
}
