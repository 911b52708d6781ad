using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Creo licence file (PSF key) that can be handed to users.
    /// </summary>
    [Table("TblCreoLicFiles")]
    public class GTTblCreoLicFiles
    {
        [Key]
        public long IntId { get; set; }
        public string Comment { get; set; }
        public string DisplayName { get; set; }
        public int Locked { get; set; }
        public string PsfKeyName { get; set; }
        public int SortPos { get; set; }
    }
}
