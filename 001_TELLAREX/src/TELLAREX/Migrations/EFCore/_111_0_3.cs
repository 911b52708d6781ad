/*
 * Moves the SQLite schema behind SutEntities one step forward, or back. Up drops the
 * AlwaysLastUnitOptional column from TblSYSTEMENV and then writes a fixed 'Breakpoint' row into
 * TblUnit. Down re-adds the column, filled with 0. BuildTargetModel records by string name every
 * entity, column type, key, index and relationship the database should have once Up has run. EF
 * Core compares later model changes against that record, and it already shows TblSYSTEMENV without
 * the dropped column. EF Core's migrator decides whether Up or Down runs, based on the migration
 * ID it keeps in its history table.
 */
using System;
using GARDENOR.Shared.DB.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    [DbContext(typeof(SutEntities))]
    [Migration("20240910135220_111_0_3")]
    public class _111_0_3 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Whatever values the rows held in AlwaysLastUnitOptional are lost at this step. Down
            // can recreate the column but not its contents. The column must also be absent from
            // the TblSYSTEMENV block in BuildTargetModel, and it is; otherwise the next migration
            // generated from the model would try to add it back.
            migrationBuilder.DropColumn(
                name: "AlwaysLastUnitOptional",
                table: "TblSYSTEMENV");

            // INSERT OR REPLACE is SQLite syntax. When a row with primary key IntId -10 already
            // exists, SQLite deletes it and inserts this one, so Up does not fail on a duplicate
            // key. Because the old row is deleted rather than updated, the columns not named here
            // (ChildTyps, IntSysEnvId, TxtComment, TxtConfigPath) come back NULL. For example, a
            // TxtComment stored on unit -10 before Up is empty afterwards. BlnLocked must be given
            // a value because the model declares it a non-nullable int.
            string sql =
                "INSERT OR REPLACE INTO TblUnit(IntId, TxtUnitName, BlnLocked, UnitTyp) VALUES(-10, 'Breakpoint', 0, 'Breakpoint');";
            // The SQL runs as its own migration operation, after the DropColumn added above, in
            // the order the two were added. EF Core passes the string through unchanged. That ties
            // it to SQLite syntax and to TblUnit's column names as they stand at this point in the
            // chain of migrations.
            migrationBuilder.Sql(sql);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes only the schema part of Up. The column returns as a non-null INTEGER,
            // and SQLite gives every existing row the default 0, so a row that held 1 before Up
            // reads 0 after Down. The Breakpoint row written by Up stays in TblUnit.
            migrationBuilder.AddColumn<int>(
                name: "AlwaysLastUnitOptional",
                table: "TblSYSTEMENV",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.0-preview.7.24405.3");

            // Entity names are plain strings, so this snapshot does not need the CLR classes to
            // look the way they do today. This name uses a different namespace prefix from the
            // blocks that follow, and it has to stay exactly as written because EF Core matches
            // entities by this recorded name. A long key marked ValueGeneratedOnAdd with INTEGER
            // type lets SQLite assign the key when an insert leaves it unset.
            modelBuilder.Entity("Database.Model.GTTblFreeStyleSystemEnvs", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // SystemEnvId is a non-null long with no HasOne relationship declared, so the
                    // database holds no foreign key to TblSYSTEMENV. A row can carry any number,
                    // and it carries 0 when the code never sets the property.
                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblFreeStyleSystemEnv");
                });

            // Rows in TblAccessGroupMember link a group id to a member id. Neither id has a
            // relationship or index declared, so the database does not check that the referenced
            // rows exist and does not stop the same pair from being stored twice.
            modelBuilder.Entity("Shared.DB.Model.GTAccessGroupMemberEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AccessType")
                        .HasColumnType("INTEGER");

                    // IntGroupId and IntMemberId are long? properties, which makes their columns
                    // nullable. A member row may therefore exist with no group or no member set,
                    // and code that reads these properties has to handle null.
                    b.Property<long?>("IntGroupId")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntMemberId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblAccessGroupMember");
                });

            // TblAccessGroupUsage pairs an optional GroupId and an optional UserId with a required
            // int UsageType. As in the member table, no foreign keys are declared, so consistency
            // with the group and user tables is left to application code.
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

            // TblCOMPUTER uses IntComputerId, rather than IntId, as its generated key.
            // IntComputerGroupId is nullable and carries no relationship, so the database does not
            // check that a group row exists.
            modelBuilder.Entity("Shared.DB.Model.GTComputerEntity", b =>
                {
                    b.Property<long>("IntComputerId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // BlnLocked is a non-null int used as a 0/1 flag rather than a bool. SQLite
                    // stores both types as INTEGER, but the C# side reads it as a number, so
                    // values other than 0 and 1 are not rejected.
                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("IntComputerGroupId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");

                    b.Property<string>("TxtComputerName")
                        .HasColumnType("TEXT");

                    b.HasKey("IntComputerId");

                    b.ToTable("TblCOMPUTER");
                });

            // Although this entity's name says Assoc, it maps to TblCustomProjectGroupAggregation,
            // so SQL must use the table name given here. No unique index is declared over CpgId,
            // PrjId and PrjType, so the same combination can be stored more than once. Nothing
            // here keeps the int Pos values contiguous or unique within a group.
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

                    // PrjType is stored beside PrjId, so a project reference here is an id plus a
                    // type number. Two rows with the same PrjId but different PrjType values are
                    // distinct as far as the schema is concerned.
                    b.Property<int>("PrjType")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblCustomProjectGroupAggregation");
                });

            // Unlike most link tables in this model, GroupId and UserId are TEXT here, not long.
            // Comparing them in SQL against the integer ids of other tables therefore needs a
            // cast: for example, '42' compared with 42 is not equal without one.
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

            // Each string property of TblFreeStyleProject becomes a nullable TEXT column, because
            // nullable reference types are disabled in this file and no IsRequired call appears.
            // The int flags Hidden, Locked and UseProjectGroup are NOT NULL and default to 0 in
            // C#.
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

                    // SortPos is a required int with no index or uniqueness rule. Two projects may
                    // share a position, and any ordering by it needs a second sort key to be
                    // stable.
                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseProjectGroup")
                        .HasColumnType("INTEGER");

                    b.Property<string>("WorkingDir")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblFreeStyleProject");
                });

            // Each row of TblGardenorStatus holds a status type with an integer value and a text
            // value side by side. IntValue cannot be null and reads 0 when unset, while TxtValue
            // may be null.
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

            // TblLdapQuery keeps each query as free TEXT with a Comment and an int Locked flag.
            // The schema does not check the query's syntax; whatever string is saved is returned
            // unchanged.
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

            // IsVisible is a C# bool. EF Core's SQLite provider stores it as INTEGER 0 or 1, so
            // raw SQL filters must test IsVisible = 1 rather than a text value.
            modelBuilder.Entity("Shared.DB.Model.GTMultiUnitEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // AncestorId and UnitId are both non-null longs with no relationship declared.
                    // The table can therefore express any parent/child pairing, including a unit
                    // listed under itself, without the database objecting.
                    b.Property<long>("AncestorId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsVisible")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");

                    b.Property<long>("UnitId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblMultiUnitAggregation");
                });

            // TblPsfFileAggregation links a PsfKeyId to a UserId with an int AccessType. All three
            // are required columns, so a row always names both sides, but no foreign key checks
            // either id.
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

            // TxtValue is declared as bool here, despite its prefix, so it is stored as INTEGER
            // 0/1 and not as text. RoleId and RightId form the association, and no uniqueness rule
            // prevents repeated pairs.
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

            // This license-server entity keys on Id rather than IntId. Active is a required int,
            // and SystemEnvId is a required long without a declared relationship.
            modelBuilder.Entity("Shared.DB.Model.GARDENORLicServer", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Active")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    // SQLite does not enforce a declared length, so HasMaxLength(4000) is model
                    // metadata only. A MainServers string of 5000 characters would still be stored
                    // whole, because EF Core does not check length when saving.
                    b.Property<string>("MainServers")
                        .HasMaxLength(4000)
                        .HasColumnType("TEXT");

                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblGARDENORLicServer");
                });

            // The string Id column sits beside the generated IntId key. Only IntId is the primary
            // key, so Id can be null and can repeat across rows.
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

            // As in the custom group table, the text Id is a separate, non-key column. Name,
            // Alias, AlternateUserName1, Email and FullName are all nullable TEXT with no
            // uniqueness rule.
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

            // ObjectSid is plain nullable TEXT with no index. A lookup by it scans the whole
            // table, and two rows can carry the same value.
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

            // BelneVanServer maps to TblSYNCSERVER. Its IntId key is the principal end of the
            // SyncServer relationship declared at the end of BuildTargetModel. Active and
            // CheckSumValidate are short? and may be null, which is a third state besides 0 and 1.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServer", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<short?>("Active")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("CheckSumValidate")
                        .HasColumnType("INTEGER");

                    // ConfigFile is a byte array stored as a BLOB, kept together with
                    // ConfigFileName in the same row. Loading this entity reads the whole blob
                    // unless a query projects other columns.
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

            // These rows link a system environment to a sync server, with a required int Active
            // flag and an optional Position. The two foreign keys are declared in a separate
            // Entity block for this same entity near the end of BuildTargetModel.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServerEnvRelationEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Active")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("EnvId")
                        .HasColumnType("INTEGER");

                    // Position is int?, so rows without a position hold NULL. In SQLite, NULL
                    // sorts before any number in ascending order, so such rows come first when
                    // ordered by Position.
                    b.Property<int?>("Position")
                        .HasColumnType("INTEGER");

                    // The name SyncServerIntId combines the SyncServer navigation with the
                    // principal key IntId. Renaming either one in the model changes the expected
                    // column name and produces a new migration.
                    b.Property<long?>("SyncServerIntId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    // EF Core creates an index for each foreign key by convention. Recording EnvId
                    // and SyncServerIntId here keeps the next model diff from adding them again,
                    // and it makes lookups of all relations for one environment or server use an
                    // index.
                    b.HasIndex("EnvId");

                    b.HasIndex("SyncServerIntId");

                    b.ToTable("TblSYNCSERVERENVRELATION");
                });

            // This per-application settings entity maps to TblSYSTEMACAD and is tied to an
            // environment only through the plain SystemEnvId number. DefaultLicBorrowDuration and
            // MaxLicBorrowDuration are int?, so NULL stands apart from 0 and means no value is
            // stored.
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

            // TblAccessGroup keeps an OldId next to the generated IntId key. OldId is a required
            // long, so rows created without it hold 0.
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

            // This project entity's CLR names differ from its column names. The key property
            // ProjectId is stored in column Id, and further down IsHidden, IsLocked and
            // ProjectName map to Hidden, Locked and Name. Raw SQL has to use the column names,
            // while LINQ queries use the property names.
            modelBuilder.Entity("Shared.DB.Model.GTTblAutoCadProject", b =>
                {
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

                    // HasColumnName keeps the C# property IsHidden while the table column stays
                    // Hidden. Renaming the property alone does not alter the schema, but changing
                    // the column name here would.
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

                    // UseExternStart is nullable while UseGroups and SortPos are not. A project
                    // saved without a value has NULL in UseExternStart but 0 in the required int
                    // columns.
                    b.Property<int?>("UseExternStart")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UseGroups")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectId");

                    b.ToTable("TblAutoCadProject");
                });

            // Each row adds one Param/ParamValue pair to a project through ProjectId. That key is
            // nullable and has no foreign key, so deleting a project leaves its pairs in this
            // table unless code removes them.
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

            // This entity maps to CEDProject, which has no Tbl prefix, unlike most tables here. It
            // keys on Id without a column rename, and nearly all of its path and setting columns
            // are nullable TEXT.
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

                    // LicServer holds the license server as free text. No relationship links it to
                    // the license-server tables defined in this model.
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

                    // TimeoutLicServer is TEXT here, while comparable timeouts elsewhere are int?.
                    // Comparing it in SQL is textual, so '90' sorts after '120'.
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

            // The environment-addition rows for CEDProject use their own key CedProjectEnvAddId
            // and a nullable CedProjectId with no foreign key. Orphaned rows are possible when a
            // project is removed.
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

            // This settings entity maps to TblSYSTEMCED and is linked to an environment only by
            // the required SystemEnvId number. Most of its options are required int flags, which
            // read 0 when unset.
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

                    // DelFiles is free TEXT rather than a flag. Any list format it holds is
                    // defined by the code that writes it, not by the schema.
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

            // TblCreoLicFiles lists license key files with a DisplayName, a PsfKeyName, a Locked
            // flag and a SortPos. PsfKeyName is text, and no relationship ties it to the PsfKeyId
            // values in TblPsfFileAggregation.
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

            // Rows in TblCreoLicServer carry IsBackup along with Behavior and BackupBehavior as
            // required ints. The schema does not restrict them to particular values or limit how
            // many rows may be marked as backup.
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

            // This is the widest settings entity, mapped to TblSYSTEMCREO. Like the other system
            // settings tables, it points to its environment by the plain SystemEnvId number and
            // not through a declared relationship.
            modelBuilder.Entity("Shared.DB.Model.GTTblCreoSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AdditionalFiles")
                        .HasColumnType("TEXT");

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

                    // EF Core's SQLite provider stores DateTime values as TEXT in a sortable
                    // date-time format. Comparing CredentialsEol values as strings in SQL
                    // therefore orders them by time, and NULL means no date is stored.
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

                    // FreeDiskSpace is TEXT, so a number written here is compared as a string in
                    // SQL. For example, '900' sorts above '1000'.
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

                    // PTCDefaultLicServer is an int? holding a number, with no relationship to a
                    // license-server table declared. NULL means no default is set.
                    b.Property<int?>("PTCDefaultLicServer")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PlotConfigDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("PlotFileDir")
                        .HasColumnType("TEXT");

                    // ProWtThreads, StopWssize and TimeoutFlexServer are int?, so NULL is
                    // possible. Code reading them must choose a fallback, because the column has
                    // no default of its own.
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

                    b.Property<int>("WriteFireWallEntries")
                        .HasColumnType("INTEGER");

                    b.Property<string>("XmlFiles")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMCREO");
                });

            // Library rows are attached to their owner through the UsageId and UsageType pair, not
            // through a foreign key. OriginalId is nullable, so a row may have no original;
            // ReadOnly is a bool stored as 0/1.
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

            // TblInvProjectPathLib uses the same UsageId/UsageType owner pattern, with a PathType
            // number describing the path. None of these columns is indexed, so finding the rows of
            // one owner scans the table.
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

            // Here Active is a bool stored as 0/1, while many other tables use int flags. Raw SQL
            // should still compare with 1, since both map to INTEGER.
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

            // This settings entity maps to TblSYSTEMINV, with copy and delete options held as
            // required ints and paths as nullable TEXT. SystemEnvId again links it to an
            // environment without a database constraint.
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

            // The same renames as the earlier project entity apply: ProjectId maps to Id, IsHidden
            // to Hidden, IsLocked to Locked and ProjectName to Name. FilterLang and
            // SyncBeforeProjectStart are short? here, unlike the required ints in the settings
            // tables.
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

                    // A short? column is still INTEGER in SQLite, which can store far larger
                    // numbers. A stored value above 32767 cannot be read into this short property
                    // without failing.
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

            // ProjectEnvAddId is the generated key, and ProjectId is nullable and unconstrained.
            // Removing a project does not cascade to these parameter rows.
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

            // Each aggregation row places an item (ItemId, ItemType) under an ancestor
            // (AncestorId, AncestorType) for a given PrjType. The schema does not check that the
            // ids exist or that a pair appears only once.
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

            // TblPROJECT keys on IntProjectId and keeps its Bln flags as short?, so each flag can
            // be NULL as well as 0 or 1. That differs from the newer project tables, whose flags
            // are required ints.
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

                    // PtcDefaultLicServer is long? here, although the settings table above
                    // declares the similarly named column as int?. Values copied between the two
                    // tables pass through different C# types.
                    b.Property<long?>("PtcDefaultLicServer")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PtcWfCache")
                        .HasColumnType("TEXT");

                    b.Property<string>("PtcWfRoot")
                        .HasColumnType("TEXT");

                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");

                    // Length 1 is model metadata only. SQLite stores longer strings unchanged, so
                    // writing 'YES' keeps all three characters.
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

                    // HasMaxLength(2) on this and the two other short text columns is likewise not
                    // enforced by SQLite. A three-character value is saved and returned as it was
                    // written.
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

            // TxtParamValue carries a declared maximum of 3072, while TxtParam has none. Neither
            // limit is checked by SQLite. IntProjectId is nullable and not a foreign key.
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

            // Although the entity is named ProjectGrouping, it maps to TblCustomProjectGroup,
            // whose IntId the association table's CpgId refers to by value. Pos is a long here but
            // an int in that association table.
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

            // This project entity repeats the renames of the other project tables, with ProjectId
            // stored in Id. Its FilterLang and SyncBeforeProjectStart are nullable shorts.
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

            // The parameter rows link to their project only through the nullable ProjectId. No
            // index is declared, so loading the parameters of one project scans the table.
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

            // This settings entity maps to TblSYSTEMSWX. Its DefaultLicBorrowDuration is TEXT,
            // while MaxLicBorrowDuration beside it is int?. A SQL comparison between the two, such
            // as '30' against 100, mixes text and integer values.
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

                    // TimeoutFlexNetServer is nullable, so an environment can leave it unset. The
                    // spelling differs from TimeoutFlexserver and TimeoutFlexServer in other
                    // tables, and each name must be used exactly as mapped.
                    b.Property<int?>("TimeoutFlexNetServer")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserConfigDir")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserConfigSldreg")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMSWX");
                });

            // GTTblSystemEnv maps to TblSYSTEMENV, the table whose column Up drops. No
            // AlwaysLastUnitOptional property appears among these columns, which matches the
            // schema after Up. The settings tables above refer to this table's Id through their
            // SystemEnvId values.
            modelBuilder.Entity("Shared.DB.Model.GTTblSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlwaysShowPaa")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AuthProvider")
                        .HasColumnType("TEXT");

                    // AuthProviderConfig is a byte array stored as a BLOB, while AuthProvider and
                    // AuthProviderSignature are TEXT. All three are nullable, so an environment
                    // may have none of them set.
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

                    // SyncCronType is a required int, while SyncInterval is int?. A row can
                    // therefore hold a sync type with no interval, which reads back as NULL.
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

            // The environment parameter rows mirror the project ones: a generated key, a nullable
            // IntSystemEnvId with no foreign key, and a TxtParamValue with an unenforced length of
            // 3072.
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

            // GTUnit maps to TblUnit, the table Up writes its Breakpoint row into with IntId -10.
            // The columns Up names (IntId, TxtUnitName, BlnLocked, UnitTyp) all appear here, and
            // the ones it leaves out are nullable, so the insert is valid for this model.
            modelBuilder.Entity("Shared.DB.Model.GTUnit", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ChildTyps")
                        .HasColumnType("TEXT");

                    // IntSysEnvId is nullable and carries no relationship. The Breakpoint row from
                    // Up therefore has no environment, and nothing in the schema requires one.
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

            modelBuilder.Entity("Shared.DB.Model.GTUserEntity", b =>
                {
                    b.Property<long>("IntUserId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Here BlnLocked and GardenorAdmin are nullable longs, while other entities use int
                    // for BlnLocked. NULL is a possible value as well as 0 or 1.
                    b.Property<long?>("BlnLocked")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("GardenorAdmin")
                        .HasColumnType("INTEGER");

                    // IntUserGroupId is nullable, so a user row may belong to no group. No foreign
                    // key or index is declared for it.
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

                    // TxtUserName has no unique index. The schema allows two users with the same
                    // name, and a lookup by name can return several rows.
                    b.Property<string>("TxtUserName")
                        .HasColumnType("TEXT");

                    b.HasKey("IntUserId");

                    b.ToTable("TblUSER");
                });

            // Each row grants one right group to one user. IntRightGroupId and IntUserId are
            // required longs, but no foreign keys or uniqueness rules are declared for them.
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

            // This second block for the same entity adds its relationships. Relationships come
            // after all the entity blocks, so both target entity types are already defined when
            // the foreign keys refer to them.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServerEnvRelationEntity", b =>
                {
                    // WithMany() has no argument, so GTTblSystemEnv has no collection navigation
                    // back to these rows. EnvId is nullable, which makes the relationship
                    // optional: a relation row can exist with no environment.
                    b.HasOne("Shared.DB.Model.GTTblSystemEnv", "Env")
                        .WithMany()
                        .HasForeignKey("EnvId");

                    // The server side follows the same optional, one-directional pattern. The
                    // foreign key SyncServerIntId points at BelneVanServer's IntId key in
                    // TblSYNCSERVER.
                    b.HasOne("Shared.DB.Model.BelneVanServer", "SyncServer")
                        .WithMany()
                        .HasForeignKey("SyncServerIntId");

                    // Registering Env and SyncServer as navigations lets a query load the related
                    // environment and server with the relation row, for example through Include.
                    // Without this, the foreign key columns would exist but no object references
                    // would be filled.
                    b.Navigation("Env");

                    b.Navigation("SyncServer");
                });
#pragma warning restore 612, 618
        }
    }
}
