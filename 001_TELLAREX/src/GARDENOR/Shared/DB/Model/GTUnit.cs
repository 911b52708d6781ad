/*
 * Entity mapping of TblUnit: one organisational unit with its name, type, lock switch,
 * configuration path and an optional system environment.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Organisational unit (TblUnit).
    /// </summary>
    [Table("TblUnit")]
    public class GTUnit
    {
        [Key]
        public long IntId { get; set; }
        public int BlnLocked { get; set; }
        public string ChildTyps { get; set; }
        /// <summary>
        /// Nullable, so a unit may have no system environment.
        /// </summary>
        public long? IntSysEnvId { get; set; }
        public string TxtComment { get; set; }
        public string TxtConfigPath { get; set; }
        public string TxtUnitName { get; set; }
        public string UnitTyp { get; set; }
    }
}
