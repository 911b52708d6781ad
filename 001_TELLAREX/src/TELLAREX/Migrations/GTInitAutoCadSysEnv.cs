using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Creates the AutoCAD settings row for each System Env
    /// </summary>
    [GTMigration("lpe", "9.0.2.0", 79)]
    public class GTInitAutoCadSysEnv : GTNoBackMigration
    {
        public override void Up()
        {
            // Gives each system env an AutoCAD row whose Id equals its own. SQLite's REPLACE
            // deletes any row with that Id first, so its other columns revert to defaults.
            Execute.Sql("INSERT OR REPLACE INTO TblSYSTEMACAD(Id, SystemEnvId) SELECT Id, Id FROM TblSYSTEMENV;");
        }
    }
}
