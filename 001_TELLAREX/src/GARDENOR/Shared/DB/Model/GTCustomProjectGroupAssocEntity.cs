using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Project of a custom project group; PrjId is read together with PrjType.
    /// </summary>
    [Table("TblCustomProjectGroupAggregation")]
    public class GTCustomProjectGroupAssocEntity
    {
        [Key]
        public long IntId { get; set; }
        public long CpgId { get; set; }
        public int Pos { get; set; }
        public long PrjId { get; set; }
        public int PrjType { get; set; }
    }
}
