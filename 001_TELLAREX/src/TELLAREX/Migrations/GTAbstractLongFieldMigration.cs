/*
 * Declares the database schema for users, user groups, right groups, computers, projects, project
 * groups, system environments, license servers and sync servers. Each table is built with the
 * FluentMigrator Create.Table builder and gets an Int64 identity primary key. Links between tables
 * are plain nullable Int64 columns with no foreign keys or indexes, so the schema does not require
 * the helpers to run in any particular order. The helpers only queue table definitions, and a
 * concrete migration that derives from this class chooses which of them to call. Most text columns
 * are fixed-length with a width of 500, and Int16 columns with Bln in their names store flags.
 */
using System;

namespace TELLAREX.Migrations {
    /// <summary>
    /// Abstract, with only protected helpers, so a derived migration must call these methods from
    /// its own migration body. Each call queues one CREATE TABLE for the migration run. Calling the
    /// same helper twice queues the same table name twice, and the second create fails when the
    /// migration runs.
    /// </summary>
    public abstract class GTAbstractLongFieldMigration : GTNoBackMigration {
        /// <summary>
        /// Unlike most BlnLocked columns in this class, this one does not call Nullable() and has a
        /// default of 0. An insert that omits it gets 0, while the other tables store NULL in that
        /// case.
        /// </summary>
        protected void CreateRightGroup() {
            Create.Table("TblRightGroups").WithColumn("IntRightGroupId").AsInt64().PrimaryKey().Identity().WithColumn("TxtRightGroupName").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("TxtPathToImg").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().WithDefaultValue(0);
        }

        /// <summary>
        /// Joins a right to a right group through IntRightId and IntRightGroupId. Both are nullable
        /// and have no constraint, so the schema allows duplicate pairs and rows that point at ids
        /// that do not exist. TxtValue is a fixed-width 500 string stored next to each link.
        /// </summary>
        protected void CreateRightRightGroupAssociation() {
            Create.Table("TblRightRightGroupAssociation").WithColumn("IntId").AsInt64().PrimaryKey().Identity().WithColumn("TxtValue").AsFixedLengthString(500).Nullable().WithColumn("IntRightId").AsInt64().Nullable().WithColumn("IntRightGroupId").AsInt64().Nullable();
        }

        /// <summary>
        /// Joins a user to a right group in the same way. As in TblRightGroups, BlnLocked has a
        /// default of 0 and no Nullable() call. Uniqueness of a user and right group pair is not
        /// enforced here, so any check for duplicates has to happen in code.
        /// </summary>
        protected void CreateUserRightGroupAssociation() {
            Create.Table("TblUserRightGroupAssociation").WithColumn("IntId").AsInt64().PrimaryKey().Identity().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().WithDefaultValue(0).WithColumn("IntUserId").AsInt64().Nullable().WithColumn("IntRightGroupId").AsInt64().Nullable();
        }

        /// <summary>
        /// A computer group row can reference both IntSystemDetailId and IntSystemEnvId. Both are
        /// nullable, so a group may be tied to either one, to both or to neither. TblUSERGROUP uses
        /// the same pair of columns.
        /// </summary>
        protected void DoCreateCmpGrp() {
            Create.Table("TblCOMPUTERGROUP").WithColumn("IntComputerGroupId").AsInt64().PrimaryKey().Identity().WithColumn("TxtComputerGroupName").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().Nullable().WithColumn("IntSystemDetailId").AsInt64().Nullable().WithColumn("IntSystemEnvId").AsInt64().Nullable();
        }

        /// <summary>
        /// Each computer belongs to at most one group through a single nullable IntComputerGroupId.
        /// Moving a computer to another group means overwriting that value, because this table has
        /// no join table for many-to-many membership.
        /// </summary>
        protected void DoCreateComputer() {
            Create.Table("TblCOMPUTER").WithColumn("IntComputerId").AsInt64().PrimaryKey().Identity().WithColumn("TxtComputerName").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().Nullable().WithColumn("IntComputerGroupId").AsInt64().Nullable();
        }

