/*
 * Two Direct product types, Modeling at zero and Drafting at one, each with a name string and
 * display name.
 */
namespace App_CED.DApp.CoCreate.Enum;

using Shared.Enums.Attributes;

public enum GTCedType
{
    [GTString("Creo Elements/Direct Modeling")]
    [GTDisplayName("Direct Modeling")]
    Modeling = 0,

    [GTString("Creo Elements/Direct Drafting")]
    [GTDisplayName("Direct Drafting")]
    Drafting
}
