/*
 * Describes each AutoCAD variant through attributes giving a name string, display name, product
 * id, executable and application type; values count up from zero.
 */
namespace App_AutoCad.DApp.AutoCad.Enums;

using Shared.Enums.Attributes;

public enum GTAutoCadAppId
{
    [GTString("AutoCAD")]
    [GTDisplayName("AutoCAD")]
    [GTProductId("101")]
    [GTExec("acad.exe")]
    [GTApplicationType("ACAD")]
    AutoCad,

    [GTString("AutoCAD Architecture")]
    [GTDisplayName("AutoCAD Architecture")]
    [GTProductId("104")]
    [GTExec("acad.exe")]
    [GTApplicationType("ACA")]
    Architecture,

    [GTString("AutoCAD Mechanical")]
    [GTDisplayName("AutoCAD Mechanical")]
    [GTProductId("105")]
    [GTExec("acad.exe")]
    [GTApplicationType("ACADM")]
    Mechanical,

    /// <summary>
    /// AutoCadLt shares product id 101 with AutoCad, so only its executable and application type
    /// tell the two apart.
    /// </summary>
    [GTString("AutoCAD LT")]
    [GTDisplayName("AutoCAD LT")]
    [GTProductId("101")]
    [GTExec("acadlt.exe")]
    [GTApplicationType("ACADLT")]
    AutoCadLt
}
