namespace Shared.Messages;

/// <summary>
/// Progress for the status bar in percent; -1 means indeterminate.
/// </summary>
public class GTProgressMessage
{
    public GTProgressMessage(double progress)
    {
        Progress = progress;
    }

    public double Progress { get; }
}
