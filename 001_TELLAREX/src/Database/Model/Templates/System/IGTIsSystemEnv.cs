namespace Database.Model.Templates.System
{
    /// <summary>
    /// A default record of a system environment table: the class name is the table name and the
    /// public properties are its columns (see GTDbSettingModifyer.CreateGlobalSystemEnv).
    /// </summary>
    public interface IGTIsSystemEnv
    {
        long Id { get; set; }

        void SetToDefault();
    }
}
