/*
 * Backup license server choices numbered from zero, with Inherited first and Never last at 3.
 */
namespace Api.Enums.SUT;

public enum GTPtcBackupLicServerBehavior
{
    Inherited,
    UseAlways,
    UseIfNotReachable,
    Never
}
