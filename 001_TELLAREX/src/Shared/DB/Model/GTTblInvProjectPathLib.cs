/*
 * Describes one row of the TblInvProjectPathLib table, which ties a library path of a given
 * GTInvLibType to a usage through UsageId and UsageType, with identity based on the primary key
 * alone.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    [Table("TblInvProjectPathLib")]
    public class GTTblInvProjectPathLib : IGTInvLibEntity
    {
        [Key]
        public long Id { get; set; }
        public string LibPath { get; set; }
        public long? OriginalId { get; set; }
        public string PathName { get; set; }
        public App_Inventor.DApp.Inventor.Enums.GTInvLibType PathType { get; set; }
        public long UsageId { get; set; }
        public Shared.DB.Enums.GTUsageType UsageType { get; set; }

        public override bool Equals(object obj)
        {
            if(!(obj is GTTblInvProjectPathLib item))
            {
                return false;
            }

            // Only the key is compared, so two instances with Id 5 are equal even if LibPath or
            // PathName differ, and GetHashCode uses the same key.
            return Id == item.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
