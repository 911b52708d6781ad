/*
 * Rebuilds the Entity Framework Core model of the SutEntities context as it stood after the last
 * migration. The migrations tooling compares this model with the one built from the current entity
 * classes and writes the difference as the next migration. BuildModel works on one ModelBuilder in
 * two passes. The first pass declares each entity by its type-name string, with its properties,
 * key and table name. The last block reopens BelneVanServerEnvRelationEntity to add the only
 * relationships in the model, to GTTblSystemEnv and BelneVanServer, so both principal types must
 * already be declared above it.
 */
using System;
using GARDENOR.Shared.DB.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <summary>
    /// The attribute ties this snapshot to SutEntities, and the tooling finds a context's snapshot
    /// through it. The type argument must name the context whose migrations live in this namespace,
    /// or new migrations are diffed against the wrong model.
    /// </summary>
    [DbContext(typeof(SutEntities))]
    internal class SutEntitiesModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Builds the model only from string type names and generic property types, without
        /// touching the entity classes, so it keeps describing the last migrated schema after those
        /// classes change. Hand edits here change what the next added migration contains, because
        /// that migration is the difference between this model and the live one.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version that last wrote this model; the tooling reads it to know
            // how to interpret the snapshot when a newer EF Core loads it.
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.0");

            // The only entity whose type name lies under Database.Model rather than
            // Shared.DB.Model. Apart from its key it holds just one NOT NULL SystemEnvId, and its
            // table name TblFreeStyleSystemEnv drops the trailing s of the type name.
            modelBuilder.Entity("Database.Model.GTTblFreeStyleSystemEnvs", b =>
                {
                    // A long key with ValueGeneratedOnAdd makes the database assign the value on
                    // insert. EF Core treats the CLR default 0 as unset, so two new rows added
                    // with Id 0 each get their own assigned value after SaveChanges. A nonzero Id
                    // set by code is inserted as given. Every entity in this model keys its table
                    // this way.
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // A non-nullable long maps to a NOT NULL column, so a row left at the CLR
                    // default stores 0. No relationship is declared for this column anywhere in
                    // the model, so EF Core adds no foreign-key constraint and loads nothing
                    // through it; any link is by matching values in queries.
                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");

                    // A single-column primary key. Because no property anywhere in this model is
                    // marked required, the key and the non-nullable value types are the only
                    // columns the schema forces to hold a value.
                    b.HasKey("Id");

                    b.ToTable("TblFreeStyleSystemEnv");
                });

            // Both link columns are nullable, so a member row may exist with either side missing.
            // AccessType is an int that is always stored, because it is not nullable.
            modelBuilder.Entity("Shared.DB.Model.GTAccessGroupMemberEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("AccessType")
                        .HasColumnType("INTEGER");
                    // A nullable long maps to a NULL-able column. In LINQ, a filter such as
                    // IntGroupId == 5 leaves out rows whose value is null, so rows without a group
                    // never match an id comparison.
                    b.Property<long?>("IntGroupId")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("IntMemberId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblAccessGroupMember");
                });

            // It has the same shape as the member table, with nullable GroupId and UserId and a
            // NOT NULL int UsageType. No relationship ties GroupId to GTTblAccessGroup here, so
            // the two are joined only by value.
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

            // The key column is IntComputerId rather than the IntId used by most tables; code that
            // reads keys generically by name must allow for this.
            modelBuilder.Entity("Shared.DB.Model.GTComputerEntity", b =>
                {
                    b.Property<long>("IntComputerId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    // The Bln-prefixed flag is an int property, not a bool. The column holds
                    // whatever integer the code writes, so checks must compare numbers, such as 0
                    // and nonzero, rather than rely on a true and false mapping.
                    b.Property<int>("BlnLocked")
                        .HasColumnType("INTEGER");
                    // This nullable group id has no relationship in the model; a computer without
                    // a group stores NULL here, not 0.
                    b.Property<long?>("IntComputerGroupId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("TxtComment")
                        .HasColumnType("TEXT");
                    b.Property<string>("TxtComputerName")
                        .HasColumnType("TEXT");

                    b.HasKey("IntComputerId");

                    b.ToTable("TblCOMPUTER");
                });

            // The table name TblCustomProjectGroupAggregation differs from the Assoc in the type
            // name, so raw SQL must use the table name. All four data columns are NOT NULL, so
            // every association row carries a group, a project, a project type and a position.
            modelBuilder.Entity("Shared.DB.Model.GTCustomProjectGroupAssocEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("CpgId")
                        .HasColumnType("INTEGER");
                    // Pos is an int here, while GTTblProjectGrouping stores its own Pos as a long;
                    // copying one into the other narrows or widens the value.
                    b.Property<int>("Pos")
                        .HasColumnType("INTEGER");
                    b.Property<long>("PrjId")
                        .HasColumnType("INTEGER");
                    // PrjType is stored next to PrjId, so the pair of columns together identifies
                    // the project row. The model declares no relationship through either column.
                    b.Property<int>("PrjType")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblCustomProjectGroupAggregation");
                });

            // Unlike the long GroupId and UserId of GTAccessGroupUsageEntity, these ids are TEXT.
            // Matching them against numeric ids elsewhere needs an explicit conversion, and a null
            // in either column is allowed.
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

            // The flag-like columns Hidden, Locked and UseProjectGroup are NOT NULL ints, and
            // SortPos is a NOT NULL int. A new row left at CLR defaults is therefore stored as not
            // hidden and not locked only if the reading code treats 0 that way.
            modelBuilder.Entity("Shared.DB.Model.GTFreeStyleProjectEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    // Every string property of this project, including the command line and the
                    // directories, is nullable, because none is marked required. Code that builds
                    // a process start from these values has to expect null.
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

            // All four text columns are nullable, so a row holding only its generated key is valid
            // to the schema.
            modelBuilder.Entity("Shared.DB.Model.GTGitUserEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");
                    b.Property<string>("Email")
                        .HasColumnType("TEXT");
                    b.Property<string>("Password")
                        .HasColumnType("TEXT");
                    b.Property<string>("UserName")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblGitUser");
                });

            // Each row carries both a NOT NULL int IntValue and a nullable TxtValue, selected by
            // the int GardenorStatusType. A row that uses only text still stores an IntValue, 0
            // when code leaves it unset.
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

            // Query is a nullable TEXT column with no length limit declared, next to an int Locked
            // flag and a Comment.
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

            // AncestorId and UnitId are NOT NULL longs, so each row links exactly one unit to one
            // ancestor by value. No relationship or index is declared on either column.
            modelBuilder.Entity("Shared.DB.Model.GTMultiUnitEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("AncestorId")
                        .HasColumnType("INTEGER");
                    // A bool property in an INTEGER column: EF Core writes 1 for true and 0 for
                    // false. The neighbouring Locked stays an int, so the two flags in this row
                    // are read differently.
                    b.Property<bool>("IsVisible")
                        .HasColumnType("INTEGER");
                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");
                    b.Property<long>("UnitId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");

                    b.ToTable("TblMultiUnitAggregation");
                });

            // Unlike GTAccessGroupMemberEntity, both link columns here are NOT NULL. A row always
            // names a PsfKeyId and a UserId, defaulting to 0 when unset.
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

            // The key property is named Id, not IntId. Queries or helpers that assume IntId across
            // tables fail for this entity.
            modelBuilder.Entity("Shared.DB.Model.GTRoleRightAssoc", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long>("RightId")
                        .HasColumnType("INTEGER");
                    b.Property<long>("RoleId")
                        .HasColumnType("INTEGER");
                    // Despite its Txt prefix, TxtValue is a bool stored as an INTEGER 0 or 1, not
                    // text. Code must read it as a bool.
                    b.Property<bool>("TxtValue")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("TblRoleRightAssoc");
                });

            // A nullable TenantId and TenantShortName sit beside a NOT NULL SystemEnvId, and
            // Active is a NOT NULL int.
            modelBuilder.Entity("Shared.DB.Model.GARDENORLicServer", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("Active")
                        .HasColumnType("INTEGER");
                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");
                    // HasMaxLength(4000) is recorded as a facet of the model. EF Core does not
                    // check string lengths before saving, so a longer MainServers value is sent to
                    // the database as is, and the outcome depends on how the store treats TEXT
                    // lengths.
                    b.Property<string>("MainServers")
                        .HasMaxLength(4000)
                        .HasColumnType("TEXT");
                    b.Property<long>("SystemEnvId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("TenantId")
                        .HasColumnType("TEXT");
                    b.Property<string>("TenantShortName")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblGARDENORLicServer");
                });

            // Two identifiers coexist. IntId is the generated primary key, while Id is a plain
            // nullable TEXT column with no unique index, so the schema allows several rows with
            // the same Id or with none.
            modelBuilder.Entity("Shared.DB.Model.GTShadowCustomGroupEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("Description")
                        .HasColumnType("TEXT");
                    b.Property<string>("Id")
                        .HasColumnType("TEXT");
                    // IsSelected and Locked are NOT NULL ints, so every shadow group row stores a
                    // value for both, 0 by default.
                    b.Property<int>("IsSelected")
                        .HasColumnType("INTEGER");
                    b.Property<int>("Locked")
                        .HasColumnType("INTEGER");
                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("IntId");

                    b.ToTable("TblShadowCustomGroup");
                });

            // Like the shadow group, it keys on the generated IntId and keeps a separate nullable
            // text Id with no uniqueness. AlternateUserName1 is one more nullable text column.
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

            // ObjectSid is nullable TEXT with no index or uniqueness declared, so the model allows
            // several shadow users to share a value. Lookups by it match whatever rows hold that
            // exact text.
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

            // This is the principal of the SyncServer relationship declared at the end of
            // BuildModel. Relation rows store its IntId in SyncServerIntId.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServer", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    // Active and CheckSumValidate are nullable shorts, so each has three states:
                    // null, 0 and any other number. Code must decide what null means, while IsMain
                    // and SyncType are NOT NULL ints that always hold a value.
                    b.Property<short?>("Active")
                        .HasColumnType("INTEGER");
                    b.Property<short?>("CheckSumValidate")
                        .HasColumnType("INTEGER");
                    // The BLOB holds the file bytes as an ordinary property. Loading a server
                    // entity therefore reads the whole ConfigFile with it unless the query
                    // projects other columns only.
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

            // This first block gives only the scalar columns and indexes. The relationships that
            // use EnvId and SyncServerIntId are added in the block at the end, after both
            // principal types exist in the model.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServerEnvRelationEntity", b =>
                {
                    b.Property<long>("IntId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("Active")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("EnvId")
                        .HasColumnType("INTEGER");
                    // Position is a nullable int, so a relation row may have no position at all,
                    // while Active is a NOT NULL int.
                    b.Property<int?>("Position")
                        .HasColumnType("INTEGER");
                    // The name joins the navigation name SyncServer with the principal key name
                    // IntId. It is nullable, so a relation row may point at no server.
                    b.Property<long?>("SyncServerIntId")
                        .HasColumnType("INTEGER");

                    b.HasKey("IntId");
                    // These are non-unique indexes, one on each foreign key column. Several
                    // relation rows may share the same EnvId or the same SyncServerIntId, which
                    // matches the WithMany side of both relationships below.
                    b.HasIndex("EnvId");
                    b.HasIndex("SyncServerIntId");

                    b.ToTable("TblSYNCSERVERENVRELATION");
                });

            // The table name TblSYSTEMACAD differs from the type name. The row holds a NOT NULL
            // SystemEnvId with no relationship, plus per-environment settings, where Data is free
            // TEXT.
            modelBuilder.Entity("Shared.DB.Model.GTTblAcadSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<string>("Data")
                        .HasColumnType("TEXT");
                    // The borrow durations are nullable ints, so null, meaning no value stored,
                    // differs from 0. The same pair appears in the other system environment
                    // tables, except that GTTblSwxSystemEnv keeps its default duration as TEXT.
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

            // OldId is a NOT NULL long, so rows created without a value store 0. Img and the name
            // and comment texts are nullable.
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

            // Property names and column names differ for four properties here. ProjectId maps to
            // column Id, IsHidden to Hidden, IsLocked to Locked and ProjectName to Name. For
            // example, the LINQ filter ProjectId == 5 becomes WHERE Id = 5 in SQL. Raw SQL must
            // use the column names.
            modelBuilder.Entity("Shared.DB.Model.GTTblAutoCadProject", b =>
                {
                    b.Property<long>("ProjectId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasColumnType("INTEGER");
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
                    // A rename of the column would need only this mapping to change; the property
                    // name used in code would stay IsHidden.
                    b.Property<int>("IsHidden")
                        .HasColumnName("Hidden")
                        .HasColumnType("INTEGER");
                    b.Property<int>("IsLocked")
                        .HasColumnName("Locked")
                        .HasColumnType("INTEGER");
                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");
                    b.Property<string>("ProjectImage")
                        .HasColumnType("TEXT");
                    b.Property<string>("ProjectName")
                        .HasColumnName("Name")
                        .HasColumnType("TEXT");
                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");
                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");
                    b.Property<int>("SyncBeforeProjectStart")
                        .HasColumnType("INTEGER");
                    // UseExternStart is a nullable int, unlike the NOT NULL UseGroups and
                    // SyncBeforeProjectStart. Code must handle null separately from 0 for it.
                    b.Property<int?>("UseExternStart")
                        .HasColumnType("INTEGER");
                    b.Property<int>("UseGroups")
                        .HasColumnType("INTEGER");
                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("ProjectId");

                    b.ToTable("TblAutoCadProject");
                });

            // A parameter and value list for projects. ProjectId here is a real column named
            // ProjectId, whereas in GTTblAutoCadProject the property ProjectId maps to column Id.
            // It is nullable and has no relationship, so rows without a project are allowed, and
            // deleting a project leaves its rows in place.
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

            // The table CEDProject lacks the Tbl prefix used by most tables. Unlike the other
            // project entities, its key property is Id and its Name, Hidden and Locked properties
            // map to same-named columns without renaming.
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
                    // Lang is TEXT here and in GTTblCedSystemEnv, but an int in GTTblCreoSystemEnv
                    // and the other system environments. Values are not interchangeable between
                    // these tables without conversion.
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
                    // TimeoutLicServer is TEXT, while other tables keep their timeouts as nullable
                    // ints, such as TimeoutFlexServer and TimeoutFlexNetServer. Numeric checks
                    // need parsing here.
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

            // The table CEDProjectEnvAdd pairs with CEDProject through the nullable CedProjectId,
            // by value only. The key has its own name, CedProjectEnvAddId.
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

            // The many Del and Write flags are NOT NULL ints, while DelFiles is TEXT. That one
            // setting carries a text value rather than a number.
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
                    // The column here is LicenseServer, while the project table uses LicServer.
                    // Code that copies environment values into a project has to map the names
                    // explicitly.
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

            // PsfKeyName is nullable TEXT. GTPsfFileAggregationEntity carries a numeric PsfKeyId,
            // but the model declares no relationship between the two tables.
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

            // IsBackup, Behavior and BackupBehavior are NOT NULL ints, so each server row stores
            // all three even when it is not a backup.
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

            // This is the widest table in the model. Apart from the key and SystemEnvId, nearly
            // every setting is either a NOT NULL int flag or a nullable TEXT. The few nullable
            // ints, such as MaxHttpUpload, ProWtThreads, StopWssize and TimeoutFlexServer, allow
            // null as distinct from 0.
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
                    // The nullable DateTime is held in a TEXT column, so its value is written as a
                    // string. Null means no value is recorded.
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
                    // FreeDiskSpace is stored as TEXT rather than a number, so any numeric use
                    // needs parsing. Null is allowed.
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
                    // WcContextType is a NOT NULL int here, but GTTblProject keeps
                    // SutWcContextType as TEXT. Moving the value between the two needs a
                    // conversion.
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

            // UsageId and UsageType are NOT NULL and together say where the library is used.
            // OriginalId is nullable, so a row may exist without it. No relationship covers any of
            // them.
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
                    // A bool in an INTEGER column, written as 1 or 0 by EF Core.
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

            // It has the same UsageId and UsageType pair and nullable OriginalId as the content
            // center table, plus a NOT NULL int PathType beside the nullable LibPath and PathName.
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

            // Active is a bool here, written as 1 or 0, whereas many other Active columns in this
            // model are ints or nullable shorts.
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

            // Each location setting, ConfigLocation, AddInLocation and UiLocation, is a NOT NULL
            // int, and ConfigPath and UiPath beside them are nullable TEXT. The Copy and Del flags
            // are NOT NULL ints.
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

            // It uses the same property-to-column renames as GTTblAutoCadProject. ProjectId is Id,
            // IsHidden is Hidden, IsLocked is Locked and ProjectName is Name, so raw SQL must use
            // the column names.
            modelBuilder.Entity("Shared.DB.Model.GTTblInventorProject", b =>
                {
                    b.Property<long>("ProjectId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
                        .HasColumnType("INTEGER");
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
                    // FilterLang is a nullable short here but a NOT NULL int in GTTblInvSystemEnv.
                    // A null project value has no direct counterpart in the environment table.
                    b.Property<short?>("FilterLang")
                        .HasColumnType("INTEGER");
                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");
                    b.Property<int>("IsHidden")
                        .HasColumnName("Hidden")
                        .HasColumnType("INTEGER");
                    b.Property<int>("IsLocked")
                        .HasColumnName("Locked")
                        .HasColumnType("INTEGER");
                    b.Property<int>("Lang")
                        .HasColumnType("INTEGER");
                    b.Property<int>("Pdm")
                        .HasColumnType("INTEGER");
                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");
                    b.Property<string>("ProjectImage")
                        .HasColumnType("TEXT");
                    b.Property<string>("ProjectName")
                        .HasColumnName("Name")
                        .HasColumnType("TEXT");
                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");
                    b.Property<string>("StartupFolder")
                        .HasColumnType("TEXT");
                    // SyncBeforeProjectStart is a nullable short in this project table but a NOT
                    // NULL int in the system environment tables, so code must handle null when
                    // reading the project value.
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

            // A parameter and value list keyed by its own ProjectEnvAddId, linked to
            // GTTblInventorProject only through the nullable ProjectId value.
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

            // Two id and type pairs, AncestorId with AncestorType and ItemId with ItemType, are
            // all NOT NULL, together with PrjType. No relationship is declared, so each id must be
            // read with its type column to know which row it refers to.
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

            // The key is IntProjectId in table TblPROJECT. The Bln flags here are nullable shorts,
            // unlike the int flags elsewhere, and several settings are short strings limited by
            // HasMaxLength.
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
                    // HighestShipCode and LowestShipCode are TEXT. Ordering or comparing them in a
                    // query compares strings, so "10" sorts before "9".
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
                    b.Property<long?>("PtcDefaultLicServer")
                        .HasColumnType("INTEGER");
                    b.Property<string>("PtcWfCache")
                        .HasColumnType("TEXT");
                    b.Property<string>("PtcWfRoot")
                        .HasColumnType("TEXT");
                    b.Property<int>("SortPos")
                        .HasColumnType("INTEGER");
                    // The length 1 limits the value to a single character. As with every
                    // HasMaxLength in this model, EF Core records the limit but does not check it
                    // before saving.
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
                    // These three codes are capped at two characters, the same model-only limit as
                    // the one-character flags above.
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

            // IntProjectId is nullable and has no relationship, so parameter rows are tied to
            // TblPROJECT only by value and remain if the project row is deleted.
            modelBuilder.Entity("Shared.DB.Model.GTTblProjectEnvAdd", b =>
                {
                    b.Property<long>("IntProjectEnvAddId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long?>("IntProjectId")
                        .HasColumnType("INTEGER");
                    b.Property<string>("TxtParam")
                        .HasColumnType("TEXT");
                    // Parameter values carry a declared limit of 3072 characters, the same as in
                    // TblSYSTEMENVADD.
                    b.Property<string>("TxtParamValue")
                        .HasMaxLength(3072)
                        .HasColumnType("TEXT");

                    b.HasKey("IntProjectEnvAddId");

                    b.ToTable("TblPROJECTENVADD");
                });

            // The table TblCustomProjectGroup does not match the type name. Pos is a long here but
            // an int in the association table GTCustomProjectGroupAssocEntity.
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

            // It has the same column renames as the other project entities with a ProjectId key:
            // Id, Hidden, Locked and Name appear in SQL in place of the property names.
            modelBuilder.Entity("Shared.DB.Model.GTTblSolidWorksProject", b =>
                {
                    b.Property<long>("ProjectId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Id")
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
                    b.Property<short?>("FilterLang")
                        .HasColumnType("INTEGER");
                    b.Property<string>("InstallDir")
                        .HasColumnType("TEXT");
                    b.Property<int>("IsHidden")
                        .HasColumnName("Hidden")
                        .HasColumnType("INTEGER");
                    b.Property<int>("IsLocked")
                        .HasColumnName("Locked")
                        .HasColumnType("INTEGER");
                    b.Property<int>("Lang")
                        .HasColumnType("INTEGER");
                    b.Property<int>("Pdm")
                        .HasColumnType("INTEGER");
                    b.Property<string>("ProjectDir")
                        .HasColumnType("TEXT");
                    b.Property<string>("ProjectImage")
                        .HasColumnType("TEXT");
                    b.Property<string>("ProjectName")
                        .HasColumnName("Name")
                        .HasColumnType("TEXT");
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

            // A parameter and value list for TblSolidWorksProject, keyed by ProjectEnvAddId and
            // linked only by the nullable ProjectId value.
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

            // It holds the same kind of settings as the other system environment tables under the
            // table name TblSYSTEMSWX, with a NOT NULL SystemEnvId and no relationship.
            modelBuilder.Entity("Shared.DB.Model.GTTblSwxSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("CopySldReg")
                        .HasColumnType("INTEGER");
                    b.Property<string>("Data")
                        .HasColumnType("TEXT");
                    // DefaultLicBorrowDuration is TEXT here, while MaxLicBorrowDuration below and
                    // both durations in the other system environment tables are nullable ints.
                    // Code reading both must parse this one.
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
                    // The timeout is spelled TimeoutFlexNetServer here, TimeoutFlexServer in
                    // GTTblCreoSystemEnv and TimeoutFlexserver in GTTblSystemEnv, each a nullable
                    // int.
                    b.Property<int?>("TimeoutFlexNetServer")
                        .HasColumnType("INTEGER");
                    b.Property<string>("UserConfigDir")
                        .HasColumnType("TEXT");
                    b.Property<string>("UserConfigSldreg")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TblSYSTEMSWX");
                });

            // This is the principal of the Env relationship declared at the end.
            // BelneVanServerEnvRelationEntity stores this entity's Id in EnvId.
            modelBuilder.Entity("Shared.DB.Model.GTTblSystemEnv", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<int>("AlwaysShowPaa")
                        .HasColumnType("INTEGER");
                    b.Property<string>("AuthProvider")
                        .HasColumnType("TEXT");
                    // The provider configuration is binary and loads with the entity like any
                    // ordinary property. AuthProviderSignature beside it is nullable TEXT.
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
                    // ItemsPerPage is a nullable int, so null, meaning nothing stored, is distinct
                    // from 0, and reading code must pick a value for null.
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
                    // SyncInterval is nullable while SyncCronType and SyncActive are NOT NULL
                    // ints, so a row can have sync settings with no interval stored.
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

            // A parameter and value list linked to system environments only through the nullable
            // IntSystemEnvId value. TxtParamValue has the declared limit of 3072 characters.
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

            // IntSysEnvId is a nullable long named differently from the SystemEnvId columns of the
            // other tables, and no relationship is declared for it. UnitTyp and ChildTyps are free
            // TEXT.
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

            // BlnLocked and GardenorAdmin are nullable longs, unlike the int lock flags in other
            // tables, so null must be handled as its own case.
            modelBuilder.Entity("Shared.DB.Model.GTUserEntity", b =>
                {
                    // The key is IntUserId. GTUserRightGroupAssocEntity stores an IntUserId too,
                    // but no relationship links the two tables in this model.
                    b.Property<long>("IntUserId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");
                    b.Property<long?>("BlnLocked")
                        .HasColumnType("INTEGER");
                    b.Property<long?>("GardenorAdmin")
                        .HasColumnType("INTEGER");
                    // The group id is nullable with no relationship, so a user row may carry no
                    // group.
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

            // IntRightGroupId and IntUserId are both NOT NULL, so every association names a right
            // group and a user, 0 when unset. BlnLocked is an int flag here, not the nullable long
            // used in TblUSER.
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

            // This second block for the same entity adds the relationships. It comes after every
            // entity block because HasOne with a type-name string needs the principal entity
            // already in the model.
            modelBuilder.Entity("Shared.DB.Model.BelneVanServerEnvRelationEntity", b =>
                {
                    // EnvId references GTTblSystemEnv's primary key Id. WithMany() without an
                    // argument means the environment has no collection navigation back. Because
                    // EnvId is nullable the relationship is optional, and with no OnDelete given,
                    // EF Core's default for optional relationships applies: tracked relation rows
                    // get EnvId set to null rather than cascading.
                    b.HasOne("Shared.DB.Model.GTTblSystemEnv", "Env")
                        .WithMany()
                        .HasForeignKey("EnvId");
                    // SyncServerIntId references BelneVanServer's key IntId, again optional and
                    // without a back collection. A relation row can name a server, an environment,
                    // both or neither.
                    b.HasOne("Shared.DB.Model.BelneVanServer", "SyncServer")
                        .WithMany()
                        .HasForeignKey("SyncServerIntId");

                    // These lines register Env and SyncServer as reference navigations on the
                    // relation entity. Queries load them through Include; without it, the
                    // navigations stay unset while the foreign-key values are still read.
                    b.Navigation("Env");
                    b.Navigation("SyncServer");
                });
        }
    }
}
