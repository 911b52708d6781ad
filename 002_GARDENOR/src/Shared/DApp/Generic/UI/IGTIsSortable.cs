namespace Shared.DApp.Generic.UI
{
    /// <summary>
    /// A view model the starter sorts by SortPos.
    /// </summary>
    public interface IGTIsSortable
    {
        int SortPos { get; set; }
    }
}
