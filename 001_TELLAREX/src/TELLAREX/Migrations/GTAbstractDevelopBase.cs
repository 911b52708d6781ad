/*
 * Runs the base rebuild steps, skipping the project and system-environment rebuilds by emptying
 * them, then drops tblSoftwareVersion.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    public abstract class GTAbstractDevelopBase : GTAbstractBaseMigration
    {
        protected override void DoPrj()
        {
        }

        protected override void DoSysEnv()
        {
        }

        public override void Up()
        {
            base.Up();

            Delete.Table("tblSoftwareVersion");


        }
    }
}
