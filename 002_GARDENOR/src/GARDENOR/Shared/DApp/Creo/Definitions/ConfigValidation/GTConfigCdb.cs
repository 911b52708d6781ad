namespace GARDENOR.Shared.DApp.Creo.Definitions.ConfigValidation
{
    /// <summary>
    /// The validation context of one Creo config file.
    /// </summary>
    public class GTConfigCdb
    {
        public GTConfigCdb(string file)
        {
            File = file;
        }

        public string File { get; }
    }
}
