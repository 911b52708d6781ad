/*
 * Empty view model placeholder with nothing beyond a parameterless constructor.
 */
namespace Database.Model.Templates.Placeholder
{
    public class GTEmptyVm
    {
        public GTEmptyVm() { }
    }
}
