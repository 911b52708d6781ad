#pragma warning disable 162
using System;
using GARDENOR.Shared.DB.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore;

[DbContext(typeof(SutEntities))]
[Migration("20240903133803_111_0_2")]
public partial class _111_0_2 : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        #pragma warning disable 612, 618
        modelBuilder.HasAnnotation("ProductVersion", "9.0.0-preview.7.24405.3");

        modelBuilder.Entity("Database.Model.GTTblFreeStyleSystemEnvs", b =>
            {
                b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<long>("SystemEnvId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");
                b.ToTable("TblFreeStyleSystemEnv", (string)null);
            });
        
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

                b.ToTable("TblAccessGroupMember", (string)null);
            });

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

                b.ToTable("TblAccessGroupUsage", (string)null);
            });

        modelBuilder.Entity("Shared.DB.Model.GTComputerEntity", b =>
            {
                b.Property<long>("IntComputerId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("BlnLocked")
                    .HasColumnType("INTEGER");

                b.Property<long?>("IntComputerGroupId")
                    .HasColumnType("INTEGER");

                b.Property<string>("TxtComment")
                    .HasColumnType("TEXT");

                b.Property<string>("TxtComputerName")
                    .HasColumnType("TEXT");

                b.HasKey("IntComputerId");

                b.ToTable("TblCOMPUTER", (string)null);
            });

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

                b.ToTable("TblCustomProjectGroupAggregation", (string)null);
            });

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

                b.ToTable("TblCustomUserGroupAssoc", (string)null);
            });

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

                b.ToTable("TblFreeStyleProject", (string)null);
            });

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

                b.ToTable("TblGardenorStatus", (string)null);
            });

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

                b.ToTable("TblLdapQuery", (string)null);
            });

        modelBuilder.Entity("Shared.DB.Model.GTMultiUnitEntity", b =>
            {
                b.Property<long>("IntId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<long>("AncestorId")
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsVisible")
                    .HasColumnType("INTEGER");

                b.Property<int>("Locked")
                    .HasColumnType("INTEGER");

                b.Property<long>("UnitId")
                    .HasColumnType("INTEGER");

                b.HasKey("IntId");

                b.ToTable("TblMultiUnitAggregation", (string)null);
            });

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

                b.ToTable("TblPsfFileAggregation", (string)null);
            });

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

                b.ToTable("TblRoleRightAssoc", (string)null);
            });

        modelBuilder.Entity("Shared.DB.Model.GARDENORLicServer", b =>
            {
                b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Active")
                    .HasColumnType("INTEGER");

                b.Property<string>("Comment")
                    .HasColumnType("TEXT");

                b.Property<string>("MainServers")
                    .HasMaxLength(4000)
                    .HasColumnType("TEXT");

                b.Property<long>("SystemEnvId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable("TblGARDENORLicServer", (string)null);
            });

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

                b.ToTable("TblShadowCustomGroup", (string)null);
            });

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

                b.ToTable("TblShadowCustomUser", (string)null);
            });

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

                b.ToTable("TblShadowUser", (string)null);
            });

        modelBuilder.Entity("Shared.DB.Model.BelneVanServer", b =>
            {
                b.Property<long>("IntId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<short?>("Active")
                    .HasColumnType("INTEGER");

                b.Property<short?>("CheckSumValidate")
                    .HasColumnType("INTEGER");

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

                b.ToTable("TblSYNCSERVER", (string)null);
            });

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

                b.HasIndex("EnvId");

                b.HasIndex("SyncServerIntId");

                b.ToTable("TblSYNCSERVERENVRELATION", (string)null);
            });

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

                b.ToTable("TblSYSTEMACAD", (string)null);
            });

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

                b.ToTable("TblAccessGroup", (string)null);
            });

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

                b.Property<int?>("UseExternStart")
                    .HasColumnType("INTEGER");

                b.Property<int>("UseGroups")
                    .HasColumnType("INTEGER");

                b.Property<int>("Version")
                    .HasColumnType("INTEGER");

                b.HasKey("ProjectId");

                b.ToTable("TblAutoCadProject", (string)null);
            });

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

                b.ToTable("TblAutoCadProjectEnvAdd", (string)null);
            });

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

                b.ToTable("CEDProject", (string)null);
            });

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

                b.ToTable("CEDProjectEnvAdd", (string)null);
            });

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

                b.ToTable("TblSYSTEMCED", (string)null);
            });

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

                b.ToTable("TblCreoLicFiles", (string)null);
            });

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

                b.ToTable("TblCreoLicServer", (string)null);
            });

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

                b.ToTable("TblSYSTEMCREO", (string)null);
            });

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

                b.ToTable("TblInvContentCenterLib", (string)null);
            });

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

                b.ToTable("TblInvProjectPathLib", (string)null);
            });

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

                b.ToTable("TblInvProteinLib", (string)null);
            });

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

                b.ToTable("TblSYSTEMINV", (string)null);
            });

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

                b.Property<int>("UseReadOnlyMode")
                    .HasColumnType("INTEGER");

                b.Property<int>("Version")
                    .HasColumnType("INTEGER");

                b.HasKey("ProjectId");

                b.ToTable("TblInventorProject", (string)null);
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

                b.ToTable("TblInventorProjectEnvAdd", (string)null);
            });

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

                b.ToTable("TblPrjUnitAggregation", (string)null);
            });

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

                b.Property<long?>("PtcDefaultLicServer")
                    .HasColumnType("INTEGER");

                b.Property<string>("PtcWfCache")
                    .HasColumnType("TEXT");

                b.Property<string>("PtcWfRoot")
                    .HasColumnType("TEXT");

                b.Property<int>("SortPos")
                    .HasColumnType("INTEGER");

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

                b.ToTable("TblPROJECT", (string)null);
            });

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

                b.ToTable("TblPROJECTENVADD", (string)null);
            });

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

                b.ToTable("TblCustomProjectGroup", (string)null);
            });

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

                b.ToTable("TblSolidWorksProject", (string)null);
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

                b.ToTable("TblSolidWorksProjectEnvAdd", (string)null);
            });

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

                b.ToTable("TblSYSTEMSWX", (string)null);
            });

        modelBuilder.Entity("Shared.DB.Model.GTTblSystemEnv", b =>
            {
                b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("AlwaysLastUnitOptional")
                    .HasColumnType("INTEGER");

                b.Property<int>("AlwaysShowPaa")
                    .HasColumnType("INTEGER");

                b.Property<string>("AuthProvider")
                    .HasColumnType("TEXT");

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

                b.ToTable("TblSYSTEMENV", (string)null);
            });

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

                b.ToTable("TblSYSTEMENVADD", (string)null);
            });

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

                b.ToTable("TblUnit", (string)null);
            });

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

                b.ToTable("TblUSER", (string)null);
            });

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

                b.ToTable("TblUserRightGroupAssociation", (string)null);
            });

        modelBuilder.Entity("Shared.DB.Model.BelneVanServerEnvRelationEntity", b =>
            {
                b.HasOne("Shared.DB.Model.GTTblSystemEnv", "Env")
                    .WithMany()
                    .HasForeignKey("EnvId");

                b.HasOne("Shared.DB.Model.BelneVanServer", "SyncServer")
                    .WithMany()
                    .HasForeignKey("SyncServerIntId");

                b.Navigation("Env");

                b.Navigation("SyncServer");
            });
#pragma warning restore 612, 618
    }
}
