using Shared.Enums.SUT;

namespace Worker.CurrentDbLayout;

/// <summary>
/// Links a unit to an ancestor by id; Locked is a yes/no value rather than a bool, so it can also
/// carry the enum's other states.
/// </summary>
public class GTTblMultiUnitAggregation
{
    public long AncestorId { get; set; }
    public long IntId { get; set; }
    public GTYesNo Locked { get; set; }
    public long UnitId { get; set; }
}
