/*
 * Syncs the shared "allusers" userdata subfolder using the generic user-data steps.
 */
namespace GARDENOR.Sync
{
    internal class GTAllUserDataSyncher : GTGenericUserDataSyncher
    {
        public GTAllUserDataSyncher() : base("allusers", "AllUserdata Syncher")
        {
        }
    }
}
