using GardenorLicenseServer;

namespace Shared.License
{
    /// <summary>
    /// Asks the GARDENOR licence server for the licences GARDENOR's parts need. A licence is named
    /// by its feature; a builder's feature is its licence context's type name.
    /// </summary>
    public class GTLicenseManager
    {
        public const string AdvancedExtensionFeature = "AdvExt";

        private readonly GTLicenseServer _server = new GTLicenseServer();

        /// <summary>
        /// A builder without a licence context gets no licence.
        /// </summary>
        public bool CheckBuilderLicense(GTAbstractLicenseContext licContext)
        {
            return licContext != null && CheckLicense(licContext.GetType().Name);
        }

        public bool CheckLicense(string feature)
        {
            return _server.Request(feature);
        }
    }
}
