namespace CreoApp.DApp.Creo
{
    /// <summary>
    /// A tagged Creo configuration of a project; only enabled ones are applied.
    /// </summary>
    public class GTTaggedConfig
    {
        public bool Enabled { get; set; }
    }
}
