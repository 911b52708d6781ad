/*
 * An Entity Framework Core context that runs every query over one SQLite connection, built from
 * the connection string given to the constructor. Its DbSet properties list the tables the rest of
 * the program reads and writes. OnConfiguring hands that same connection object to EF Core and
 * silences two migration warnings. OnModelCreating removes one member, StandardSystemEnvs, from
 * the mapping of each entity that implements IGTHasStandardSystemEnvs. Close must be called to
 * finish with the database: it closes the connection, empties the SQLite connection pools and then
 * disposes the context.
 */
using System;
using System.Data.Common;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using NLog;
using Shared.DB.Model;
using Shared.Util;

namespace GARDENOR.Shared.DB.Model
{
    public class SutEntities : DbContext
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(SutEntities).ToString());
        /// <summary>
        /// Created by a constructor before EF Core configures the context, so OnConfiguring always
        /// has a connection object to pass on; Close is the only member here that closes it.
        /// </summary>
        private readonly SqliteConnection _connection;

        /// <summary>
        /// Builds a connection with no connection string, so the context can be constructed without
        /// naming any database file.
        /// </summary>
        [Obsolete("Needed for testing only")]
        public SutEntities() => _connection = new SqliteConnection();

        /// <summary>
        /// The connection is only created here and is not opened; EF Core opens it when a query or
        /// save first needs it.
        /// </summary>
        public SutEntities(string connectionString)
        {
            _connection = new SqliteConnection(connectionString);
        }

        /// <summary>
        /// Each DbSet maps one entity class to its table, and the properties are virtual so a
        /// subclass or a mocking library can replace them.
        /// </summary>
        public virtual DbSet<GTTblAcadSystemEnv> TblAcadSystemEnv { get; set; }
        public virtual DbSet<GTTblAccessGroup> TblAccessGroup { get; set; }
        public virtual DbSet<GTAccessGroupMemberEntity> TblAccessGroupMembers { get; set; }
        public virtual DbSet<GTAccessGroupUsageEntity> TblAccessGroupUsage { get; set; }
        public virtual DbSet<GTTblAutoCadProject> TblAutoCadProject { get; set; }
        public virtual DbSet<GTTblAutoCadProjectEnvAdd> TblAutoCadProjectEnvAdd { get; set; }
        public virtual DbSet<GTTblCedProject> TblCedProject { get; set; }
        public virtual DbSet<GTTblCedProjectEnvAdd> TblCedProjectEnvAdd { get; set; }
        public virtual DbSet<GTTblCedSystemEnv> TblCedSystemEnv { get; set; }

        public virtual DbSet<GTComputerEntity> TblComputer { get; set; }
        public virtual DbSet<GTTblCreoLicFiles> TblCreoLicFiles { get; set; }
        public virtual DbSet<GTTblCreoLicServer> TblCreoLicServer { get; set; }
        public virtual DbSet<GTTblCreoSystemEnv> TblCreoSystemEnv { get; set; }

        public virtual DbSet<GTTblProjectGrouping> TblCustomProjectGroup { get; set; }
        public virtual DbSet<GTCustomProjectGroupAssocEntity> TblCustomProjectGroupAssociation { get; set; }
        public virtual DbSet<GTCustomUserGroupAssocEntity> TblCustomUserGroupAssoc { get; set; }
        public virtual DbSet<GTFreeStyleProjectEntity> TblFreeStyleProject { get; set; }
        /// <summary>
        /// This entity type is named through Database.Model rather than the namespaces imported at
        /// the top of the file.
        /// </summary>
        public virtual DbSet<Database.Model.GTTblFreeStyleSystemEnvs> TblFreeStyleSystemEnv { get; set; }
        public virtual DbSet<GTGitUserEntity> TblGitUser { get; set; }
        public virtual DbSet<GARDENORLicServer> TblGARDENORLicServer { get; set; }
        public virtual DbSet<GTGardenorStatusEntity> TblGardenorStatus { get; set; }
        public virtual DbSet<GTTblInvContentCenterLib> TblInvContentCenterLib { get; set; }
        public virtual DbSet<GTTblInventorProject> TblInventorProject { get; set; }
        public virtual DbSet<GTTblInventorProjectEnvAdd> TblInventorProjectEnvAdd { get; set; }
        public virtual DbSet<GTTblInvProjectPathLib> TblInvProjectPathLib { get; set; }
        public virtual DbSet<GTTblInvProteinLib> TblInvProteinLib { get; set; }
        public virtual DbSet<GTTblInvSystemEnv> TblInvSystemEnv { get; set; }
        public virtual DbSet<GTLdapQueryEntity> TblLdapQuery { get; set; }
        public virtual DbSet<GTMultiUnitEntity> TblMultiUnitAggregation { get; set; }
        public virtual DbSet<GTTblPrjUnitAggregation> TblPrjUnitAggregation { get; set; }
        public virtual DbSet<GTTblProject> TblProject { get; set; }
        public virtual DbSet<GTTblProjectEnvAdd> TblProjectenvadd { get; set; }
        public virtual DbSet<GTPsfFileAggregationEntity> TblPsfFileAggregation { get; set; }
        public virtual DbSet<GTRoleRightAssoc> TblRoleRightAssoc { get; set; }
        public virtual DbSet<GTShadowCustomGroupEntity> TblShadowCustomGroup { get; set; }
        public virtual DbSet<GTShadowCustomUserEntity> TblShadowCustomUser { get; set; }
        public virtual DbSet<GTShadowUserEntity> TblShadowUser { get; set; }
        public virtual DbSet<GTTblSolidWorksProject> TblSolidWorksProject { get; set; }
        public virtual DbSet<GTTblSolidWorksProjectEnvAdd> TblSolidWorksProjectEnvAdd { get; set; }
        public virtual DbSet<GTTblSwxSystemEnv> TblSwxSystemEnv { get; set; }
        public virtual DbSet<BelneVanServer> TblSyncserver { get; set; }
        public virtual DbSet<BelneVanServerEnvRelationEntity> TblSyncserverenvrelation { get; set; }
        public virtual DbSet<GTTblSystemEnv> TblSystemenv { get; set; }
        public virtual DbSet<GTTblSystemEnvAdd> TblSystemenvadd { get; set; }
        public virtual DbSet<GTUnit> TblUnit { get; set; }
        public virtual DbSet<GTUserEntity> TblUser { get; set; }
        public virtual DbSet<GTUserRightGroupAssocEntity> TblUserRightGroupAssociation { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Passing a connection object rather than a string means the context does not own that
            // connection, so Close handles it explicitly. Migrate() also runs where the entity
            // classes drift from the migrations' snapshot, which EF Core otherwise refuses.
            optionsBuilder.UseSqlite(_connection)
                .ConfigureWarnings(warnings => warnings.Ignore(
                    RelationalEventId.NonTransactionalMigrationOperationWarning,
                    RelationalEventId.PendingModelChangesWarning));
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Walks the entity types the model already holds when this runs, keeps those whose CLR
            // type implements IGTHasStandardSystemEnvs, and turns each into its entity builder.
            foreach (var entityType in modelBuilder.Model.GetEntityTypes()
                         .Where(t => typeof(Database.Model.Templates.System.IGTHasStandardSystemEnvs).IsAssignableFrom(
                                 t.ClrType))
                         .Select(entityType => modelBuilder.Entity(entityType.ClrType)))
            {
                // Drops StandardSystemEnvs from the mapping, so EF Core creates no column or
                // relationship for it, and the member keeps whatever the entity code gives it.
                entityType.Ignore("StandardSystemEnvs");
            }
        }

        /// <summary>
        /// The order matters: the connection is closed first, pooled SQLite connections that could
        /// still hold the database file open are cleared next, and the context is disposed last.
        /// </summary>
        internal void Close()
        {
            _connection.Close();
            // Clears the pools of every SQLite connection in the process, not only this context's
            // connection.
            SqliteConnection.ClearAllPools();
            Dispose();
        }

        /// <summary>
        /// Logs the destination, then copies the database file through GTFileUtil.Copy with true as
        /// its third argument.
        /// </summary>
        private static void CopyDbBack(string dbToCopy, string destinationDb)
        {
            Logger.Info("Copy database to {0}", destinationDb);
            GTFileUtil.Copy(dbToCopy, destinationDb, true);
        }
    }
}
