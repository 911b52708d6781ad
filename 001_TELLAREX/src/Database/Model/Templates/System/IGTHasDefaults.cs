namespace Database.Model.Templates.System
{
    /// <summary>
    /// A record that can reset all its settings to the default values and returns itself.
    /// </summary>
    public interface IGTHasDefaults<T>
    {
        T SetToDefault();
    }
}
