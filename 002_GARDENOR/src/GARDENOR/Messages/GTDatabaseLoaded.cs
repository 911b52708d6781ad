namespace GARDENOR.Messages {
    /// <summary>
    /// GTDataBase was pointed at a database; the screens reload. Carries no data.
    /// </summary>
    public class GTDatabaseLoaded {
    }
}
