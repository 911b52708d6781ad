using Shared.DApp;

namespace Shared.License
{
    /// <summary>
    /// Base of the licence contexts; the licence manager checks a builder's context before the
    /// builder creates projects.
    /// </summary>
    public abstract class GTAbstractLicenseContext : IGTLicenseContext
    {
    }
}
