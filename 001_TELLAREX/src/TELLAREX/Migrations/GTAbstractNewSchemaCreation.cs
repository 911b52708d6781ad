/*
 * Creates the tables of a fresh database schema: computers and computer groups, users and user
 * groups, projects with their groups, rights and detail rows, system environment settings with
 * extra name and value pairs, license server entries, and sync servers with a relation table. Each
 * protected method makes one Create.Table call on the inherited builder and returns nothing, so a
 * concrete subclass decides which tables exist and in what order. Every table gets a single Int64
 * identity primary key, and every other column is nullable. Links between tables are plain
 * nullable Int64 columns with no declared foreign key, so the order of calls has no constraint to
 * satisfy, and the schema does not stop ids that point at missing rows.
 */
using System;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// It is abstract, so it never runs on its own. It adds only these table helpers and takes the
    /// Create builder from its base class.
    /// </summary>
    public abstract class GTAbstractNewSchemaCreation : GTNoBackMigration
    {
        #region Methods

        /// <summary>
        /// Creates TblCOMPUTERGROUP. Its column types match TblUSERGROUP column for column,
        /// including IntSystemDetailId and IntSystemEnvId, so a change made to one leaves the two
        /// out of step unless it is repeated in the other.
        /// </summary>
        protected void DoCreateCmpGrp()
        {
            // AsFixedLengthString gives a fixed-width Unicode character column. On databases that
            // pad fixed-width text, a 6-character name in this 50-character column comes back with
            // 44 trailing spaces, so comparisons against it need trimming.
            Create.Table("TblCOMPUTERGROUP")
                .WithColumn("IntComputerGroupId").AsInt64().PrimaryKey().Identity()
                .WithColumn("TxtComputerGroupName").AsFixedLengthString(50).Nullable()
                .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
                .WithColumn("BlnLocked").AsInt16().Nullable()
                .WithColumn("IntSystemDetailId").AsInt64().Nullable()
                .WithColumn("IntSystemEnvId").AsInt64().Nullable();

        }
        /// <summary>
        /// Creates TblCOMPUTER. A computer points at a group through IntComputerGroupId, which is
        /// nullable, so a computer can also exist without any group.
        /// </summary>
        protected void DoCreateComputer()
        {
            // BlnLocked is stored as Int16 rather than as a boolean type, so the schema does not
            // limit it to 0 and 1 and accepts any value from -32768 to 32767.
            Create.Table("TblCOMPUTER")
            .WithColumn("IntComputerId").AsInt64().PrimaryKey().Identity()
            .WithColumn("TxtComputerName").AsFixedLengthString(50).Nullable()
            .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
            .WithColumn("BlnLocked").AsInt16().Nullable()
            .WithColumn("IntComputerGroupId").AsInt64().Nullable();

        }
        /// <summary>
        /// Creates tblPROJECTGROUPDETAILS, one row per pairing of a project group id with a user
        /// id. The pair has no unique constraint, so the same user can be listed in the same group
        /// twice.
        /// </summary>
        protected void DoCreatePrgGrpDetails()
        {
            // The table name starts with a lowercase tbl, while most tables here use Tbl. On a
            // database with case-sensitive identifiers, queries must use exactly this spelling.
            Create.Table("tblPROJECTGROUPDETAILS")
                    .WithColumn("IntProjectGroupDetailsId").AsInt64().PrimaryKey().Identity()
                    .WithColumn("IntProjectGroupId").AsInt64().Nullable()
                    .WithColumn("IntUserId").AsInt64().Nullable();


        }
        /// <summary>
        /// Creates tblPROJECT, the widest per-project record. Many of its columns share names with
        /// TblSYSTEMENV columns but not always their types or widths. SutSyncProekeys is Int16 here
        /// but a one-character string in TblSYSTEMENV, and SutWcContextType is 255 wide here but 1
        /// wide there. Values copied between the two tables therefore need converting or checking.
        /// </summary>
        protected void DoCreatePrj()
        {

            // Defaults apply only when an insert leaves a column out. Because these columns are
            // nullable, an explicit null is still stored. For example, an insert that omits
            // TxtCreoappid stores '0' padded to its width of 2, while one that passes null for it
            // stores null.
            Create.Table("tblPROJECT")
       .WithColumn("IntProjectId").AsInt64().PrimaryKey().Identity()
       .WithColumn("TxtProjectName").AsFixedLengthString(50).Nullable()
       .WithColumn("TxtApplprojectdir").AsFixedLengthString(255).Nullable()
       .WithColumn("TxtApplProiName").AsFixedLengthString(50).Nullable()
       .WithColumn("TxtSutData").AsFixedLengthString(50).Nullable()
       .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
       .WithColumn("TxtCreoappid").AsFixedLengthString(2).WithDefaultValue("0").Nullable()
       .WithColumn("TxtProeDir").AsFixedLengthString(255).Nullable()
       .WithColumn("TxtProeKey").AsFixedLengthString(255).Nullable()
       .WithColumn("TxtProeUserDir").AsFixedLengthString(255).Nullable()
       .WithColumn("TxtLangId").AsFixedLengthString(2).Nullable()
       .WithColumn("TxtToolboxConfigFileName").AsFixedLengthString(255).Nullable()
       .WithColumn("BlnLocked").AsInt16().Nullable()
       .WithColumn("BlnToolbox").AsInt16().Nullable()
       .WithColumn("TxtProePathId").AsFixedLengthString(2).WithDefaultValue("1").Nullable()
       .WithColumn("TbxConfig").AsFixedLengthString(255).Nullable()
       .WithColumn("SutSyncProekeys").AsInt16().WithDefaultValue(0).Nullable()
       .WithColumn("BlnHidden").AsInt16().WithDefaultValue(0).Nullable()
       .WithColumn("BlnUseGroups").AsInt16().WithDefaultValue(0).Nullable()
       .WithColumn("TbxSearchMode").AsFixedLengthString(1).Nullable()
       .WithColumn("SutWcSrvName").AsFixedLengthString(255).Nullable()
       .WithColumn("SutWcSrvUrl").AsFixedLengthString(255).Nullable()
       .WithColumn("SutWcContext").AsFixedLengthString(255).Nullable()
       .WithColumn("SutWcContextType").AsFixedLengthString(255).Nullable()
       .WithColumn("SutWcWs").AsFixedLengthString(255).Nullable()
       .WithColumn("PtcWfRoot").AsFixedLengthString(255).Nullable()
       .WithColumn("PtcWfCache").AsFixedLengthString(255).Nullable()
       .WithColumn("CreoAgentHome").AsFixedLengthString(255).Nullable()
       .WithColumn("SutAutoReg").AsFixedLengthString(1).Nullable()
       .WithColumn("SutAutoRen").AsFixedLengthString(1).Nullable()
       .WithColumn("SutWcSetOnline").AsFixedLengthString(1).Nullable()
       .WithColumn("SutDtoolsUserDir").AsFixedLengthString(255).Nullable()
       .WithColumn("TbxAdmin").AsFixedLengthString(1).Nullable()
       .WithColumn("HighestShipCode").AsFixedLengthString(50).Nullable()
       .WithColumn("LowestShipCode").AsFixedLengthString(50).Nullable()
       .WithColumn("TxtProjectImage").AsFixedLengthString(255).Nullable();


        }
        /// <summary>
        /// Creates TblPROJECTDETAILSCOMPUTER, which ties a project to a user group and a computer
        /// group in one row. Its key has the same name as the key of tblPROJECTDETAILSUSER, but
        /// each table has its own identity sequence, so the value 1 can identify unrelated rows in
        /// the two tables.
        /// </summary>
        protected void DoCreatePrjDetailsCmp()
        {
            // All three link columns are nullable. A row may therefore name a project with only a
            // user group, only a computer group, or neither.
            Create.Table("TblPROJECTDETAILSCOMPUTER")
            .WithColumn("IntProjectDetailsId").AsInt64().PrimaryKey().Identity()
            .WithColumn("IntProjectId").AsInt64().Nullable()
            .WithColumn("IntUserGroupId").AsInt64().Nullable()
            .WithColumn("IntComputerGroupId").AsInt64().Nullable()
            .WithColumn("BlnLocked").AsInt16().Nullable();

        }
        /// <summary>
        /// Creates tblPROJECTDETAILSUSER, which has the same shape as TblPROJECTDETAILSCOMPUTER
        /// without the computer group column.
        /// </summary>
        protected void DoCreatePrjDetailUsr()
        {
            // Nothing stops two rows from naming the same project and user group, so any reader
            // that expects one row per pair must handle duplicates.
            Create.Table("tblPROJECTDETAILSUSER")
        .WithColumn("IntProjectDetailsId").AsInt64().PrimaryKey().Identity()
        .WithColumn("IntProjectId").AsInt64().Nullable()
        .WithColumn("IntUserGroupId").AsInt64().Nullable()
        .WithColumn("BlnLocked").AsInt16().Nullable();

        }
        /// <summary>
        /// Creates TblPROJECTENVADD, an open list of name and value pairs for each project. It has
        /// the same layout as TblSYSTEMENVADD, except that its rows hang off IntProjectId instead
        /// of IntSystemEnvId.
        /// </summary>
        protected void DoCreatePrjEnvAdd()
        {
            // TxtParam is not unique per project, so one parameter name can appear several times
            // for the same project and a reader must choose among the rows. TxtParamValue is fixed
            // at 3072 characters, and a longer value does not fit.
            Create.Table("TblPROJECTENVADD")
           .WithColumn("IntProjectEnvAddId").AsInt64().PrimaryKey().Identity()
           .WithColumn("IntProjectId").AsInt64().Nullable()
           .WithColumn("TxtParam").AsFixedLengthString(255).Nullable()
           .WithColumn("TxtParamValue").AsFixedLengthString(3072).Nullable();

        }
        /// <summary>
        /// Creates TblPROJECTGROUP, which holds only a name, a comment and a lock column. Both
        /// tblPROJECTGROUPDETAILS and TblPROJECTRIGHTS refer back to it through IntProjectGroupId.
        /// </summary>
        protected void DoCreatePrjGrp()
        {
            // TxtProjectGroupName is nullable and not unique, so the schema rejects neither a
            // missing name nor a repeated one.
            Create.Table("TblPROJECTGROUP")
            .WithColumn("IntProjectGroupId").AsInt64().PrimaryKey().Identity()
            .WithColumn("TxtProjectGroupName").AsFixedLengthString(50).Nullable()
            .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
            .WithColumn("BlnLocked").AsInt16().Nullable();

        }
        /// <summary>
        /// Creates TblPROJECTRIGHTS, one row per pairing of a project with a project group,
        /// carrying an Int16 IntStatus whose values the schema does not restrict.
        /// </summary>
        protected void DoCreatePrjRights()
        {
            Create.Table("TblPROJECTRIGHTS")
           .WithColumn("IntProjectRightsId").AsInt64().PrimaryKey().Identity()
           .WithColumn("IntProjectId").AsInt64().Nullable()
           .WithColumn("IntProjectGroupId").AsInt64().Nullable()
           .WithColumn("IntStatus").AsInt16().Nullable();
        }

        /// <summary>
        /// Creates TblSYSTEMENV, a wide row of environment settings. User groups, computer groups,
        /// extra parameters and license server rows refer to it by IntSystemEnvId or SystemEnvId.
        /// </summary>
        protected void DoCreateSysEnv()
        {

            // Numeric settings are split between Int16 and Int64. SutWarnWssize, SutStopWssize,
            // PtcCacheLimit and PpsThreads are Int64, while columns such as
            // PtcStatusRefreshInterval are Int16 and stop at 32767. Many other settings are short
            // fixed-width strings whose width sets the limit. SutClientCacheThreads is two
            // characters with default '5', so 99 fits but 100 does not. NumberDisplayProjects is
            // three characters with default '10'.
            Create.Table("TblSYSTEMENV")
            .WithColumn("IntSystemEnvId").AsInt64().PrimaryKey().Identity()
            .WithColumn("TbxAdmin").AsFixedLengthString(1).Nullable()
            .WithColumn("RedirectProe").AsFixedLengthString(1).Nullable()
            .WithColumn("TbxSearchMode").AsFixedLengthString(1).Nullable()
            .WithColumn("CreateStLinks").AsFixedLengthString(1).Nullable()
            .WithColumn("SutMc").AsFixedLengthString(255).Nullable()
            .WithColumn("PaaInsideILink").AsFixedLengthString(1).Nullable()
            .WithColumn("SutDtoolsUserDir").AsFixedLengthString(255).Nullable()
            .WithColumn("SutWcSrvName").AsFixedLengthString(255).Nullable()
            .WithColumn("SutWcSrvUrl").AsFixedLengthString(255).Nullable()
            .WithColumn("SutWcContext").AsFixedLengthString(255).Nullable()
            .WithColumn("SutWcWs").AsFixedLengthString(255).Nullable()
            .WithColumn("SutAutoReg").AsFixedLengthString(1).Nullable()
            .WithColumn("SutAutoRen").AsFixedLengthString(1).Nullable()
            .WithColumn("SutWcSetOnline").AsFixedLengthString(1).Nullable()
            .WithColumn("SutSyncProeKeys").AsFixedLengthString(1).Nullable()
            .WithColumn("SutOnlyProjectKey").AsFixedLengthString(1).Nullable()
            .WithColumn("SutConfigAdmin").AsFixedLengthString(255).Nullable()
            .WithColumn("SutConfigAdminPwd").AsFixedLengthString(255).Nullable()
            .WithColumn("SutCheckWssize").AsInt16().Nullable()
            .WithColumn("SutWarnWssize").AsInt64().Nullable()
            .WithColumn("SutStopWssize").AsInt64().Nullable()
            .WithColumn("SutRegWeblink").AsInt16().Nullable()
            .WithColumn("SutForceRegister").AsInt16().Nullable()
            .WithColumn("SutWaitforRegister").AsInt16().Nullable()
            .WithColumn("SutUseConfigadmin").AsInt16().Nullable()
            .WithColumn("SutUseTbxadmin").AsInt16().Nullable()
            .WithColumn("SutTbxAdmin").AsFixedLengthString(255).Nullable()
            .WithColumn("SutTbxAdminPwd").AsFixedLengthString(255).Nullable()
            .WithColumn("SutUseExchangeFolder").AsInt16().Nullable()
            .WithColumn("SutConfigExchange").AsFixedLengthString(255).Nullable()
            .WithColumn("SutStartSystemMonitorOnDebug").AsInt16().Nullable()
            .WithColumn("DisplayLangSel").AsInt16().Nullable()
            .WithColumn("SutWppWcSrvName").AsFixedLengthString(255).Nullable()
            .WithColumn("SutWppWcSrvUrl").AsFixedLengthString(255).Nullable()
            .WithColumn("SutWppAutoreg").AsInt16().Nullable()
            .WithColumn("SutWppAutoren").AsInt16().Nullable()
            .WithColumn("SutWppSetOnline").AsFixedLengthString(1).Nullable()
            .WithColumn("PtcWfRoot").AsFixedLengthString(255).Nullable()
            .WithColumn("WppClientService").AsFixedLengthString(255).Nullable()
            .WithColumn("WppClientRestart").AsInt16().Nullable()
            .WithColumn("PtcCacheLimit").AsInt64().Nullable()
            .WithColumn("PtcStatusRefreshInterval").AsInt16().Nullable()
            .WithColumn("PtcNotifyInterval").AsInt16().Nullable()
            .WithColumn("PpsThreads").AsInt64().Nullable()
            .WithColumn("SyncOnDisconnect").AsInt16().Nullable()
            .WithColumn("SutAddBuwSp").AsInt16().Nullable()
            .WithColumn("BuwSmlLibPath").AsFixedLengthString(255).Nullable()
            .WithColumn("SutWcContextType").AsFixedLengthString(1).Nullable()
            .WithColumn("PaaDisableSupport").AsInt16().Nullable()
            .WithColumn("CreoAgentHome").AsFixedLengthString(255).Nullable()
            .WithColumn("SutDisableClientCache").AsInt16().Nullable()
            .WithColumn("SutWaitForClientCache").AsInt16().Nullable()
            .WithColumn("SutLocalCacheRoot").AsFixedLengthString(255).Nullable()
            .WithColumn("SutClientCacheThreads").AsFixedLengthString(2).WithDefaultValue("5").Nullable()
            .WithColumn("NumberDisplayProjects").AsFixedLengthString(3).WithDefaultValue("10").Nullable()
            .WithColumn("ProeWithoutProi").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("ShowLics").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("GetLicExtensions").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("CalLicExtensions").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("GetUsedBy").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DisplayInvalidProjects").AsFixedLengthString(25).WithDefaultValue("").Nullable()
            .WithColumn("EnableWfKeys").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("AlwaysShowPaa").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("TimeoutFlexServer").AsFixedLengthString(1).WithDefaultValue("0").Nullable()
            .WithColumn("TbxConfig").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("BrowserUrls").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("SetIeSecurity").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("IeZone").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("StoolsCfgLw").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("StoolsLwMapping").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("PersistentStoolsLws").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("StoolsUserName").AsFixedLengthString(100).WithDefaultValue("").Nullable()
            .WithColumn("StoolsPwd").AsFixedLengthString(100).WithDefaultValue("").Nullable()
            .WithColumn("UserServer").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("UserLw").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("UserLwMapping").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("PersistentUserLws").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("UserName").AsFixedLengthString(100).WithDefaultValue("").Nullable()
            .WithColumn("UserPwd").AsFixedLengthString(100).WithDefaultValue("").Nullable()
            .WithColumn("EnableProi").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("ProiDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("ProiStartKey").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("ProiUserDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("PdmLdbPath").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("IlLang").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelAllMenuEntries").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("CompressWs").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("IlinkOnProestart").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("IlinkDataserver").AsFixedLengthString(100).WithDefaultValue("").Nullable()
            .WithColumn("DelIlinkTemplates").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("CopyIlinkTemplates").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("PdmBackupDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("PdmBackupDelayTime").AsFixedLengthString(2).WithDefaultValue("15").Nullable()
            .WithColumn("PtcWfCache").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("MaxHttpUpload").AsFixedLengthString(1).WithDefaultValue("8").Nullable()
            .WithColumn("OptimizeActivex").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("ProwtThreads").AsFixedLengthString(1).WithDefaultValue("3").Nullable()
            .WithColumn("EnableProe").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("ProeDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("ProeStdKey").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("ProeUserDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("SutData").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("Lang").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("TrailDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("PlotConfigDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("PlotFileDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("ConfigInHome").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelConfigProInText").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelConfigSupInText").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelConfigWinInText").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelConfigProInHome").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelConfigWinInHome").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelConfigProInStart").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("DelConfigWinInStart").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("CopyConfigPro").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("CopyConfigSup").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("CopyConfigWin").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("UserConfigDir").AsFixedLengthString(255).WithDefaultValue("").Nullable()
            .WithColumn("UserConfigPro").AsFixedLengthString(50).WithDefaultValue("").Nullable()
            .WithColumn("UserConfigWin").AsFixedLengthString(50).WithDefaultValue("").Nullable()
            .WithColumn("StartPortMap").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("EnableStopBatches").AsFixedLengthString(1).WithDefaultValue("").Nullable()
            .WithColumn("SutDupGroup").AsInt16().Nullable()
            .WithColumn("SyncDestination").AsFixedLengthAnsiString(255).WithDefaultValue("").Nullable()
            .WithColumn("SyncActive").AsInt16().Nullable()
            .WithColumn("Autostart").AsInt16().Nullable()
            .WithColumn("SyncInterval").AsFixedLengthAnsiString(10).WithDefaultValue("").Nullable()
            .WithColumn("DisplayCreoSel").AsInt16().Nullable()
            .WithColumn("ShowAutoProjects").AsInt16().Nullable();
        }
        /// <summary>
        /// Creates TblSYSTEMENVADD, the counterpart of TblPROJECTENVADD that holds extra name and
        /// value pairs for a TblSYSTEMENV row.
        /// </summary>
        protected void DoCreateSysEnvAdd()
        {
            // IntSystemEnvId is nullable and not enforced, so a pair can exist with no environment
            // row at all. Repeated TxtParam names for one environment are also accepted.
            Create.Table("TblSYSTEMENVADD")
           .WithColumn("IntSystemEnvAddId").AsInt64().PrimaryKey().Identity()
           .WithColumn("IntSystemEnvId").AsInt64().Nullable()
           .WithColumn("TxtParam").AsFixedLengthString(255).Nullable()
           .WithColumn("TxtParamValue").AsFixedLengthString(3072).Nullable();

        }
        /// <summary>
        /// Creates TblUSER. TxtSutAlias is 50 characters wide, while TxtSutAliasShort and
        /// TxtSutAliasLong are 255, so a value that fits either of those can overflow TxtSutAlias
        /// if it is copied into it.
        /// </summary>
        protected void DoCreateUsr()
        {
            // A user belongs to one group through IntUserGroupId. BlnAdmin and GardenorAdmin are
            // separate flags and can be set independently. TxtUserName has no unique constraint,
            // so two rows can carry the same name.
            Create.Table("TblUSER")
            .WithColumn("IntUserId").AsInt64().PrimaryKey().Identity()
            .WithColumn("TxtUserName").AsFixedLengthString(50).Nullable()
            .WithColumn("TxtSutAlias").AsFixedLengthString(50).Nullable()
            .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
            .WithColumn("BlnLocked").AsInt16().Nullable()
            .WithColumn("BlnAdmin").AsInt16().Nullable()
            .WithColumn("IntUserGroupId").AsInt64().Nullable()
            .WithColumn("TxtEmail").AsFixedLengthString(255).Nullable()
            .WithColumn("GardenorAdmin").AsInt16().Nullable()
            .WithColumn("TxtSutAliasShort").AsFixedLengthString(255).Nullable()
            .WithColumn("TxtSutAliasLong").AsFixedLengthString(255).Nullable();

        }
        /// <summary>
        /// Creates TblUSERGROUP. TblUSER rows join to it through IntUserGroupId, and both project
        /// detail tables use the same column name.
        /// </summary>
        protected void DoCreateUsrGrp()
        {
            Create.Table("TblUSERGROUP")
            .WithColumn("IntUserGroupId").AsInt64().PrimaryKey().Identity()
            .WithColumn("TxtUserGroupName").AsFixedLengthString(50).Nullable()
            .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
            .WithColumn("BlnLocked").AsInt16().Nullable()
            .WithColumn("IntSystemDetailId").AsInt64().Nullable()
            .WithColumn("IntSystemEnvId").AsInt64().Nullable();

        }
        /// <summary>
        /// Creates TblGARDENORLicServer, which breaks the naming pattern of the other tables. Its
        /// key is plain Id, and its columns carry no Txt, Int or Bln prefix, so code written
        /// against the other tables' column names does not carry over.
        /// </summary>
        protected void DoGardenorLicServer()
        {
            // MainServers is a single 4000-character fixed-width column, so whatever a row keeps
            // there must fit in 4000 characters. SystemEnvId refers to TblSYSTEMENV without a
            // foreign key, and Active is Int16 rather than a boolean.
            Create.Table("TblGARDENORLicServer")
      .WithColumn("Id").AsInt64().PrimaryKey().Identity()
      .WithColumn("Comment").AsFixedLengthString(50).Nullable()
      .WithColumn("MainServers").AsFixedLengthString(4000).Nullable()
      .WithColumn("SystemEnvId").AsInt64().Nullable()
      .WithColumn("Active").AsInt16().Nullable();
        }
        /// <summary>
        /// Creates TblSYNCSERVER, a list of rows that each hold a name, a path, an Active value and
        /// an Int16 CheckSumValidate. The table has no environment column of its own.
        /// </summary>
        protected void DoBelneVanServer()
        {
            // TxtServername is capped at 50 characters and TxtPath at 255. On databases that pad
            // fixed-width text, both are padded to full width.
            Create.Table("TblSYNCSERVER")
           .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
           .WithColumn("TxtServername").AsFixedLengthString(50).Nullable()
           .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
           .WithColumn("Active").AsInt16().Nullable()
           .WithColumn("TxtPath").AsFixedLengthString(255).Nullable()
           .WithColumn("CheckSumValidate").AsInt16().Nullable();
        }
        /// <summary>
        /// Creates tblSYNCSERVERENVRELATION, which holds Int64 env, syncServer and position values
        /// and an Int16 active. Its column names are lowercase, unlike the rest of the schema, so
        /// queries on case-sensitive databases must match them exactly.
        /// </summary>
        protected void DoBelneVanServerEnvRel()
        {
            // position, env and syncServer are all nullable with no unique constraint. Two rows
            // can hold the same position for one env value, and a row may have no position at all,
            // so readers that sort by position must decide where nulls and ties go.
            Create.Table("tblSYNCSERVERENVRELATION")
                .WithColumn("intID").AsInt64().PrimaryKey().Identity()
                .WithColumn("position").AsInt64().Nullable()
                .WithColumn("env").AsInt64().Nullable()
                .WithColumn("syncServer").AsInt64().Nullable()
                .WithColumn("active").AsInt16().Nullable();
        }
        #endregion Methods
    }
}
