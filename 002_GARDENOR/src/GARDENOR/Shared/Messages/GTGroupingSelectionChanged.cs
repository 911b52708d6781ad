namespace GARDENOR.Shared.Messages
{
    /// <summary>
    /// Sent when the starter's grouping selection changes; projects then show their position in it.
    /// </summary>
    public class GTGroupingSelectionChanged
    {
        public GTGroupingSelectionChanged(long currentGroupingId)
        {
            CurrentGroupingId = currentGroupingId;
        }

        public long CurrentGroupingId { get; }
    }
}
