using Shared.Sync.Result;

namespace Shared.Sync
{
    /// <summary>
    /// Tells of one file a sync pass could not handle.
    /// </summary>
    public class GTAddSyncResultMessage
    {
        public GTAddSyncResultMessage(BelneVanError result)
        {
            Result = result;
        }

        public BelneVanError Result { get; }
    }
}
