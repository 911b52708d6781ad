/*
 * Describes one row of TblInvProteinLib: a protein library path with an active flag, a
 * GTInvLibType and a usage link, compared by primary key.
 */
using App_Inventor.DApp.Inventor.Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    [Table("TblInvProteinLib")]
    public class GTTblInvProteinLib : IGTInvLibEntity
    {
        public bool Active { get; set; }

        [Key]
        public long Id { get; set; }

        public string LibPath { get; set; }

        public long? OriginalId { get; set; }

        public GTInvLibType ProteinLibType { get; set; }

        public long UsageId { get; set; }

        public Shared.DB.Enums.GTUsageType UsageType { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is GTTblInvProteinLib item))
            {
                return false;
            }

            // Equality and hashing ignore Active and every other column, so toggling Active leaves
            // an instance findable in a HashSet.
            return Id == item.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
