/*
 * Maps a licence server row through Data Annotations, with Id as the primary key and SystemEnvId
 * tying it to a system environment.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// GARDENOR licence server of a system environment.
    /// </summary>
    [Table("TblGARDENORLicServer")]
    public class GARDENORLicServer
    {
        [Key]
        public long Id { get; set; }
        public int Active { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// [StringLength(4000)] caps MainServers at 4000 characters.
        /// </summary>
        [StringLength(4000)]
        public string MainServers { get; set; }
        public long SystemEnvId { get; set; }
        public string TenantId { get; set; }
        public string TenantShortName { get; set; }
    }
}
