// Stand-in for the GARDENOR licence server (the maker's licensing service; not part of the first
// commit). No licence key exists here, so the server holds no licences and refuses every request.
namespace GardenorLicenseServer
{
    public class GTLicenseServer
    {
        /// <summary>
        /// Asks for the licence of a feature; always refused.
        /// </summary>
        public bool Request(string feature)
        {
            return false;
        }
    }
}
