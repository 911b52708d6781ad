/*
 * Holds one extra parameter name and value for a project in TblInventorProjectEnvAdd, keyed by
 * ProjectEnvAddId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    [Table("TblInventorProjectEnvAdd")]
    public sealed class GTTblInventorProjectEnvAdd
    {
        public string Param { get; set; }

        public string ParamValue { get; set; }

        [Key]
        public long ProjectEnvAddId { get; set; }

        /// <summary>
        /// Nullable, so a row may belong to no project.
        /// </summary>
        public long? ProjectId { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is GTTblInventorProjectEnvAdd item))
            {
                return false;
            }

            // Equality and hashing use only ProjectEnvAddId, not Param or ParamValue.
            return ProjectEnvAddId == item.ProjectEnvAddId;
        }

        public override int GetHashCode()
        {
            return ProjectEnvAddId.GetHashCode();
        }
    }
}
