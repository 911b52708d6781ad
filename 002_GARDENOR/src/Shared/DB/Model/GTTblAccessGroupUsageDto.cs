/*
 * Plain data holder tying an optional user id and group id to an access group usage type.
 */
using Shared.DB.Enums;

namespace Shared.DB.Model
{
    public class GTTblAccessGroupUsageDto
    {
        public long? UserId { get; set; }
        public long? GroupId { get; set; }
        public long IntId { get; set; }
        public GTAccessGroupType UsageType { get; set; }
    }
}
