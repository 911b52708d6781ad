namespace Shared.Enums;

/// <summary>
/// Project group types (TblCustomProjectGroup.GroupType). The numbers up to 106 are those the
/// migrations seed; 102 and 103 were given up when Direct Modeling and Drafting moved to 4 and 5,
/// and 107 is Creo View (GTMultipleChanges), so Inventor takes 113.
/// </summary>
public enum GTProjectGrouping
{
    Parametric = 1,
    Simulate = 3,
    DirectModeling = 4,
    DirectDrafting = 5,
    Apps = 6,
    MathCad = 100,
    Illustrate = 101,
    Schematics = 104,
    KeyShot = 105,
    DesignX = 106,
    Inventor = 113,
    SolidWorks = 108,
    AutoCad = 109,
    AutoCadArchitecture = 110,
    AutoCadMechanical = 111,
    AutoCadLt = 112
}
