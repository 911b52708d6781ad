using System.Linq;
using System.Reflection;
using Shared.Enums.Attributes;
using Shared.i18n;

namespace Shared.Enums;

public static class GTEnumHelperUtil
{
    /// <summary>
    /// Position of a project group in the default order: the Creo groups first, the others from
    /// 101 on in the order they were added (Direct Modeling 103 and Drafting 104, as
    /// GTUpdateGroupTypeMigration sets them).
    /// </summary>
    public static int GetDefaultSortPos(GTProjectGrouping grouping)
    {
        switch (grouping)
        {
            case GTProjectGrouping.Parametric:
                return 1;
            case GTProjectGrouping.Simulate:
                return 2;
            case GTProjectGrouping.Apps:
                return 3;
            case GTProjectGrouping.MathCad:
                return 101;
            case GTProjectGrouping.Illustrate:
                return 102;
            case GTProjectGrouping.DirectModeling:
                return 103;
            case GTProjectGrouping.DirectDrafting:
                return 104;
            case GTProjectGrouping.Schematics:
                return 105;
            case GTProjectGrouping.KeyShot:
                return 106;
            case GTProjectGrouping.DesignX:
                return 107;
            case GTProjectGrouping.Inventor:
                return 108;
            case GTProjectGrouping.SolidWorks:
                return 109;
            case GTProjectGrouping.AutoCad:
                return 110;
            case GTProjectGrouping.AutoCadArchitecture:
                return 111;
            case GTProjectGrouping.AutoCadMechanical:
                return 112;
            case GTProjectGrouping.AutoCadLt:
            default:
                return 113;
        }
    }

    /// <summary>
    /// The translated GTDisplayName of the member, or the member's name when it has none.
    /// </summary>
    public static string GetDisplayNameAttribute(Enum value)
    {
        var attribute = value.GetType().GetField(value.ToString())?.GetCustomAttributes<GTDisplayNameAttribute>().FirstOrDefault();
        return attribute == null ? value.ToString() : GTLangUtil.GetTranslation(attribute.DisplayName);
    }
}