        /// <summary>
        /// Holds user membership in project groups, one row per pair of IntProjectGroupId and
        /// IntUserId. The table has no name, comment or lock column, only the two link ids.
        /// </summary>
        protected void DoCreatePrgGrpDetails() {
            Create.Table("tblPROJECTGROUPDETAILS").WithColumn("IntProjectGroupDetailsId").AsInt64().PrimaryKey().Identity().WithColumn("IntProjectGroupId").AsInt64().Nullable().WithColumn("IntUserId").AsInt64().Nullable();
        }

        /// <summary>
        /// The widest table apart from TblSYSTEMENV. Several settings here share names with
        /// TblSYSTEMENV columns but have different types or widths. For example, SutSyncProekeys is
        /// Int16 here while SutSyncProeKeys is a one-character string there, and SutWcContextType
        /// is 500 wide here but 1 wide there. Code that copies values between the two tables must
        /// convert them. TxtCreoappid and TxtProePathId are two characters wide, with defaults "0"
        /// and "1". A database that pads fixed-length strings returns "0" followed by a space, so
        /// comparisons should trim the value. TbxSearchMode and the SutAuto flags hold exactly one
        /// character.
        /// </summary>
        protected void DoCreatePrj() {
            Create.Table("tblPROJECT").WithColumn("IntProjectId").AsInt64().PrimaryKey().Identity().WithColumn("TxtProjectName").AsFixedLengthString(500).Nullable().WithColumn("TxtApplprojectdir").AsFixedLengthString(500).Nullable().WithColumn("TxtApplProiName").AsFixedLengthString(500).Nullable().WithColumn("TxtSutData").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("TxtCreoappid").AsFixedLengthString(2).WithDefaultValue("0").Nullable().WithColumn("TxtProeDir").AsFixedLengthString(500).Nullable().WithColumn("TxtProeKey").AsFixedLengthString(500).Nullable().WithColumn("TxtProeUserDir").AsFixedLengthString(500).Nullable().WithColumn("TxtLangId").AsFixedLengthString(2).Nullable().WithColumn("TxtToolboxConfigFileName").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().Nullable().WithColumn("BlnToolbox").AsInt16().Nullable().WithColumn("TxtProePathId").AsFixedLengthString(2).WithDefaultValue("1").Nullable().WithColumn("TbxConfig").AsFixedLengthString(500).Nullable().WithColumn("SutSyncProekeys").AsInt16().WithDefaultValue(0).Nullable().WithColumn("BlnHidden").AsInt16().WithDefaultValue(0).Nullable().WithColumn("BlnUseGroups").AsInt16().WithDefaultValue(0).Nullable().WithColumn("TbxSearchMode").AsFixedLengthString(1).Nullable().WithColumn("SutWcSrvName").AsFixedLengthString(500).Nullable().WithColumn("SutWcSrvUrl").AsFixedLengthString(500).Nullable().WithColumn("SutWcContext").AsFixedLengthString(500).Nullable().WithColumn("SutWcContextType").AsFixedLengthString(500).Nullable().WithColumn("SutWcWs").AsFixedLengthString(500).Nullable().WithColumn("PtcWfRoot").AsFixedLengthString(500).Nullable().WithColumn("PtcWfCache").AsFixedLengthString(500).Nullable().WithColumn("CreoAgentHome").AsFixedLengthString(500).Nullable().WithColumn("SutAutoReg").AsFixedLengthString(1).Nullable().WithColumn("SutAutoRen").AsFixedLengthString(1).Nullable().WithColumn("SutWcSetOnline").AsFixedLengthString(1).Nullable().WithColumn("SutDtoolsUserDir").AsFixedLengthString(500).Nullable().WithColumn("TbxAdmin").AsFixedLengthString(1).Nullable().WithColumn("HighestShipCode").AsFixedLengthString(500).Nullable().WithColumn("LowestShipCode").AsFixedLengthString(500).Nullable().WithColumn("TxtProjectImage").AsFixedLengthString(500).Nullable();
        }

