namespace Shared.Messages;

/// <summary>
/// Opens (Show) or closes the flyout at Position with Content; PostLoad runs once the flyout is set.
/// </summary>
public class GTShowFlyout
{
    public GTShowFlyout(GTFlyoutPosition position, bool show = false, object content = null, Action postLoad = null)
    {
        Position = position;
        Show = show;
        Content = content;
        PostLoad = postLoad;
    }

    public enum GTFlyoutPosition
    {
        Top
    }

    public object Content { get; }
    public GTFlyoutPosition Position { get; }
    public Action PostLoad { get; }
    public bool Show { get; }
}
