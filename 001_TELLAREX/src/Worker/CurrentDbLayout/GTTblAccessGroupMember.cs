/*
 * Entity mapped to table TblAccessGroupMember, keyed by IntId, linking an optional group to an
 * optional member with an access type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.DB.Enums;

namespace Shared.DB.Model;

[Table("TblAccessGroupMember")]
public class GTAccessGroupMemberEntity
{
    public GTAccessType AccessType { get; set; }
    public long? IntGroupId { get; set; }
    [Key]
    public long IntId { get; set; }
    public long? IntMemberId { get; set; }
}
