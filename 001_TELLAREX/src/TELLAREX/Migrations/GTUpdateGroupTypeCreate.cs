using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Group type update for newly created databases (no changes needed)
    /// </summary>
    [Tags("2017")]
    [GTMigration("lpe", "9.0.0.0", 56)]
    public class GTUpdateGroupTypeCreate : GTNoBackMigration
    {
        /// <summary>
        /// Empty on purpose for databases tagged 2017. Existing databases run
        /// GTUpdateGroupTypeMigration under the same version and number.
        /// </summary>
        public override void Up()
        {
        }
    }
}
