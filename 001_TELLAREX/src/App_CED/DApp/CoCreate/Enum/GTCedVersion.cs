namespace App_CED.DApp.CoCreate.Enum;

using Shared.Enums.Attributes;

/// <summary>
/// Path has no display name; Highest is marked deprecated.
/// </summary>
public enum GTCedVersion
{
    Path,

    [GTDeprecationType(true)]
    [GTDisplayName("Highest Version")]
    Highest = 1,

    /// <summary>
    /// DM and DD pairs alternate: DM takes even numbers, DD odd.
    /// </summary>
    DM170 = 2, // >=17 < 18 DIM
    DD170 = 3, // >=17 < 18 DDR

    DM180 = 4, // >=18     DIM
    DD180 = 5, // >=18     DDR
    DM181 = 6, // >=18.1   DIM
    DD181 = 7, // >=18     DDR

    DM190 = 8, // >=19     DIM
    DD190 = 9, // >=19     DDR

    DM200 = 10, // >=20     DIM
    DD200 = 11, // >=20     DDR

    DM201 = 12, // >=20.1   DIM
    DD201 = 13, // >=20.1   DDR

    DM202 = 14, // >=20.2   DIM
    DD202 = 15, // >=20.2   DDR

    DM203 = 16, // >=20.3   DIM
    DD203 = 17, // >=20.3   DDR

    DM204 = 18, // >=20.4   DIM
    DD204 = 19, // >=20.4   DDR

    /// <summary>
    /// No member has 21, so DM206 is 22.
    /// </summary>
    DM205 = 20, // >=20.5   DIM

    DM206 = 22 // >=20.6   DIM
}
