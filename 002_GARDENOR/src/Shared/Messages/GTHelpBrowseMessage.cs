namespace Shared.Messages
{
    /// <summary>
    /// Points the help browser at a page of the help folder.
    /// </summary>
    public class GTHelpBrowseMessage
    {
        public GTHelpBrowseMessage(string page)
        {
            Page = page;
        }

        public string Page { get; }
    }
}
