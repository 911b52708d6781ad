/*
 * Runs the base rebuild steps through base.Up and then adds three tables the base class does not
 * touch: a license server table, a sync server table and a relation table holding position, env
 * and syncServer values. These are made fresh with Create.Table, so no rows are copied and the
 * migration expects none of them to exist beforehand.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    public abstract class GTAbstractSutBaseMigration : GTAbstractBaseMigration
    {
        public override void Up()
        {
            base.Up();
            DoGardenorLicServer();
            DoBelneVanServer();
            DoBelneVanServerEnvRel();

        }

        private void DoGardenorLicServer()
        {
            this.Create.Table("tblGARDENORLicServer")
                    .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                    .WithColumn("Comment").AsFixedLengthString(50).Nullable()
                    .WithColumn("MainServers").AsFixedLengthString(4000).Nullable()
                    .WithColumn("SystemEnvId").AsInt64().Nullable()
                    .WithColumn("Active").AsInt16().Nullable();
        }

        private void DoBelneVanServer()
        {
            this.Create.Table("tblSYNCSERVER")
                    .WithColumn("intID").AsInt64().PrimaryKey().Identity()
                    .WithColumn("txtCOMMENT").AsFixedLengthString(50).Nullable()
                    .WithColumn("txtPath").AsFixedLengthString(255).Nullable()
                    .WithColumn("txtServername").AsFixedLengthString(50).Nullable()
                    .WithColumn("checkSumValidate").AsInt16().Nullable()
                    .WithColumn("active").AsInt16().Nullable();
        }

        /// <summary>
        /// env and syncServer are plain nullable Int64 columns with no foreign key declared here,
        /// so this definition does not enforce any link they hold to other rows.
        /// </summary>
        private void DoBelneVanServerEnvRel()
        {
            this.Create.Table("tblSYNCSERVERENVRELATION")
                    .WithColumn("intID").AsInt64().PrimaryKey().Identity()
                    .WithColumn("position").AsInt64().Nullable()
                    .WithColumn("env").AsInt64().Nullable()
                    .WithColumn("syncServer").AsInt64().Nullable()
                    .WithColumn("active").AsInt16().Nullable();
        }
    }
}
