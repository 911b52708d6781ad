using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Inventor content center library of the record named by UsageId and UsageType.
    /// </summary>
    [Table("TblInvContentCenterLib")]
    public class GTTblInvContentCenterLib : IGTInvLibEntity
    {
        [Key]
        public long Id { get; set; }
        public string AttachName { get; set; }
        public string LibFile { get; set; }
        public long? OriginalId { get; set; }
        public bool ReadOnly { get; set; }
        public string ServerName { get; set; }
        public long UsageId { get; set; }
        public Shared.DB.Enums.GTUsageType UsageType { get; set; }
    }
}
