/*
 * Maps a stored query row through Data Annotations, with IntId as the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Stored LDAP query.
    /// </summary>
    [Table("TblLdapQuery")]
    public class GTLdapQueryEntity
    {
        [Key]
        public long IntId { get; set; }
        public string Comment { get; set; }
        public int Locked { get; set; }
        /// <summary>
        /// Query is free text with no length attribute.
        /// </summary>
        public string Query { get; set; }
    }
}
