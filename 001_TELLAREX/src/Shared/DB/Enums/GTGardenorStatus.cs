namespace Shared.DB.Enums;

/// <summary>
/// Type of a row in TblGardenorStatus; GTAddAccessGroups seeds one row of type 0.
/// </summary>
public enum GTGardenorStatus
{
    /// <summary>
    /// IntValue 1 while the stage sends telemetry (GTDbWorker.Get/SetTelemetry).
    /// </summary>
    Telemetry = 1
}
