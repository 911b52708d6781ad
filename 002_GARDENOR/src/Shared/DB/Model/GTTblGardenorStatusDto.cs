/*
 * Plain data holder for one status entry: a status type plus an integer and a text value.
 */
using Shared.DB.Enums;

namespace Shared.DB.Model
{
    public class GTTblGardenorStatusDto
    {
        public long IntId { get; set; }
        public GTGardenorStatus GardenorStatusType { get; set; }
        public int IntValue { get; set; }
        public string TxtValue { get; set; }
    }
}
