namespace Shared.Enums.SUT;

/// <summary>
/// How the sync schedule is given; the numbers are those the database stores (GTCleanerUpDatabase).
/// </summary>
public enum BelneVanCronType
{
    Interval = 0,
    Daily = 1,
    GivenTime = 2,
    Cron = 3,
    Inherit = 4
}
