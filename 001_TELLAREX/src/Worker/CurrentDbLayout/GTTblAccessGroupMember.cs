using Shared.DB.Enums;

namespace Worker.CurrentDbLayout;

/// <summary>
/// Group and member ids are nullable, so a row may reference neither side; IntId is the only key
/// guaranteed to be set.
/// </summary>
public class GTTblAccessGroupMember
{
    public GTAccessType AccessType { get; set; }
    public long? IntGroupId { get; set; }
    public long IntId { get; set; }
    public long? IntMemberId { get; set; }
}
