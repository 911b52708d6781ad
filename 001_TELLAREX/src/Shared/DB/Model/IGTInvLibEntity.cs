namespace Shared.DB.Model
{
    /// <summary>
    /// An Inventor library row: owned by the record named by UsageId and UsageType, and copied from
    /// the row OriginalId when there is one.
    /// </summary>
    public interface IGTInvLibEntity
    {
        long Id { get; set; }
        long? OriginalId { get; set; }
        long UsageId { get; set; }
        Shared.DB.Enums.GTUsageType UsageType { get; set; }
    }
}
