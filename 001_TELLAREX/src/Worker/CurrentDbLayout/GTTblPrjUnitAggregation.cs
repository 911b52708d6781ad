/*
 * Row with no table or key attributes pairing an ancestor and an item, each typed by
 * GTAccessGroupType, plus lock state and project type.
 */
using Shared.DB.Enums;
using Shared.Enums.SUT;
using GARDENOR.Shared.DApp.Generic;

namespace Shared.DB.Model;

public class GTTblPrjUnitAggregation
{
    public long AncestorId { get; set; }
    public GTAccessGroupType AncestorType { get; set; }
    public long Id { get; set; }
    public long ItemId { get; set; }
    public GTAccessGroupType ItemType { get; set; }
    public GTYesNo Locked { get; set; }
    public GTProjectType PrjType { get; set; }
}
