/*
 * Changes the SutEntities schema in one reversible step. Up turns ten INTEGER columns, seven in
 * TblSYSTEMCREO and three in TblPROJECT, from nullable columns mapped to short into NOT NULL
 * columns mapped to int with default 0, and adds nullable AdminPassword, AdminUserName and
 * CredentialsEol columns to TblSYSTEMCREO. Down drops those three columns and makes the ten
 * columns nullable short mappings again. BuildTargetModel records the whole model as it stands
 * after Up; EF Core exposes it as the migration's TargetModel, so the types it lists for the
 * changed columns must agree with what Up produces.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using GARDENOR.Shared.DB.Model;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <summary>
    /// Binds this migration to SutEntities. The migrations tooling, and Database.Migrate() on a
    /// SutEntities instance, collect only migrations whose DbContext attribute names that context
    /// type. Pointing it at another type moves the migration into that context's chain instead.
    /// </summary>
    [DbContext(typeof(SutEntities))]
    [Migration("20240606095459_110_0_9")]
    public class _110_0_9 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Runs when the database is taken back to the migration before this one. It drops the
        /// three columns Up added, which discards any values stored in them, then gives each of the
        /// ten altered columns a short mapping with nullable true. No oldNullable argument is
        /// passed, so each operation describes the prior column as non-nullable, which is the state
        /// Up left. No defaultValue is passed either, so the reverted column definitions carry no
        /// default.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Inverse of the AddColumn for AdminPassword in Up. Once it runs, the
            // GTTblCreoSystemEnv entry recorded by this migration no longer matches the table.
            // Queries built from that model would name a column that is gone, so a reverted
            // database only fits code built on a model without these properties.
            migrationBuilder.DropColumn(
                name: "AdminPassword",
                table: "TblSYSTEMCREO");

            // The three DropColumn calls touch separate columns, and none of the AlterColumn calls
            // below reads them. Their order within Down therefore does not change the final
            // schema.
            migrationBuilder.DropColumn(
                name: "AdminUserName",
                table: "TblSYSTEMCREO");

            // CredentialsEol was added with a DateTime mapping over TEXT storage, so dropping it
            // removes the stored text form of each date as well.
            migrationBuilder.DropColumn(
                name: "CredentialsEol",
                table: "TblSYSTEMCREO");

            // Both sides use store type INTEGER, so this step changes nullability and default, not
            // storage. The generic short is the CLR mapping after the revert, and oldClrType int
            // is the one before. A row holding 1 keeps 1; after Down the column accepts NULL
            // again.
            migrationBuilder.AlterColumn<short>(
                name: "WriteFireWallEntries",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // InstallType exists in both TblSYSTEMCREO and TblPROJECT. This call reverts only the
            // TblSYSTEMCREO column; the TblPROJECT one is reverted separately further down, so
            // both calls must stay listed.
            migrationBuilder.AlterColumn<short>(
                name: "InstallType",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // Each of the seven TblSYSTEMCREO reverts in Down pairs with one AlterColumn in Up on
            // the same table, name and INTEGER type. If a pair stops matching, for example Up
            // altering a column that Down never reverts, the rollback leaves that column NOT NULL
            // with its default of 0.
            migrationBuilder.AlterColumn<short>(
                name: "InstallThumbnailViewer",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // InstallMethod, like InstallType, is altered in both tables. The table argument is
            // what keeps this revert on TblSYSTEMCREO.
            migrationBuilder.AlterColumn<short>(
                name: "InstallMethod",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // Going from int back to short narrows only the CLR mapping. The INTEGER column itself
            // keeps every stored value, so a value outside short's range of -32768 to 32767 would
            // still be in the table after the revert.
            migrationBuilder.AlterColumn<short>(
                name: "InstallHelp",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // InstallDiagnosticTools is reverted the same way. Values written as 0 while Up was in
            // effect stay 0, because Down allows NULL again without turning existing values into
            // NULL.
            migrationBuilder.AlterColumn<short>(
                name: "InstallDiagnosticTools",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // DoTaskKills is the last TblSYSTEMCREO revert. After it, the TblSYSTEMCREO part of
            // Down is complete and the three TblPROJECT columns follow.
            migrationBuilder.AlterColumn<short>(
                name: "DoTaskKills",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // Reverts the TblPROJECT InstallType column, distinct from the TblSYSTEMCREO column of
            // the same name reverted above. The GTTblProject entry in BuildTargetModel maps it as
            // int, the state after Up.
            migrationBuilder.AlterColumn<short>(
                name: "InstallType",
                table: "TblPROJECT",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // TblPROJECT InstallMethod revert, with the same nullable short target as the
            // TblSYSTEMCREO reverts.
            migrationBuilder.AlterColumn<short>(
                name: "InstallMethod",
                table: "TblPROJECT",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // InstallCreo is altered only in TblPROJECT and has no counterpart in TblSYSTEMCREO.
            migrationBuilder.AlterColumn<short>(
                name: "InstallCreo",
                table: "TblPROJECT",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");
        }

        /// <summary>
        /// Applied when the database is brought up to this migration. Each AlterColumn switches its
        /// column from a nullable short mapping to a non-nullable int mapping with default 0. Each
        /// AddColumn gives TblSYSTEMCREO a nullable column with no default, so existing rows read
        /// NULL there. BuildTargetModel shows the result: int for the ten altered properties,
        /// string for the two new text columns and DateTime? for CredentialsEol.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old arguments (oldClrType short, oldType INTEGER and oldNullable true) describe
            // the column before Up; EF Core compares them with the new definition when generating
            // SQL. defaultValue 0 becomes the column's DEFAULT, so a row inserted without
            // WriteFireWallEntries stores 0.
            migrationBuilder.AlterColumn<int>(
                name: "WriteFireWallEntries",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // INTEGER, TEXT and BLOB are SQLite's storage class names. On EF Core's SQLite
            // provider a column cannot be changed in place, so AlterColumn is carried out by
            // rebuilding the table. The provider creates a new table, copies the rows, drops the
            // old table and renames the new one, taking the full column list from the migration's
            // target model. That is one reason BuildTargetModel must list every TblSYSTEMCREO
            // column correctly.
            migrationBuilder.AlterColumn<int>(
                name: "InstallType",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // Every short value, -32768 to 32767, fits an int, so widening the mapping loses
            // nothing. A stored 2 is read as the int 2 after Up, and the column itself stays
            // INTEGER.
            migrationBuilder.AlterColumn<int>(
                name: "InstallThumbnailViewer",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // InstallMethod is altered in both TblSYSTEMCREO and TblPROJECT. This call covers only
            // TblSYSTEMCREO; the TblPROJECT column gets its own call further down.
            migrationBuilder.AlterColumn<int>(
                name: "InstallMethod",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // oldNullable true records that the column allowed NULL before Up. Down passes no
            // oldNullable, because by then the column is non-nullable, which is what AlterColumn
            // assumes when the argument is left out.
            migrationBuilder.AlterColumn<int>(
                name: "InstallHelp",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // After Up, the GTTblCreoSystemEnv entry maps InstallDiagnosticTools as a non-nullable
            // int. Code using that model cannot hold null for it and reads a number from each row.
            migrationBuilder.AlterColumn<int>(
                name: "InstallDiagnosticTools",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // DoTaskKills follows the same pattern. Reordering these seven TblSYSTEMCREO alters
            // among themselves would not change the end state, since each names a different
            // column.
            migrationBuilder.AlterColumn<int>(
                name: "DoTaskKills",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // AdminPassword is added as nullable TEXT with no default, so each row present before
            // Up holds NULL in it until something writes a value. Code reading
            // GTTblCreoSystemEnv.AdminPassword must handle null for such rows.
            migrationBuilder.AddColumn<string>(
                name: "AdminPassword",
                table: "TblSYSTEMCREO",
                type: "TEXT",
                nullable: true);

            // AdminUserName is added the same way, so rows older than this migration start out
            // with NULL in both AdminUserName and AdminPassword.
            migrationBuilder.AddColumn<string>(
                name: "AdminUserName",
                table: "TblSYSTEMCREO",
                type: "TEXT",
                nullable: true);

            // CredentialsEol maps a DateTime to a TEXT column, so each date is kept as a formatted
            // string rather than a number. The model declares it as DateTime?, so rows that
            // predate Up read back as null.
            migrationBuilder.AddColumn<DateTime>(
                name: "CredentialsEol",
                table: "TblSYSTEMCREO",
                type: "TEXT",
                nullable: true);

            // The three TblPROJECT alters come after the added columns. They touch a different
            // table from everything above, so their place in Up does not affect TblSYSTEMCREO.
            migrationBuilder.AlterColumn<int>(
                name: "InstallType",
                table: "TblPROJECT",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // InstallMethod on TblPROJECT gets the same int, NOT NULL, default 0 definition as its
            // TblSYSTEMCREO namesake.
            migrationBuilder.AlterColumn<int>(
                name: "InstallMethod",
                table: "TblPROJECT",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);

            // InstallCreo is the last operation in Up. After it, the TblPROJECT columns match the
            // GTTblProject entry in BuildTargetModel: InstallCreo, InstallMethod and InstallType
            // appear as int, while BlnHidden, BlnLocked and BlnUseGroups stay short?.
            migrationBuilder.AlterColumn<int>(
                name: "InstallCreo",
                table: "TblPROJECT",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(short),
                oldType: "INTEGER",
                oldNullable: true);
        }

        /// <summary>
        /// Builds the model as it stands after Up; the base Migration class runs it to produce
        /// TargetModel. Entity types and properties are named by strings rather than typeof, so
        /// this code does not depend on the current entity classes. It declares each entity type of
        /// the model at this point, not only the tables this migration touches, because the target
        /// model describes the whole schema. Changing it alters what EF Core believes the schema
        /// was after this step, not the database itself.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "8.0.6");

            // Entity names are plain strings. This one carries the Database.Model prefix while the
            // rest use Shared.DB.Model, and the snapshot records each name as written without
            // loading the type.
            modelBuilder.Entity("Database.Model.GTTblFreeStyleSystemEnvs", b =>
                {
                    // ValueGeneratedOnAdd on a long key means the database generates Id on insert.
                    // EF Core sends no value for it and reads the generated one back after saving.
                    // The key of each entity in this model is configured this way.
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // SystemEnvId is a non-nullable long, so its column is NOT NULL, but no
                    // relationship is configured on it. In this model only EnvId and
                    // SyncServerIntId of TblSYNCSERVERENVRELATION are foreign keys. Every other
                    // column holding an id is a plain number that the database neither links nor
                    // checks.
                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // ToTable sets the table name separately from the entity name. Here the table
                    // TblFreeStyleSystemEnv lacks the entity's trailing s, and generated SQL uses
                    // the name given here.
                    b.ToTable("TblFreeStyleSystemEnv");
                });

            // IntGroupId and IntMemberId are long?, so a member row may leave either id empty.
            // AccessType is a non-nullable int that each row must carry.
            modelBuilder.Entity("Shared.DB.Model.GTAccessGroupMemberEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AccessType")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntGroupId")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntMemberId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblAccessGroupMember");
                });

            // GroupId and UserId are optional longs and UsageType is a required int. None of them
            // is linked to another table in this model.
            modelBuilder.Entity("Shared.DB.Model.GTAccessGroupUsageEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long?>("GroupId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UsageType")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("UserId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblAccessGroupUsage");
                });

            // BlnLocked is mapped as int, not bool, so it is stored and read as a number. The
            // model has three bool properties: TxtValue on GTRoleRightAssoc, ReadOnly on
            // GTTblInvContentCenterLib and Active on GTTblInvProteinLib.
            modelBuilder.Entity("Shared.DB.Model.GTComputerEntity", b =>
                {
                    b.Property<long>("IntComputerId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntComputerGroupId")
                        .HasColumnType("INTEGER");

                    // No string property in this snapshot calls IsRequired, so each TEXT column
                    // here accepts NULL. With nullable annotations disabled for the file, the
                    // string type alone says nothing about required values.
                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtComputerName")
                        .HasColumnType("TEXT");

                    b.HasKey("IntComputerId");

                    b.ToTable("TblCOMPUTER");
                });

            // CpgId and PrjId are required longs, and PrjType and Pos are required ints, so each
            // row carries all four. The table name TblCustomProjectGroupAggregation comes from
            // ToTable and does not follow the entity name.
            modelBuilder.Entity("Shared.DB.Model.GTCustomProjectGroupAssocEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long>("CpgId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Pos")
                        .HasColumnType("INTEGER");

                    b.Property<long>("PrjId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PrjType")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblCustomProjectGroupAggregation");
                });

            // GroupId and UserId are strings stored as TEXT here, unlike the long ids of the other
            // association entities, so they are matched as text.
            modelBuilder.Entity("Shared.DB.Model.GTCustomUserGroupAssocEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("GroupId")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblCustomUserGroupAssoc");
                });

            // Hidden, Locked, SortPos and UseProjectGroup are required ints. All the other columns
            // apart from the key are nullable TEXT.
            modelBuilder.Entity("Shared.DB.Model.GTFreeStyleProjectEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("CommandArgs")
                        .HasColumnType("TEXT");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("CustomImage")
                        .HasColumnType("TEXT");

                    b.Property<string>("DataDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("DisplayName")
                        .HasColumnType("TEXT");

                    b.Property<string>("Executable")
                        .HasColumnType("TEXT");

                    b.Property<int>("Hidden")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectName")
                        .HasColumnType("TEXT");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseProjectGroup")
                        .HasColumnType("INTEGER");

                    b.Property<string>("WorkingDir")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblFreeStyleProject");
                });

            // Each status row has a required GardenorStatusType and IntValue, both int, and an
            // optional TxtValue. A reader therefore always finds an int, even where no text was
            // stored.
            modelBuilder.Entity("Shared.DB.Model.GTGardenorStatusEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("GardenorStatusType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("IntValue")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtValue")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblGardenorStatus");
                });

            // Query and Comment are optional TEXT and Locked is a required int. The model declares
            // no index on this table other than its key.
            modelBuilder.Entity("Shared.DB.Model.GTLdapQueryEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Query")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblLdapQuery");
                });

            // AncestorId and UnitId are required longs without relationships, so the database does
            // not check that either one points to an existing row.
            modelBuilder.Entity("Shared.DB.Model.GTMultiUnitEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long>("AncestorId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<long>("UnitId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblMultiUnitAggregation");
                });

            // PsfKeyId and UserId are required longs and AccessType is a required int.
            // TblPsfFileAggregation holds only these numbers beside its key.
            modelBuilder.Entity("Shared.DB.Model.GTPsfFileAggregationEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AccessType")
                        .HasColumnType("INTEGER");

                    b.Property<long>("PsfKeyId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("UserId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblPsfFileAggregation");
                });

            // TxtValue is recorded as bool over INTEGER despite its prefix, so EF Core writes true
            // as 1 and false as 0. RightId and RoleId are required longs with no relationship
            // configured.
            modelBuilder.Entity("Shared.DB.Model.GTRoleRightAssoc", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long>("RightId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RoleId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("TxtValue")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblRoleRightAssoc");
                });

            // The entity GARDENORLicServer maps to TblGARDENORLicServer. Active is a required int
            // and SystemEnvId a required long without a relationship.
            modelBuilder.Entity("Shared.DB.Model.GARDENORLicServer", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Active")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    // MainServers carries HasMaxLength(4000), but its column type remains TEXT.
                    // The length is kept only as model metadata, and EF Core does not check it
                    // when saving.
                    b.Property<string>("MainServers")
                        .HasMaxLength(4000)
                        .HasColumnType("TEXT");

                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblGARDENORLicServer");
                });

            // Both IntId and Id appear. IntId is the generated long key, while Id is an ordinary
            // nullable string column with no unique index in this model.
            modelBuilder.Entity("Shared.DB.Model.GTShadowCustomGroupEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<string>("Id")
                        .HasColumnType("TEXT");

                    b.Property<int>("IsSelected")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblShadowCustomGroup");
                });

            // Like the shadow custom group, this entity keys on IntId and keeps Id as a nullable
            // string without a unique index, so a lookup by Id may match more than one row.
            modelBuilder.Entity("Shared.DB.Model.GTShadowCustomUserEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Alias")
                        .HasColumnType("TEXT");

                    b.Property<string>("AlternateUserName1")
                        .HasColumnType("TEXT");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("Email")
                        .HasColumnType("TEXT");

                    b.Property<string>("FullName")
                        .HasColumnType("TEXT");

                    b.Property<string>("Id")
                        .HasColumnType("TEXT");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblShadowCustomUser");
                });

            // ObjectSid and the three alias columns are optional TEXT, and BlnLocked is a required
            // int. No index exists on any of them in this model.
            modelBuilder.Entity("Shared.DB.Model.GTShadowUserEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ObjectSid")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtSutAlias")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtSutAliasLong")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtSutAliasShort")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblShadowUser");
                });

            // The entity BelneVanServer maps to table TblSYNCSERVER. Active and CheckSumValidate
            // are short?, while IsMain and SyncType are int, so the first two may hold NULL and
            // the last two may not.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServer", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<short?>("Active")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("CheckSumValidate")
                        .HasColumnType("INTEGER");

                    // ConfigFile is a byte array stored as BLOB and holds raw bytes.
                    // ConfigFileName sits beside it as a separate optional TEXT column.
                    b.Property<byte[]>("ConfigFile")
                        .HasColumnType("BLOB");

                    b.Property<string>("ConfigFileName")
                        .HasColumnType("TEXT");

                    b.Property<int>("IsMain")
                        .HasColumnType("INTEGER");

                    b.Property<string>("RestBase")
                        .HasColumnType("TEXT");

                    b.Property<int>("SyncType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtPath")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtServername")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblSYNCSERVER");
                });

            // This is the only entity with relationships in the model. Its indexes are set here,
            // and its foreign keys are set in the relationship block at the end of
            // BuildTargetModel, which refers back to it by the same string name.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServerEnvRelationEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Active")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("EnvId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Position")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("SyncServerIntId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    // There is an index on each foreign key column, EnvId here and SyncServerIntId
                    // below, so lookups by either parent need not scan the table. EF Core adds
                    // such indexes for foreign keys by convention, and the snapshot records them
                    // explicitly.
                    b.HasIndex("EnvId");

                    b.HasIndex("SyncServerIntId");

                    b.ToTable("TblSYNCSERVERENVRELATION");
                });

            // DefaultLicBorrowDuration and MaxLicBorrowDuration are int?, so either may be NULL.
            // SystemEnvId is a required long with no relationship.
            modelBuilder.Entity("Shared.DB.Model.GTTblAcadSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Data")
                        .HasColumnType("TEXT");

                    b.Property<int?>("DefaultLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("EnableStopBatches")
                        .HasColumnType("INTEGER");

                    b.Property<int>("FilterLang")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    b.Property<int?>("MaxLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserConfigDir")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMACAD");
                });

            // OldId is a required long, so each TblAccessGroup row must carry a number in it. A
            // new entity that never sets it is saved with 0, the CLR default.
            modelBuilder.Entity("Shared.DB.Model.GTTblAccessGroup", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Img")
                        .HasColumnType("TEXT");

                    b.Property<long>("OldId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtGroupName")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblAccessGroup");
                });

            // Property names here differ from column names. HasColumnName maps ProjectId to Id,
            // IsHidden to Hidden, IsLocked to Locked and ProjectName to Name. Raw SQL must use the
            // column names, while LINQ queries use the property names.
            modelBuilder.Entity("Shared.DB.Model.GTTblAutoCadProject", b =>
                {
                    // The key property ProjectId is stored in a column named Id. HasKey below
                    // declares the key by its property name, ProjectId, not by the column name.
                    b.Property<long>("ProjectId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("Id");

                    b.Property<int>("AppId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("DataDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("DisplayName")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExternStartCmd")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExternStartCmdArgs")
                        .HasColumnType("TEXT");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("IsHidden")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Hidden");

                    b.Property<int>("IsLocked")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Locked");

                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectImage")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectName")
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    // UseExternStart is the only nullable int in this entity. Code reading it must
                    // handle null, while the other int settings always hold numbers.
                    b.Property<int?>("UseExternStart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseGroups")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectId");

                    b.ToTable("TblAutoCadProject");
                });

            // Each row pairs a Param name with a ParamValue and carries ProjectId as a long?
            // without a relationship. Removing a project row therefore leaves these rows in place
            // unless other code deletes them.
            modelBuilder.Entity("Shared.DB.Model.GTTblAutoCadProjectEnvAdd", b =>
                {
                    b.Property<long>("ProjectEnvAddId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Param")
                        .HasColumnType("TEXT");

                    b.Property<string>("ParamValue")
                        .HasColumnType("TEXT");

                    b.Property<long?>("ProjectId")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectEnvAddId");

                    b.ToTable("TblAutoCadProjectEnvAdd");
                });

            // The entity maps to table CEDProject, which does not use the Tbl prefix that most
            // tables here have; the ToTable string is the name SQL sees.
            modelBuilder.Entity("Shared.DB.Model.GTTblCedProject", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("CorpDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("DisplayName")
                        .HasColumnType("TEXT");

                    b.Property<int>("GetUsedBy")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Hidden")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("JavaHome")
                        .HasColumnType("TEXT");

                    b.Property<string>("Lang")
                        .HasColumnType("TEXT");

                    b.Property<string>("LicServer")
                        .HasColumnType("TEXT");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectImage")
                        .HasColumnType("TEXT");

                    b.Property<int>("ShowLics")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SiteDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("SolidPowerParts")
                        .HasColumnType("TEXT");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TimeoutLicServer")
                        .HasColumnType("TEXT");

                    b.Property<string>("TsProDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseGroups")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UsePdm")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseTsPro")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.Property<string>("WgmHome")
                        .HasColumnType("TEXT");

                    b.Property<string>("WmdtDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("WmdtDirCustom")
                        .HasColumnType("TEXT");

                    b.Property<string>("WmdtProfile")
                        .HasColumnType("TEXT");

                    b.Property<string>("WorkDir")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("CEDProject");
                });

            // CedProjectId is long? with no relationship, so the database neither requires nor
            // checks a matching CEDProject row.
            modelBuilder.Entity("Shared.DB.Model.GTTblCedProjectEnvAdd", b =>
                {
                    b.Property<long>("CedProjectEnvAddId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long?>("CedProjectId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Param")
                        .HasColumnType("TEXT");

                    b.Property<string>("ParamValue")
                        .HasColumnType("TEXT");

                    b.HasKey("CedProjectEnvAddId");

                    b.ToTable("CEDProjectEnvAdd");
                });

            // The borrow durations are int?, as in GTTblAcadSystemEnv, and SystemEnvId is again a
            // required long without a relationship.
            modelBuilder.Entity("Shared.DB.Model.GTTblCedSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AllowInteraction")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DefaultLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelDefaultSettings")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DelFiles")
                        .HasColumnType("TEXT");

                    b.Property<int>("DelPlotDefs")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelSolidPowerDir")
                        .HasColumnType("INTEGER");

                    b.Property<int>("GetUsedBy")
                        .HasColumnType("INTEGER");

                    b.Property<int>("HpglPlotten")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("JavaHome")
                        .HasColumnType("TEXT");

                    b.Property<string>("Lang")
                        .HasColumnType("TEXT");

                    b.Property<string>("LicenseServer")
                        .HasColumnType("TEXT");

                    b.Property<int?>("MaxLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PlotFile")
                        .HasColumnType("TEXT");

                    b.Property<int>("ShowLics")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SolidPowerParts")
                        .HasColumnType("TEXT");

                    b.Property<int>("StoreLayoutFile")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TimeoutLicServer")
                        .HasColumnType("TEXT");

                    b.Property<string>("TsProDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("UsePdm")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseTsPro")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("WgmHome")
                        .HasColumnType("TEXT");

                    b.Property<string>("WmdtDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("WmdtDirCustom")
                        .HasColumnType("TEXT");

                    b.Property<string>("WmdtProfile")
                        .HasColumnType("TEXT");

                    b.Property<string>("WorkDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("WritePlotDefs")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMCED");
                });

            // SortPos and Locked are required ints, and the key IntId is generated by the
            // database. PsfKeyName, DisplayName and Comment are optional TEXT.
            modelBuilder.Entity("Shared.DB.Model.GTTblCreoLicFiles", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("DisplayName")
                        .HasColumnType("TEXT");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PsfKeyName")
                        .HasColumnType("TEXT");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblCreoLicFiles");
                });

            // IsBackup, Behavior and BackupBehavior are required ints, so each row carries all
            // three even when its CreoLicServer text is NULL.
            modelBuilder.Entity("Shared.DB.Model.GTTblCreoLicServer", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BackupBehavior")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Behavior")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("CreoLicServer")
                        .HasColumnType("TEXT");

                    b.Property<string>("DisplayName")
                        .HasColumnType("TEXT");

                    b.Property<int>("IsBackup")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblCreoLicServer");
                });

            // The TblSYSTEMCREO entity as it stands after Up. AdminPassword, AdminUserName and
            // CredentialsEol appear here, and the seven columns altered in Up are int rather than
            // short?. Any later change to these columns has to agree with both this entry and Up;
            // otherwise the recorded target model and the database differ.
            modelBuilder.Entity("Shared.DB.Model.GTTblCreoSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AdditionalFiles")
                        .HasColumnType("TEXT");

                    // AdminPassword and AdminUserName are nullable strings, matching the nullable
                    // TEXT columns that Up adds.
                    b.Property<string>("AdminPassword")
                        .HasColumnType("TEXT");

                    b.Property<string>("AdminUserName")
                        .HasColumnType("TEXT");

                    b.Property<string>("AltPath")
                        .HasColumnType("TEXT");

                    b.Property<int>("AutoReg")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AutoRen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("BrowserUrls")
                        .HasColumnType("TEXT");

                    b.Property<int>("CalLicExtensions")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CompressWs")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ConfigFileLocation")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ConfigInHome")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyConfVal")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyConfigPro")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyConfigSup")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyConfigUi")
                        .HasColumnType("INTEGER");

                    // CredentialsEol is DateTime? over TEXT, matching AddColumn<DateTime> with
                    // nullable true in Up.
                    b.Property<DateTime?>("CredentialsEol")
                        .HasColumnType("TEXT");

                    b.Property<string>("CreoAgentHome")
                        .HasColumnType("TEXT");

                    b.Property<string>("Data")
                        .HasColumnType("TEXT");

                    b.Property<int?>("DefaultLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigProInAltPath")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigProInHome")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigProInStart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigProInText")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigSupInAltPath")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigSupInText")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigUiInAltPath")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigUiInHome")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigUiInStart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelConfigUiInText")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelMapkeysProInAltPath")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelMapkeysProInHome")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelMapkeysProInText")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeleteConfVal")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisplayCreoSel")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisplayInvalidProjects")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisplayLangSel")
                        .HasColumnType("INTEGER");

                    // DoTaskKills is a required int here because of Up. So are
                    // InstallDiagnosticTools, InstallHelp, InstallMethod, InstallThumbnailViewer,
                    // InstallType and WriteFireWallEntries.
                    b.Property<int>("DoTaskKills")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DupGroup")
                        .HasColumnType("INTEGER");

                    b.Property<int>("EnableStopBatches")
                        .HasColumnType("INTEGER");

                    b.Property<int>("EnableWfKeys")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ExtractMapkeysPro")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ExtractMapkeysSup")
                        .HasColumnType("INTEGER");

                    b.Property<int>("FilterCreoLang")
                        .HasColumnType("INTEGER");

                    b.Property<string>("FreeDiskSpace")
                        .HasColumnType("TEXT");

                    b.Property<int>("GetLicExtensions")
                        .HasColumnType("INTEGER");

                    b.Property<int>("GetUsedBy")
                        .HasColumnType("INTEGER");

                    b.Property<int>("InstallDiagnosticTools")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallExecutionPath")
                        .HasColumnType("TEXT");

                    b.Property<int>("InstallHelp")
                        .HasColumnType("INTEGER");

                    b.Property<int>("InstallMethod")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallTargetFolder")
                        .HasColumnType("TEXT");

                    b.Property<int>("InstallThumbnailViewer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("InstallType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Lang")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MaxHttpUpload")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MaxLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Mc")
                        .HasColumnType("TEXT");

                    b.Property<int>("OnlyProjectKey")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OptimizeActivex")
                        .HasColumnType("INTEGER");

                    // PTCDefaultLicServer is int? here, while PtcDefaultLicServer in TblPROJECT is
                    // long?. A value copied from the project column into this one must fit an int.
                    b.Property<int?>("PTCDefaultLicServer")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PlotConfigDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("PlotFileDir")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ProWtThreads")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProeDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProeStdKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProeUserDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("PtcWfCache")
                        .HasColumnType("TEXT");

                    b.Property<string>("PtcWfRoot")
                        .HasColumnType("TEXT");

                    b.Property<string>("SetupFolder")
                        .HasColumnType("TEXT");

                    b.Property<int>("ShowLics")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ShowNewVersionNotification")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("StopWssize")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SyncOnDisconnect")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SyncProeKeys")
                        .HasColumnType("INTEGER");

                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TimeoutFlexServer")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TrailDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("UiFileLocation")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseAltPath")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UsePdm")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserConfigDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserConfigPro")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserConfigUi")
                        .HasColumnType("TEXT");

                    b.Property<string>("WcContext")
                        .HasColumnType("TEXT");

                    b.Property<int>("WcContextType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("WcSetOnline")
                        .HasColumnType("INTEGER");

                    b.Property<string>("WcSrvName")
                        .HasColumnType("TEXT");

                    b.Property<string>("WcSrvUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("WcWs")
                        .HasColumnType("TEXT");

                    // WriteFireWallEntries is the last, in this listing, of the seven columns that
                    // Up turns into required ints.
                    b.Property<int>("WriteFireWallEntries")
                        .HasColumnType("INTEGER");

                    b.Property<string>("XmlFiles")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMCREO");
                });

            // ReadOnly is a bool over INTEGER. UsageId and UsageType are required, and OriginalId
            // is long?, so it may be NULL.
            modelBuilder.Entity("Shared.DB.Model.GTTblInvContentCenterLib", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AttachName")
                        .HasColumnType("TEXT");

                    b.Property<string>("LibFile")
                        .HasColumnType("TEXT");

                    b.Property<long?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ReadOnly")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ServerName")
                        .HasColumnType("TEXT");

                    b.Property<long>("UsageId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UsageType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblInvContentCenterLib");
                });

            // PathType and UsageType are required ints, UsageId is a required long and OriginalId
            // is optional. The UsageId, UsageType and OriginalId columns recur in all three Inv
            // library tables.
            modelBuilder.Entity("Shared.DB.Model.GTTblInvProjectPathLib", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("LibPath")
                        .HasColumnType("TEXT");

                    b.Property<long?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PathName")
                        .HasColumnType("TEXT");

                    b.Property<int>("PathType")
                        .HasColumnType("INTEGER");

                    b.Property<long>("UsageId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UsageType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblInvProjectPathLib");
                });

            // Active is a bool over INTEGER, stored as 1 or 0. ProteinLibType is a required int.
            modelBuilder.Entity("Shared.DB.Model.GTTblInvProteinLib", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LibPath")
                        .HasColumnType("TEXT");

                    b.Property<long?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProteinLibType")
                        .HasColumnType("INTEGER");

                    b.Property<long>("UsageId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UsageType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblInvProteinLib");
                });

            // This entity mixes required int settings, such as AddInLocation and ConfigLocation,
            // with optional TEXT paths and the optional borrow durations.
            modelBuilder.Entity("Shared.DB.Model.GTTblInvSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AddInLocation")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CanSelectMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ConfigLocation")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ConfigPath")
                        .HasColumnType("TEXT");

                    b.Property<string>("ContentCenterDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("CopyAddIns")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyApplConfig")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyContentCenterLibs")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyCustomFile")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopyPrjFile")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Data")
                        .HasColumnType("TEXT");

                    b.Property<int?>("DefaultLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelAddInsDependent")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelAddInsIndependent")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelApplConfig")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelContentCenterLibs")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelCustomFile")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DelPrjFile")
                        .HasColumnType("INTEGER");

                    b.Property<int>("EnableStopBatches")
                        .HasColumnType("INTEGER");

                    b.Property<int>("FilterLang")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("Lang")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MaxLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UiLocation")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UiPath")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserApplConfig")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserConfigDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserCustomFile")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMINV");
                });

            // FilterLang and SyncBeforeProjectStart are short? and UseExternStart is int?, so
            // these three may be NULL. Lang, Pdm and the other ints are required.
            modelBuilder.Entity("Shared.DB.Model.GTTblInventorProject", b =>
                {
                    b.Property<long>("ProjectId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("Id");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("ContentCenterDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("DataDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("DisplayName")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExternStartCmd")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExternStartCmdArgs")
                        .HasColumnType("TEXT");

                    b.Property<short?>("FilterLang")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    // As in the AutoCad project entity, IsHidden, IsLocked, ProjectName and
                    // ProjectId map to columns named Hidden, Locked, Name and Id.
                    b.Property<int>("IsHidden")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Hidden");

                    b.Property<int>("IsLocked")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Locked");

                    b.Property<int>("Lang")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Pdm")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectImage")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectName")
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");

                    b.Property<short?>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("UseExternStart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseGroups")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseReadOnlyMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectId");

                    b.ToTable("TblInventorProject");
                });

            modelBuilder.Entity("Shared.DB.Model.GTTblInventorProjectEnvAdd", b =>
                {
                    b.Property<long>("ProjectEnvAddId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Param")
                        .HasColumnType("TEXT");

                    b.Property<string>("ParamValue")
                        .HasColumnType("TEXT");

                    b.Property<long?>("ProjectId")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectEnvAddId");

                    b.ToTable("TblInventorProjectEnvAdd");
                });

            // AncestorId and ItemId are required longs, each paired with a required int type
            // column (AncestorType, ItemType). No relationship checks either pair against a table.
            modelBuilder.Entity("Shared.DB.Model.GTTblPrjUnitAggregation", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long>("AncestorId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AncestorType")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ItemId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ItemType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PrjType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblPrjUnitAggregation");
                });

            // TblPROJECT after Up: InstallCreo, InstallMethod and InstallType are required ints,
            // while BlnHidden, BlnLocked, BlnUseGroups, FilterCreoLang and SutSyncProekeys stay
            // short?. Strings with HasMaxLength(1) or HasMaxLength(2) keep that limit only as
            // metadata over TEXT.
            modelBuilder.Entity("Shared.DB.Model.GTTblProject", b =>
                {
                    b.Property<long>("IntProjectId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AdditionalFiles")
                        .HasColumnType("TEXT");

                    b.Property<short?>("BlnHidden")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("BlnUseGroups")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CreoAgentHome")
                        .HasColumnType("TEXT");

                    b.Property<int?>("DefaultLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExternStartCmd")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExternStartCmdArgs")
                        .HasColumnType("TEXT");

                    b.Property<short?>("FilterCreoLang")
                        .HasColumnType("INTEGER");

                    b.Property<string>("HighestShipCode")
                        .HasColumnType("TEXT");

                    // InstallCreo is a required int, as Up leaves it. A new GTTblProject that
                    // never sets it is saved with 0, its CLR default.
                    b.Property<int>("InstallCreo")
                        .HasColumnType("INTEGER");

                    b.Property<int>("InstallMethod")
                        .HasColumnType("INTEGER");

                    b.Property<int>("InstallType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LowestShipCode")
                        .HasColumnType("TEXT");

                    b.Property<int?>("MaxLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PathToInstall")
                        .HasColumnType("TEXT");

                    b.Property<long?>("PtcDefaultLicServer")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PtcWfCache")
                        .HasColumnType("TEXT");

                    b.Property<string>("PtcWfRoot")
                        .HasColumnType("TEXT");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    // SutAutoReg has HasMaxLength(1). EF Core records the limit but does not
                    // reject a longer string on save, and the TEXT column stores whatever is
                    // written.
                    b.Property<string>("SutAutoReg")
                        .HasMaxLength(1)
                        .HasColumnType("TEXT");

                    b.Property<string>("SutAutoRen")
                        .HasMaxLength(1)
                        .HasColumnType("TEXT");

                    b.Property<short?>("SutSyncProekeys")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SutWcContext")
                        .HasColumnType("TEXT");

                    b.Property<string>("SutWcContextType")
                        .HasColumnType("TEXT");

                    b.Property<string>("SutWcSetOnline")
                        .HasMaxLength(1)
                        .HasColumnType("TEXT");

                    b.Property<string>("SutWcSrvName")
                        .HasColumnType("TEXT");

                    b.Property<string>("SutWcSrvUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("SutWcWs")
                        .HasColumnType("TEXT");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TbxAdmin")
                        .HasMaxLength(1)
                        .HasColumnType("TEXT");

                    b.Property<string>("TbxSearchMode")
                        .HasMaxLength(1)
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtApplProiName")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtApplprojectdir")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    // TxtCreoappid, TxtLangId and TxtProePathId carry HasMaxLength(2), again only
                    // as model metadata over TEXT.
                    b.Property<string>("TxtCreoappid")
                        .HasMaxLength(2)
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtLangId")
                        .HasMaxLength(2)
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtProeDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtProeKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtProePathId")
                        .HasMaxLength(2)
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtProeUserDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtProjectImage")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtProjectName")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtSutData")
                        .HasColumnType("TEXT");

                    b.Property<int?>("UseExternStart")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntProjectId");

                    b.ToTable("TblPROJECT");
                });

            // TxtParamValue has HasMaxLength(3072), as in TblSYSTEMENVADD. IntProjectId is long?
            // without a relationship.
            modelBuilder.Entity("Shared.DB.Model.GTTblProjectEnvAdd", b =>
                {
                    b.Property<long>("IntProjectEnvAddId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntProjectId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtParam")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtParamValue")
                        .HasMaxLength(3072)
                        .HasColumnType("TEXT");

                    b.HasKey("IntProjectEnvAddId");

                    b.ToTable("TblPROJECTENVADD");
                });

            // GTTblProjectGrouping maps to TblCustomProjectGroup. Its Pos is a long, while Pos in
            // GTCustomProjectGroupAssocEntity is an int.
            modelBuilder.Entity("Shared.DB.Model.GTTblProjectGrouping", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Color")
                        .HasColumnType("TEXT");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<int>("GroupType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Image")
                        .HasColumnType("TEXT");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<long>("Pos")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblCustomProjectGroup");
                });

            // The same column renames apply as in the other project entities: ProjectId to Id,
            // IsHidden to Hidden, IsLocked to Locked and ProjectName to Name.
            modelBuilder.Entity("Shared.DB.Model.GTTblSolidWorksProject", b =>
                {
                    b.Property<long>("ProjectId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("Id");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("DataDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("DisplayName")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExternStartCmd")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExternStartCmdArgs")
                        .HasColumnType("TEXT");

                    b.Property<short?>("FilterLang")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("IsHidden")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Hidden");

                    b.Property<int>("IsLocked")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Locked");

                    b.Property<int>("Lang")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Pdm")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectImage")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProjectName")
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");

                    b.Property<short?>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("UseExternStart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseGroups")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectId");

                    b.ToTable("TblSolidWorksProject");
                });

            modelBuilder.Entity("Shared.DB.Model.GTTblSolidWorksProjectEnvAdd", b =>
                {
                    b.Property<long>("ProjectEnvAddId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Param")
                        .HasColumnType("TEXT");

                    b.Property<string>("ParamValue")
                        .HasColumnType("TEXT");

                    b.Property<long?>("ProjectId")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectEnvAddId");

                    b.ToTable("TblSolidWorksProjectEnvAdd");
                });

            // In this entity DefaultLicBorrowDuration is a string over TEXT. MaxLicBorrowDuration
            // beside it is int?, as are the borrow durations of the other system environments, so
            // code moving values between them must convert.
            modelBuilder.Entity("Shared.DB.Model.GTTblSwxSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("CopySldReg")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Data")
                        .HasColumnType("TEXT");

                    b.Property<string>("DefaultLicBorrowDuration")
                        .HasColumnType("TEXT");

                    b.Property<int>("DelConfigCurrentUser")
                        .HasColumnType("INTEGER");

                    b.Property<int>("EnableStopBatches")
                        .HasColumnType("INTEGER");

                    b.Property<int>("FilterLang")
                        .HasColumnType("INTEGER");

                    b.Property<int>("GetUsedBy")
                        .HasColumnType("INTEGER");

                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");

                    b.Property<int>("Lang")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MaxLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ShowLics")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");

                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");

                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TimeoutFlexNetServer")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserConfigDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserConfigSldreg")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMSWX");
                });

            // No foreign key links the SystemEnvId columns of the other entities to this table's
            // Id. Only TblSYNCSERVERENVRELATION.EnvId references it, through the relationship at
            // the end of BuildTargetModel.
            modelBuilder.Entity("Shared.DB.Model.GTTblSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlwaysShowPaa")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AuthProvider")
                        .HasColumnType("TEXT");

                    // AuthProviderConfig holds raw bytes in a BLOB column. AuthProvider and
                    // AuthProviderSignature beside it are optional TEXT.
                    b.Property<byte[]>("AuthProviderConfig")
                        .HasColumnType("BLOB");

                    b.Property<string>("AuthProviderSignature")
                        .HasColumnType("TEXT");

                    b.Property<int>("Autostart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("CreateDesktopLink")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Data")
                        .HasColumnType("TEXT");

                    b.Property<int?>("DefaultLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DeleteFromClient")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DesktopLinkArguments")
                        .HasColumnType("TEXT");

                    b.Property<string>("DesktopLinkDisplayName")
                        .HasColumnType("TEXT");

                    b.Property<string>("DesktopLinkExecutionPath")
                        .HasColumnType("TEXT");

                    b.Property<int?>("DisableSatServer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisableSupport")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisplayInvalidProjects")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisplayLangSel")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisplayWarnings")
                        .HasColumnType("INTEGER");

                    b.Property<int>("GetUsedBy")
                        .HasColumnType("INTEGER");

                    b.Property<string>("HelpUrl")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ItemsPerPage")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("LicenseAutoCheckin")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LogNoProjectPermissions")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MaxLicBorrowDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PersistentStoolsLws")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PersistentUserLws")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SendErrorResult")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SendResult")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ShowAutoProjects")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ShowLics")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ShowNewVersionNotification")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StoolsLw")
                        .HasColumnType("TEXT");

                    b.Property<int>("StoolsLwMapping")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StoolsLwPath")
                        .HasColumnType("TEXT");

                    b.Property<string>("StoolsServer")
                        .HasColumnType("TEXT");

                    b.Property<int>("SyncActive")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SyncCronType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SyncDestination")
                        .HasColumnType("TEXT");

                    b.Property<int?>("SyncInterval")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TimeoutFlexserver")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserApplConfig")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserConfigDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserConfigPro")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserLw")
                        .HasColumnType("TEXT");

                    b.Property<int>("UserLwMapping")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserServer")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMENV");
                });

            // IntSystemEnvId is long? with no relationship, and TxtParamValue carries its 3072
            // length only as metadata.
            modelBuilder.Entity("Shared.DB.Model.GTTblSystemEnvAdd", b =>
                {
                    b.Property<long>("IntSystemEnvAddId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntSystemEnvId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtParam")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtParamValue")
                        .HasMaxLength(3072)
                        .HasColumnType("TEXT");

                    b.HasKey("IntSystemEnvAddId");

                    b.ToTable("TblSYSTEMENVADD");
                });

            // ChildTyps and UnitTyp are plain TEXT columns. IntSysEnvId is long? and is not linked
            // to TblSYSTEMENV.
            modelBuilder.Entity("Shared.DB.Model.GTUnit", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ChildTyps")
                        .HasColumnType("TEXT");

                    b.Property<long?>("IntSysEnvId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtConfigPath")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtUnitName")
                        .HasColumnType("TEXT");

                    b.Property<string>("UnitTyp")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblUnit");
                });

            // BlnLocked and GardenorAdmin are long? here, unlike the int BlnLocked of other
            // entities, so code comparing them across entities must handle both types.
            modelBuilder.Entity("Shared.DB.Model.GTUserEntity", b =>
                {
                    b.Property<long>("IntUserId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<long?>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("GardenorAdmin")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntUserGroupId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtEmail")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtSutAlias")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtSutAliasLong")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtSutAliasShort")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtUserName")
                        .HasColumnType("TEXT");

                    b.HasKey("IntUserId");

                    b.ToTable("TblUSER");
                });

            // IntRightGroupId and IntUserId are required longs without relationships, and
            // BlnLocked is a required int.
            modelBuilder.Entity("Shared.DB.Model.GTUserRightGroupAssocEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<long>("IntRightGroupId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("IntUserId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblUserRightGroupAssociation");
                });

            // This second block for BelneVanServerEnvRelationEntity adds its relationships to the
            // entity defined above rather than defining it again. The snapshot places
            // relationships after all entity definitions, where both ends are already declared.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServerEnvRelationEntity", b =>
                {
                    // HasOne with WithMany() and no collection name makes Env a reference
                    // navigation to GTTblSystemEnv with no collection on the other side. EnvId is
                    // long?, so the relationship is optional and a row may have no environment. No
                    // OnDelete appears, so the default delete behavior for an optional
                    // relationship applies.
                    b.HasOne("Shared.DB.Model.GTTblSystemEnv", "Env")
                        .WithMany()
                        .HasForeignKey("EnvId");

                    // SyncServer points to BelneVanServer through SyncServerIntId, which is also
                    // long? and therefore optional. No principal key is named, so the foreign key
                    // refers to BelneVanServer's primary key, IntId.
                    b.HasOne("Shared.DB.Model.BelneVanServer", "SyncServer")
                        .WithMany()
                        .HasForeignKey("SyncServerIntId");

                    // Navigation registers Env and SyncServer as navigation properties on the
                    // entity, so EF Core can load the related GTTblSystemEnv and BelneVanServer
                    // rows through them.
                    b.Navigation("Env");

                    b.Navigation("SyncServer");
                });
        }
    }
}
