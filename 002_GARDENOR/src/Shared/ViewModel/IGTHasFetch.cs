namespace Shared.ViewModel
{
    /// <summary>
    /// A list that loads itself from the database.
    /// </summary>
    public interface IGTHasFetch
    {
        void FetchData();
    }
}
