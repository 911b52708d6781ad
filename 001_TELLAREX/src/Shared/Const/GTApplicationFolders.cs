namespace Shared.Const;

/// <summary>
/// The application folders of a stage, one public constant each; the workers read them by reflection.
/// The empty value is the stage folder itself.
/// </summary>
public static class GTApplicationFolders
{
    public const string Root = "";
    public const string Application = "application";
    public const string Parametric = "parametric";
    public const string ElementsDirect = "elements_direct";
    public const string SolidWorks = "solid_works";
    public const string Inventor = "inventor";
    public const string AutoCad = "auto_cad";
    public const string CedDrafting = "ced_drafting";
    public const string CreoView = "creo_view";
    public const string GeomagicDesignX = "geomagic_design_x";
    public const string Illustrate = "illustrate";
    public const string KeyVr = "key_vr";
    public const string Keyshot = "keyshot";
    public const string Mathcad = "mathcad";
}
