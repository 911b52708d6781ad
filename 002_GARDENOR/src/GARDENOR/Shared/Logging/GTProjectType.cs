/*
 * Declares three project kinds with explicit values from 0, so the 0-valued member is the enum's
 * default.
 */
namespace GARDENOR.Shared.DApp.Generic
{
    public enum GTProjectType
    {
        Creo = 0,
        FreeStyle = 1,
        AutoProject = 2
    }
}
