using Shared.Enums.SUT;

namespace TELLAREX.DbData
{
    /// <summary>
    /// Stored code of the Inventor CanSelectMode switch; Disabled is <see cref="GTYesNo.No"/>.
    /// </summary>
    public enum CanSelectMode
    {
        Disabled = (int)GTYesNo.No
    }
}
