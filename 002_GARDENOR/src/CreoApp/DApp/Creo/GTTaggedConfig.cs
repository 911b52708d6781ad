namespace CreoApp.DApp.Creo
{
    /// <summary>
    /// A tagged Creo configuration of a project.
    /// </summary>
    public class GTTaggedConfig
    {
    }
}
