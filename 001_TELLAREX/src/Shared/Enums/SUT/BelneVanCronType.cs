namespace Shared.Enums.SUT;

/// <summary>
/// How the sync schedule is given; the numbers are those the database stores (GTCleanerUpDatabase).
/// </summary>
public enum BelneVanCronType
{
    Cron = 3,
    Inherit = 4
}
