namespace Shared.Enums.SUT;

/// <summary>
/// Tri-state setting; the numbers are those the database stores (GTCleanerUpDatabase).
/// </summary>
public enum GTYesNo
{
    No = 0,
    Yes = 1,
    Inherit = 2
}
