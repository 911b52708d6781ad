/*
 * A data holder for one project tree view item, with its ids, ancestor, access group item type,
 * lock state, name and project type; it has no logic.
 */
using System.Diagnostics.CodeAnalysis;
using Shared.DB.Enums;
using GARDENOR.Shared.DApp.Generic;

namespace Shared.DB.DTO;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public class GTTreeViewPrjItemDto
{
    public long AncestorId { get; set; }
    public long IntId { get; set; }
    public long ItemId { get; set; }
    public GTAccessGroupType ItemType { get; set; }
    public bool Locked { get; set; }
    public string Name { get; set; }
    public GTProjectType ProjectType { get; set; }
}
