namespace TELLAREX.UI.Wizard;

/// <summary>
/// Outcome of a wizard step; a new step is Valid.
/// </summary>
public enum GTStepStatus
{
    Valid = 0,
    Invalid
}