        /// <summary>
        /// Assigns a computer group to a project, optionally together with a user group. All three
        /// ids are nullable, so a row may name only some of them. Unlike tblPROJECTDETAILSUSER,
        /// this table has IntComputerGroupId in addition to IntUserGroupId.
        /// </summary>
        protected void DoCreatePrjDetailsCmp() {
            Create.Table("TblPROJECTDETAILSCOMPUTER").WithColumn("IntProjectDetailsId").AsInt64().PrimaryKey().Identity().WithColumn("IntProjectId").AsInt64().Nullable().WithColumn("IntUserGroupId").AsInt64().Nullable().WithColumn("IntComputerGroupId").AsInt64().Nullable().WithColumn("BlnLocked").AsInt16().Nullable();
        }

        /// <summary>
        /// Assigns user groups to projects, one row per pair, with a nullable BlnLocked flag. It
        /// shares the column name IntProjectDetailsId with TblPROJECTDETAILSCOMPUTER, but the two
        /// tables number their rows independently, so equal ids in the two tables do not refer to
        /// the same assignment.
        /// </summary>
        protected void DoCreatePrjDetailUsr() {
            Create.Table("tblPROJECTDETAILSUSER").WithColumn("IntProjectDetailsId").AsInt64().PrimaryKey().Identity().WithColumn("IntProjectId").AsInt64().Nullable().WithColumn("IntUserGroupId").AsInt64().Nullable().WithColumn("BlnLocked").AsInt16().Nullable();
        }

        /// <summary>
        /// Stores extra name and value parameters for each project. TxtParamValue is 3072 wide,
        /// much wider than the 500-wide TxtParam, so long values fit. A value longer than 3072
        /// characters is rejected or truncated depending on the database. TblSYSTEMENVADD uses the
        /// same layout keyed by system environment.
        /// </summary>
        protected void DoCreatePrjEnvAdd() {
            Create.Table("TblPROJECTENVADD").WithColumn("IntProjectEnvAddId").AsInt64().PrimaryKey().Identity().WithColumn("IntProjectId").AsInt64().Nullable().WithColumn("TxtParam").AsFixedLengthString(500).Nullable().WithColumn("TxtParamValue").AsFixedLengthString(3072).Nullable();
        }

        /// <summary>
        /// Names a project group. It is referenced from tblPROJECTGROUPDETAILS for users and from
        /// TblPROJECTRIGHTS for projects.
        /// </summary>
        protected void DoCreatePrjGrp() {
            Create.Table("TblPROJECTGROUP").WithColumn("IntProjectGroupId").AsInt64().PrimaryKey().Identity().WithColumn("TxtProjectGroupName").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().Nullable();
        }

        /// <summary>
        /// Links a project to a project group and carries an IntStatus value. The shown code gives
        /// IntStatus no default and no allowed range, so it is NULL unless the inserting code sets
        /// it.
        /// </summary>
        protected void DoCreatePrjRights() {
            Create.Table("TblPROJECTRIGHTS").WithColumn("IntProjectRightsId").AsInt64().PrimaryKey().Identity().WithColumn("IntProjectId").AsInt64().Nullable().WithColumn("IntProjectGroupId").AsInt64().Nullable().WithColumn("IntStatus").AsInt16().Nullable();
        }

