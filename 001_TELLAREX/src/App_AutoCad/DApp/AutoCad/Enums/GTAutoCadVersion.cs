/*
 * AutoCAD versions, each with a display name, product id and deprecation flag; full versions sit
 * at Path+2 to Path+5 and LT versions at Path+102 to Path+105.
 */
namespace App_AutoCad.DApp.AutoCad.Enums;

using Shared.Enums.Attributes;

public enum GTAutoCadVersion
{
    [GTDeprecationType(false)]
    [GTProductId("")]
    [GTDisplayName("Creo_Project_Given_Path")]
    Path = 0,

    /// <summary>
    /// Highest is the only member flagged as deprecated and, like Path, has an empty product id.
    /// </summary>
    [GTDeprecationType(true)]
    [GTProductId("")]
    [GTDisplayName("Highest Version")]
    Highest = Path + 1,

    [GTDeprecationType(false)]
    [GTDisplayName("2021")]
    [GTProductId("R24.0")]
    Acad2021 = Path + 2,

    [GTDeprecationType(false)]
    [GTDisplayName("2022")]
    [GTProductId("R24.1")]
    Acad2022 = Path + 3,

    [GTDeprecationType(false)]
    [GTDisplayName("2023")]
    [GTProductId("R24.2")]
    Acad2023 = Path + 4,

    [GTDeprecationType(false)]
    [GTDisplayName("2024")]
    [GTProductId("R24.3")]
    Acad2024 = Path + 5,

    /// <summary>
    /// LT versions reuse the year display names of the full versions, so only the value and product
    /// id separate AcadLt2021 from Acad2021.
    /// </summary>
    [GTDeprecationType(false)]
    [GTDisplayName("2021")]
    [GTProductId("R27")]
    AcadLt2021 = Path + 102,

    [GTDeprecationType(false)]
    [GTDisplayName("2022")]
    [GTProductId("R28")]
    AcadLt2022 = Path + 103,

    [GTDeprecationType(false)]
    [GTDisplayName("2023")]
    [GTProductId("R29")]
    AcadLt2023 = Path + 104,

    [GTDeprecationType(false)]
    [GTDisplayName("2024")]
    [GTProductId("R30")]
    AcadLt2024 = Path + 105
}
