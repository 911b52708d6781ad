/*
 * Entity mapping of TblCustomProjectGroup: one project group per row, with its look, lock switch
 * and place in the order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Custom project group (TblCustomProjectGroup).
    /// </summary>
    [Table("TblCustomProjectGroup")]
    public class GTTblProjectGrouping
    {
        [Key]
        public long IntId { get; set; }
        public string Color { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Holds a GTProjectGrouping number.
        /// </summary>
        public int GroupType { get; set; }
        public string Image { get; set; }
        public int Locked { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// GTEnumHelperUtil.GetDefaultSortPos gives the default position for each group type.
        /// </summary>
        public long Pos { get; set; }
    }
}