        /// <summary>
        /// Holds one system environment's settings as a single wide row. Many columns combine
        /// WithDefaultValue and Nullable, so an insert that leaves a column out gets the default,
        /// but an explicit NULL is still stored. Some defaults have more than one character and set
        /// the effective range of their column. NumberDisplayProjects is three characters wide, so
        /// it holds up to 999. SutClientCacheThreads and PdmBackupDelayTime are two characters
        /// wide, so at most 99. MaxHttpUpload, ProwtThreads and TimeoutFlexServer are one character
        /// wide, so at most 9. SyncHour and SyncMinute are two characters each and SyncInterval is
        /// ten. ConfigFileLocation and UiFileLocation are Int16 with default 0.
        /// </summary>
        protected void DoCreateSysEnv() {
            Create.Table("TblSYSTEMENV").WithColumn("IntSystemEnvId").AsInt64().PrimaryKey().Identity().WithColumn("TbxAdmin").AsFixedLengthString(1).Nullable().WithColumn("RedirectProe").AsFixedLengthString(1).Nullable().WithColumn("TbxSearchMode").AsFixedLengthString(1).Nullable().WithColumn("CreateStLinks").AsFixedLengthString(1).Nullable().WithColumn("SutMc").AsFixedLengthString(500).Nullable().WithColumn("PaaInsideILink").AsFixedLengthString(1).Nullable().WithColumn("SutDtoolsUserDir").AsFixedLengthString(500).Nullable().WithColumn("SutWcSrvName").AsFixedLengthString(500).Nullable().WithColumn("SutWcSrvUrl").AsFixedLengthString(500).Nullable().WithColumn("SutWcContext").AsFixedLengthString(500).Nullable().WithColumn("SutWcWs").AsFixedLengthString(500).Nullable().WithColumn("SutAutoReg").AsFixedLengthString(1).Nullable().WithColumn("SutAutoRen").AsFixedLengthString(1).Nullable().WithColumn("SutWcSetOnline").AsFixedLengthString(1).Nullable().WithColumn("SutSyncProeKeys").AsFixedLengthString(1).Nullable().WithColumn("SutOnlyProjectKey").AsFixedLengthString(1).Nullable().WithColumn("SutConfigAdmin").AsFixedLengthString(500).Nullable().WithColumn("SutConfigAdminPwd").AsFixedLengthString(500).Nullable().WithColumn("SutCheckWssize").AsInt16().Nullable().WithColumn("SutWarnWssize").AsInt64().Nullable().WithColumn("SutStopWssize").AsInt64().Nullable().WithColumn("SutRegWeblink").AsInt16().Nullable().WithColumn("SutForceRegister").AsInt16().Nullable().WithColumn("SutWaitforRegister").AsInt16().Nullable().WithColumn("SutUseConfigadmin").AsInt16().Nullable().WithColumn("SutUseTbxadmin").AsInt16().Nullable().WithColumn("SutTbxAdmin").AsFixedLengthString(500).Nullable().WithColumn("SutTbxAdminPwd").AsFixedLengthString(500).Nullable().WithColumn("SutUseExchangeFolder").AsInt16().Nullable().WithColumn("SutConfigExchange").AsFixedLengthString(500).Nullable().WithColumn("SutStartSystemMonitorOnDebug").AsInt16().Nullable().WithColumn("DisplayLangSel").AsInt16().Nullable().WithColumn("SutWppWcSrvName").AsFixedLengthString(500).Nullable().WithColumn("SutWppWcSrvUrl").AsFixedLengthString(500).Nullable().WithColumn("SutWppAutoreg").AsInt16().Nullable().WithColumn("SutWppAutoren").AsInt16().Nullable().WithColumn("SutWppSetOnline").AsFixedLengthString(1).Nullable().WithColumn("PtcWfRoot").AsFixedLengthString(500).Nullable().WithColumn("WppClientService").AsFixedLengthString(500).Nullable().WithColumn("WppClientRestart").AsInt16().Nullable().WithColumn("PtcCacheLimit").AsInt64().Nullable().WithColumn("PtcStatusRefreshInterval").AsInt16().Nullable().WithColumn("PtcNotifyInterval").AsInt16().Nullable().WithColumn("PpsThreads").AsInt64().Nullable().WithColumn("SyncOnDisconnect").AsInt16().Nullable().WithColumn("SutAddBuwSp").AsInt16().Nullable().WithColumn("BuwSmlLibPath").AsFixedLengthString(500).Nullable().WithColumn("SutWcContextType").AsFixedLengthString(1).Nullable().WithColumn("PaaDisableSupport").AsInt16().Nullable().WithColumn("CreoAgentHome").AsFixedLengthString(500).Nullable().WithColumn("SutDisableClientCache").AsInt16().Nullable().WithColumn("SutWaitForClientCache").AsInt16().Nullable().WithColumn("SutLocalCacheRoot").AsFixedLengthString(500).Nullable().WithColumn("SutClientCacheThreads").AsFixedLengthString(2).WithDefaultValue("5").Nullable().WithColumn("NumberDisplayProjects").AsFixedLengthString(3).WithDefaultValue("10").Nullable().WithColumn("ProeWithoutProi").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("ShowLics").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("GetLicExtensions").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("CalLicExtensions").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("GetUsedBy").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DisplayInvalidProjects").AsFixedLengthString(25).WithDefaultValue("").Nullable().WithColumn("EnableWfKeys").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("AlwaysShowPaa").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("TimeoutFlexServer").AsFixedLengthString(1).WithDefaultValue("0").Nullable().WithColumn("TbxConfig").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("BrowserUrls").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("SetIeSecurity").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("IeZone").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("StoolsCfgLw").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("StoolsLwMapping").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("PersistentStoolsLws").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("StoolsUserName").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("StoolsPwd").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("UserServer").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("UserLw").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("UserLwMapping").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("PersistentUserLws").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("UserName").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("UserPwd").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("EnableProi").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("ProiDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("ProiStartKey").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("ProiUserDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("PdmLdbPath").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("IlLang").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelAllMenuEntries").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("CompressWs").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("IlinkOnProestart").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("IlinkDataserver").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("DelIlinkTemplates").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("CopyIlinkTemplates").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("PdmBackupDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("PdmBackupDelayTime").AsFixedLengthString(2).WithDefaultValue("15").Nullable().WithColumn("PtcWfCache").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("MaxHttpUpload").AsFixedLengthString(1).WithDefaultValue("8").Nullable().WithColumn("OptimizeActivex").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("ProwtThreads").AsFixedLengthString(1).WithDefaultValue("3").Nullable().WithColumn("EnableProe").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("ProeDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("ProeStdKey").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("ProeUserDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("SutData").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("Lang").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("TrailDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("PlotConfigDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("PlotFileDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("ConfigInHome").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelConfigProInText").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelConfigSupInText").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelConfigWinInText").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelConfigProInHome").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelConfigWinInHome").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelConfigProInStart").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("DelConfigWinInStart").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("CopyConfigPro").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("CopyConfigSup").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("CopyConfigWin").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("UserConfigDir").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("UserConfigPro").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("UserConfigWin").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("StartPortMap").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("EnableStopBatches").AsFixedLengthString(1).WithDefaultValue("").Nullable().WithColumn("SutDupGroup").AsInt16().Nullable().WithColumn("SyncDestination").AsFixedLengthString(500).WithDefaultValue("").Nullable().WithColumn("SyncActive").AsInt16().Nullable().WithColumn("Autostart").AsInt16().Nullable().WithColumn("SyncInterval").AsFixedLengthString(10).WithDefaultValue("").Nullable().WithColumn("DisplayCreoSel").AsInt16().Nullable().WithColumn("ShowAutoProjects").AsInt16().Nullable().WithColumn("SyncHour").AsFixedLengthString(2).Nullable().WithColumn("SyncMinute").AsFixedLengthString(2).Nullable().WithColumn("SyncDays").AsFixedLengthString(500).Nullable().WithColumn("SyncTimeZone").AsFixedLengthString(500).Nullable().WithColumn("SyncCron").AsFixedLengthString(500).Nullable().WithColumn("SyncCronType").AsFixedLengthString(2).Nullable().WithColumn("ConfigFileLocation").AsInt16().WithDefaultValue(0).Nullable().WithColumn("UiFileLocation").AsInt16().WithDefaultValue(0).Nullable();
        }

