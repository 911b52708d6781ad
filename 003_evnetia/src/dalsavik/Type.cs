// ReSharper disable once CheckNamespace
namespace dalsavik
{
    /// <summary>
    /// The node kinds GTMetaData writes into its Type field.
    /// </summary>
    public enum Type
    {
        Folder = 0,
        File = 1
    }
}
