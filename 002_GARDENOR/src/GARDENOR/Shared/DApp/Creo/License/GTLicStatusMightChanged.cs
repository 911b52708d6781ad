/*
 * An empty class with only a parameterless constructor and no state.
 */
namespace GARDENOR.Shared.DApp.Creo.License
{
    public class GTLicStatusMightChanged
    {
        public GTLicStatusMightChanged()
        {
        }
    }
}