        /// <summary>
        /// Per-environment parameter table with the same layout as TblPROJECTENVADD. Rows link to
        /// TblSYSTEMENV only through the nullable IntSystemEnvId, and that link is not checked.
        /// </summary>
        protected void DoCreateSysEnvAdd() {
            Create.Table("TblSYSTEMENVADD").WithColumn("IntSystemEnvAddId").AsInt64().PrimaryKey().Identity().WithColumn("IntSystemEnvId").AsInt64().Nullable().WithColumn("TxtParam").AsFixedLengthString(500).Nullable().WithColumn("TxtParamValue").AsFixedLengthString(3072).Nullable();
        }

        /// <summary>
        /// Users link to one group through a nullable IntUserGroupId. TxtSutAlias, TxtSutAliasShort
        /// and TxtSutAliasLong are independent 500-wide columns, so nothing in the schema keeps
        /// them consistent with each other.
        /// </summary>
        protected void DoCreateUsr() {
            // BlnAdmin and GardenorAdmin are separate nullable Int16 flags with no default, so an
            // inserted user without them reads back NULL in both, not 0.
            Create.Table("TblUSER").WithColumn("IntUserId").AsInt64().PrimaryKey().Identity().WithColumn("TxtUserName").AsFixedLengthString(500).Nullable().WithColumn("TxtSutAlias").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().Nullable().WithColumn("BlnAdmin").AsInt16().Nullable().WithColumn("IntUserGroupId").AsInt64().Nullable().WithColumn("TxtEmail").AsFixedLengthString(500).Nullable().WithColumn("GardenorAdmin").AsInt16().Nullable().WithColumn("TxtSutAliasShort").AsFixedLengthString(500).Nullable().WithColumn("TxtSutAliasLong").AsFixedLengthString(500).Nullable();
        }

