namespace GARDENOR.Messages {
    /// <summary>
    /// Another group was selected in the configurator.
    /// </summary>
    public class GTCurrentGroupChanged {
        public GTCurrentGroupChanged(long groupId) {
            GroupId = groupId;
        }

        public long GroupId { get; }
    }
}
