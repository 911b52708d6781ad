namespace Shared.DApp
{
    /// <summary>
    /// The licence side of a project: what its builder and start are licensed through.
    /// </summary>
    public interface IGTLicenseContext
    {
    }
}
