/*
 * Plain data holder linking an optional member id and group id with an access type.
 */
using Shared.DB.Enums;

namespace Shared.DB.Model
{
    public class GTTblAccessGroupMemberDto
    {
        public long? IntMemberId { get; set; }
        public long? IntGroupId { get; set; }
        public long IntId { get; set; }
        public GTAccessType AccessType { get; set; }
    }
}
