namespace Database.Model.Templates.System
{
    /// <summary>
    /// A database record with a primary key Id.
    /// </summary>
    public interface IGTHasIdentifier
    {
        long Id { get; set; }
    }
}
