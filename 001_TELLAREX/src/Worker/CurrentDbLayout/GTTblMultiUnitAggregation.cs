/*
 * Entity mapped to table TblMultiUnitAggregation, keyed by IntId, pairing an ancestor id with a
 * unit id plus visibility and lock state.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Enums.SUT;

namespace Shared.DB.Model;

[Table("TblMultiUnitAggregation")]
public class GTMultiUnitEntity
{
    public long AncestorId { get; set; }
    [Key]
    public long IntId { get; set; }
    public bool IsVisible { get; set; }
    public GTYesNo Locked { get; set; }
    public long UnitId { get; set; }
}