        /// <summary>
        /// A user group can be tied to a system environment and a system detail by id, with the
        /// same column pair as TblCOMPUTERGROUP. TblUSER and TblPROJECTDETAILSUSER reference a user
        /// group through IntUserGroupId.
        /// </summary>
        protected void DoCreateUsrGrp() {
            Create.Table("TblUSERGROUP").WithColumn("IntUserGroupId").AsInt64().PrimaryKey().Identity().WithColumn("TxtUserGroupName").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("BlnLocked").AsInt16().Nullable().WithColumn("IntSystemDetailId").AsInt64().Nullable().WithColumn("IntSystemEnvId").AsInt64().Nullable();
        }

        /// <summary>
        /// Unlike the other tables, these columns have no Txt, Int or Bln prefixes: the key is Id
        /// and the environment link is SystemEnvId. MainServers is the widest column in this class,
        /// at 4000 characters. Active is a nullable Int16 flag.
        /// </summary>
        protected void DoGardenorLicServer() {
            Create.Table("TblGARDENORLicServer").WithColumn("Id").AsInt64().PrimaryKey().Identity().WithColumn("Comment").AsFixedLengthString(500).Nullable().WithColumn("MainServers").AsFixedLengthString(4000).Nullable().WithColumn("SystemEnvId").AsInt64().Nullable().WithColumn("Active").AsInt16().Nullable();
        }

        /// <summary>
        /// Sync server rows store a server name, a path and two nullable Int16 flags, Active and
        /// CheckSumValidate. Neither flag has a default, so code reading them has to handle NULL.
        /// </summary>
        protected void DoBelneVanServer() {
            Create.Table("TblSYNCSERVER").WithColumn("IntId").AsInt64().PrimaryKey().Identity().WithColumn("TxtServername").AsFixedLengthString(500).Nullable().WithColumn("TxtComment").AsFixedLengthString(500).Nullable().WithColumn("Active").AsInt16().Nullable().WithColumn("TxtPath").AsFixedLengthString(500).Nullable().WithColumn("CheckSumValidate").AsInt16().Nullable();
        }

        /// <summary>
        /// Column names in this table are lowercase, unlike the rest of the schema. On a
        /// case-sensitive database, queries must use intID, position, env, syncServer and active
        /// exactly as written here. The table name also starts with a lowercase "tbl".
        /// </summary>
        protected void DoBelneVanServerEnvRel() {
            // env and syncServer are nullable Int64 values without constraints, and position is a
            // nullable Int64 that the schema does not keep unique. Several rows for the same env
            // can therefore share a position value unless the writing code prevents it.
            Create.Table("tblSYNCSERVERENVRELATION").WithColumn("intID").AsInt64().PrimaryKey().Identity().WithColumn("position").AsInt64().Nullable().WithColumn("env").AsInt64().Nullable().WithColumn("syncServer").AsInt64().Nullable().WithColumn("active").AsInt16().Nullable();
        }
    }
}
