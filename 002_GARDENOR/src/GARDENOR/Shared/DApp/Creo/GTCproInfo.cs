namespace GARDENOR.Shared.DApp.Creo
{
    /// <summary>
    /// One config.pro file a Creo project uses; read-only ones come from the stage and can't be
    /// changed by the user.
    /// </summary>
    public class GTCproInfo
    {
        public string Cpro { get; set; }
        public bool IsReadOnly { get; set; }
    }
}
