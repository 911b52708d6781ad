/*
 * Entity mapping of TblUSER: one user with name, e-mail, aliases, user group, and lock and admin
 * switches.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// User (TblUSER).
    /// </summary>
    [Table("TblUSER")]
    public class GTUserEntity
    {
        [Key]
        public long IntUserId { get; set; }
        /// <summary>
        /// Both switches are nullable longs, not bools, so readers can see null as well as a
        /// number.
        /// </summary>
        public long? BlnLocked { get; set; }
        public long? GardenorAdmin { get; set; }
        public long? IntUserGroupId { get; set; }
        public string TxtComment { get; set; }
        public string TxtEmail { get; set; }
        public string TxtSutAlias { get; set; }
        public string TxtSutAliasLong { get; set; }
        public string TxtSutAliasShort { get; set; }
        public string TxtUserName { get; set; }
    }
}
