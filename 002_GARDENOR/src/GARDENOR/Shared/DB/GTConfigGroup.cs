using Shared.DB.Enums;

namespace GARDENOR.Shared.DB
{
    /// <summary>
    /// A group that configures users or computers.
    /// </summary>
    public class GTConfigGroup
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public GTConfigType ConfigType { get; set; }
    }
}
