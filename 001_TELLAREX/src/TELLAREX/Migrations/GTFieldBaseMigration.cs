/*
 * Rebuilds a series of existing tables in place, one table per helper, with the same four steps:
 * rename the current table aside, create its replacement through a creation method inherited from
 * GTAbstractLongFieldMigration, copy the listed columns across with an INSERT ... SELECT from
 * CopyRowsSql, then drop the renamed table. Only columns named in each list keep their data;
 * anything else in the old table is lost with it, and other new-table columns get whatever the
 * creation method gives them. The sync-server relation table is the exception: it is dropped and
 * recreated with no rows copied.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [GTMigration("dev1", "6.0.0.0", 6, TransactionBehavior.Default)]
    public class GTFieldBaseMigration : GTAbstractLongFieldMigration {
        /// <summary>
        /// Each helper finishes its own rename, create, copy and drop before the next table starts,
        /// and the steps run in the order declared here.
        /// </summary>
        public override void Up() {
            DoPrjDetailsCmp();
            DoComputer();
            DoPrjDetailsUsr();
            DoPrjEnvAdd();
            DoPrgGrpDetails();
            DoPrjGrp();
            DoPrjRights();
            DoPrj();
            DoSysEnvAdd();
            DoSysEnv();
            DoUsrGrp();
            DoUsr();
            DoCmpGrp();
            DoLicServer();
            DoSyncServer();
            DoSyncServerRelation();
            DoRightGroup();
            DoUserRightGroupAssociation();
            DoRightRightGroupAssociation();
        }

        /// <summary>
        /// Builds one statement that copies the named columns by name, using the same comma-joined
        /// list for the target and the SELECT, so values land in matching columns whatever the
        /// physical column order of either table. For example, target T, source S and columns A, B
        /// give INSERT INTO T(A, B) SELECT A, B FROM S;. Names go in unquoted exactly as given, and
        /// with no columns both lists come out empty.
        /// </summary>
        private static string CopyRowsSql(string targetTable, string sourceTable, params string[] columns) {
            string columnList = string.Join(", ", columns);
            return "INSERT INTO " + targetTable + "(" + columnList + ") SELECT " + columnList + " FROM " + sourceTable + ";";
        }

        /// <summary>
        /// Renaming first frees the original name so the new table can be created under it, and the
        /// old table must survive until the INSERT has read from it, which is why the drop comes
        /// last.
        /// </summary>
        private void DoCmpGrp() {
            Rename.Table("tblCOMPUTERGROUP").To("_tblCOMPUTERGROUP_old");
            DoCreateCmpGrp();
            Execute.Sql(CopyRowsSql("TblCOMPUTERGROUP", "_tblCOMPUTERGROUP_old",
                "IntComputerGroupId", "TxtComputerGroupName", "TxtComment", "BlnLocked", "IntSystemDetailId", "IntSystemEnvId"));
            Delete.Table("_tblCOMPUTERGROUP_old");
        }

        private void DoComputer() {
            // The aside name may be anything as long as the rename, the copy source and the drop
            // all use the same string.
            Rename.Table("tblCOMPUTER").To("__tblCOMPUTER_old");
            DoCreateComputer();
            Execute.Sql(CopyRowsSql("TblCOMPUTER", "__tblCOMPUTER_old",
                "IntComputerId", "TxtComputerName", "TxtComment", "BlnLocked", "IntComputerGroupId"));
            Delete.Table("__tblCOMPUTER_old");
        }

        private void DoLicServer() {
            // Every name in the list must exist both in the old table and in the table
            // DoGardenorLicServer creates, or the INSERT fails on an unknown column.
            Rename.Table("tblGARDENORLicServer").To("_tblGARDENORLicServer_old");
            DoGardenorLicServer();
            Execute.Sql(CopyRowsSql("TblGARDENORLicServer", "_tblGARDENORLicServer_old",
                "Id", "Comment", "MainServers", "SystemEnvId", "Active"));
            Delete.Table("_tblGARDENORLicServer_old");
        }

        private void DoPrgGrpDetails() {
            Rename.Table("tblPROJECTGROUPDETAILS").To("_tblPROJECTGROUPDETAILS_old");
            DoCreatePrgGrpDetails();
            Execute.Sql(CopyRowsSql("TblPROJECTGROUPDETAILS", "_tblPROJECTGROUPDETAILS_old",
                "IntProjectGroupDetailsId", "IntProjectGroupId", "IntUserId"));
            Delete.Table("_tblPROJECTGROUPDETAILS_old");
        }

        /// <summary>
        /// Any project column not listed here loses its data, since the old table is dropped right
        /// after the copy.
        /// </summary>
        private void DoPrj() {
            Rename.Table("tblPROJECT").To("_tblPROJECT_old");
            DoCreatePrj();
            Execute.Sql(CopyRowsSql("tblPROJECT", "_tblPROJECT_old",
                "IntProjectId", "TxtProjectName", "TxtApplprojectdir", "TxtApplProiName", "TxtSutData",
                "TxtComment", "TxtCreoappid", "TxtProeDir", "TxtProeKey", "TxtProeUserDir",
                "TxtLangId", "TxtToolboxConfigFileName", "BlnLocked", "BlnToolbox", "TxtProePathId",
                "TbxConfig", "SutSyncProekeys", "BlnHidden", "BlnUseGroups", "TbxSearchMode",
                "SutWcSrvName", "SutWcSrvUrl", "SutWcContext", "SutWcContextType", "SutWcWs",
                "PtcWfRoot", "PtcWfCache", "CreoAgentHome", "SutAutoReg", "SutAutoRen",
                "SutWcSetOnline", "SutDtoolsUserDir", "TbxAdmin", "HighestShipCode", "LowestShipCode",
                "TxtProjectImage"));
            Delete.Table("_tblPROJECT_old");
        }

        /// <summary>
        /// The same four-step pattern for the computer-level project details, with its own column
        /// list.
        /// </summary>
        private void DoPrjDetailsCmp() {
            Rename.Table("tblPROJECTDETAILSCOMPUTER").To("_tblPROJECTDETAILSCOMPUTER_old");
            DoCreatePrjDetailsCmp();
            Execute.Sql(CopyRowsSql("TblPROJECTDETAILSCOMPUTER", "_tblPROJECTDETAILSCOMPUTER_old",
                "IntProjectDetailsId", "IntProjectId", "IntUserGroupId", "IntComputerGroupId", "BlnLocked"));
            Delete.Table("_tblPROJECTDETAILSCOMPUTER_old");
        }

        private void DoPrjDetailsUsr() {
            Rename.Table("tblPROJECTDETAILSUSER").To("_tblPROJECTDETAILSUSER_old");
            DoCreatePrjDetailUsr();
            Execute.Sql(CopyRowsSql("TblPROJECTDETAILSUSER", "_tblPROJECTDETAILSUSER_old",
                "IntProjectDetailsId", "IntProjectId", "IntUserGroupId", "BlnLocked"));
            Delete.Table("_tblPROJECTDETAILSUSER_old");
        }

        /// <summary>
        /// The same pattern for the per-project parameter rows, copying each id, project reference,
        /// parameter name and value.
        /// </summary>
        private void DoPrjEnvAdd() {
            Rename.Table("tblPROJECTENVADD").To("_tblPROJECTENVADD_old");
            DoCreatePrjEnvAdd();
            Execute.Sql(CopyRowsSql("TblPROJECTENVADD", "_tblPROJECTENVADD_old",
                "IntProjectEnvAddId", "IntProjectId", "TxtParam", "TxtParamValue"));
            Delete.Table("_tblPROJECTENVADD_old");
        }

        private void DoPrjGrp() {
            Rename.Table("tblPROJECTGROUP").To("_tblPROJECTGROUP_old");
            DoCreatePrjGrp();
            Execute.Sql(CopyRowsSql("TblPROJECTGROUP", "_tblPROJECTGROUP_old",
                "IntProjectGroupId", "TxtProjectGroupName", "TxtComment", "BlnLocked"));
            Delete.Table("_tblPROJECTGROUP_old");
        }

        private void DoPrjRights() {
            Rename.Table("tblPROJECTRIGHTS").To("_tblPROJECTRIGHTS_old");
            DoCreatePrjRights();
            Execute.Sql(CopyRowsSql("TblPROJECTRIGHTS", "_tblPROJECTRIGHTS_old",
                "IntProjectRightsId", "IntProjectId", "IntProjectGroupId", "IntStatus"));
            Delete.Table("_tblPROJECTRIGHTS_old");
        }

        /// <summary>
        /// CreateRightGroup plays the creation role here; the copy targets TblRightGroups, so that
        /// is the table it has to produce.
        /// </summary>
        private void DoRightGroup() {
            Rename.Table("TblRightGroups").To("__TblRightGroups_old");
            CreateRightGroup();
            Execute.Sql(CopyRowsSql("TblRightGroups", "__TblRightGroups_old",
                "IntRightGroupId", "TxtRightGroupName", "TxtComment", "TxtPathToImg", "BlnLocked"));
            Delete.Table("__TblRightGroups_old");
        }

        private void DoRightRightGroupAssociation() {
            Rename.Table("TblRightRightGroupAssociation").To("__TblRightRightGroupAssociation_old");
            CreateRightRightGroupAssociation();
            Execute.Sql(CopyRowsSql("TblRightRightGroupAssociation", "__TblRightRightGroupAssociation_old",
                "IntId", "TxtValue", "IntRightId", "IntRightGroupId"));
            Delete.Table("__TblRightRightGroupAssociation_old");
        }

        /// <summary>
        /// DoBelneVanServer is the creation step for this table, and the INSERT needs it to have
        /// produced TblSYNCSERVER with every listed column.
        /// </summary>
        private void DoSyncServer() {
            Rename.Table("tblSYNCSERVER").To("_tblSYNCSERVER_old");
            DoBelneVanServer();
            Execute.Sql(CopyRowsSql("TblSYNCSERVER", "_tblSYNCSERVER_old",
                "IntId", "TxtComment", "TxtPath", "TxtServername", "CheckSumValidate", "Active"));
            Delete.Table("_tblSYNCSERVER_old");
        }

        private void DoSyncServerRelation() {
            // Drops the relation table outright and recreates it empty; nothing is copied, so
            // every existing row in it is discarded.
            Delete.Table("tblSYNCSERVERENVRELATION");
            DoBelneVanServerEnvRel();
        }

        private void DoSysEnv() {
            // The copy list includes the sync-schedule columns and ConfigFileLocation and
            // UiFileLocation, so the old table must already have them when this runs, or the
            // INSERT fails on an unknown column.
            Rename.Table("tblSYSTEMENV").To("_tblSYSTEMENV_old");
            DoCreateSysEnv();
            Execute.Sql(CopyRowsSql("TblSYSTEMENV", "_tblSYSTEMENV_old",
                "IntSystemEnvId", "TbxAdmin", "RedirectProe", "TbxSearchMode", "CreateStLinks",
                "SutMc", "PaaInsideILink", "SutDtoolsUserDir", "SutWcSrvName", "SutWcSrvUrl",
                "SutWcContext", "SutWcWs", "SutAutoReg", "SutAutoRen", "SutWcSetOnline",
                "SutSyncProeKeys", "SutOnlyProjectKey", "SutConfigAdmin", "SutConfigAdminPwd", "SutCheckWssize",
                "SutWarnWssize", "SutStopWssize", "SutRegWeblink", "SutForceRegister", "SutWaitforRegister",
                "SutUseConfigadmin", "SutUseTbxadmin", "SutTbxAdmin", "SutTbxAdminPwd", "SutUseExchangeFolder",
                "SutConfigExchange", "SutStartSystemMonitorOnDebug", "DisplayLangSel", "SutWppWcSrvName", "SutWppWcSrvUrl",
                "SutWppAutoreg", "SutWppAutoren", "SutWppSetOnline", "PtcWfRoot", "WppClientService",
                "WppClientRestart", "PtcCacheLimit", "PtcStatusRefreshInterval", "PtcNotifyInterval", "PpsThreads",
                "SyncOnDisconnect", "SutAddBuwSp", "BuwSmlLibPath", "SutWcContextType", "PaaDisableSupport",
                "CreoAgentHome", "SutDisableClientCache", "SutWaitForClientCache", "SutLocalCacheRoot", "SutClientCacheThreads",
                "NumberDisplayProjects", "ProeWithoutProi", "ShowLics", "GetLicExtensions", "CalLicExtensions",
                "GetUsedBy", "DisplayInvalidProjects", "EnableWfKeys", "AlwaysShowPaa", "TimeoutFlexServer",
                "TbxConfig", "BrowserUrls", "SetIeSecurity", "IeZone", "StoolsCfgLw",
                "StoolsLwMapping", "PersistentStoolsLws", "StoolsUserName", "StoolsPwd", "UserServer",
                "UserLw", "UserLwMapping", "PersistentUserLws", "UserName", "UserPwd",
                "EnableProi", "ProiDir", "ProiStartKey", "ProiUserDir", "PdmLdbPath",
                "IlLang", "DelAllMenuEntries", "CompressWs", "IlinkOnProestart", "IlinkDataserver",
                "DelIlinkTemplates", "CopyIlinkTemplates", "PdmBackupDir", "PdmBackupDelayTime", "PtcWfCache",
                "MaxHttpUpload", "OptimizeActivex", "ProwtThreads", "EnableProe", "ProeDir",
                "ProeStdKey", "ProeUserDir", "SutData", "Lang", "TrailDir",
                "PlotConfigDir", "PlotFileDir", "ConfigInHome", "DelConfigProInText", "DelConfigSupInText",
                "DelConfigWinInText", "DelConfigProInHome", "DelConfigWinInHome", "DelConfigProInStart", "DelConfigWinInStart",
                "CopyConfigPro", "CopyConfigSup", "CopyConfigWin", "UserConfigDir", "UserConfigPro",
                "UserConfigWin", "StartPortMap", "EnableStopBatches", "SutDupGroup", "SyncDestination",
                "SyncActive", "Autostart", "SyncInterval", "DisplayCreoSel", "ShowAutoProjects",
                "SyncHour", "SyncMinute", "SyncDays", "SyncTimeZone", "SyncCron",
                "SyncCronType", "ConfigFileLocation", "UiFileLocation"));
            Delete.Table("_tblSYSTEMENV_old");
        }

        private void DoSysEnvAdd() {
            Rename.Table("tblSYSTEMENVADD").To("_tblSYSTEMENVADD_old");
            DoCreateSysEnvAdd();
            Execute.Sql(CopyRowsSql("TblSYSTEMENVADD", "_tblSYSTEMENVADD_old",
                "IntSystemEnvAddId", "IntSystemEnvId", "TxtParam", "TxtParamValue"));
            Delete.Table("_tblSYSTEMENVADD_old");
        }

        /// <summary>
        /// Copies the user-to-right-group links with their ids, so references to those ids
        /// elsewhere still point at the same rows.
        /// </summary>
        private void DoUserRightGroupAssociation() {
            Rename.Table("TblUserRightGroupAssociation").To("__TblUserRightGroupAssociation_old");
            CreateUserRightGroupAssociation();
            Execute.Sql(CopyRowsSql("TblUserRightGroupAssociation", "__TblUserRightGroupAssociation_old",
                "IntId", "TxtComment", "BlnLocked", "IntUserId", "IntRightGroupId"));
            Delete.Table("__TblUserRightGroupAssociation_old");
        }

        /// <summary>
        /// Keeps the user ids unchanged in the copy, so rows in other tables that refer to a user
        /// by IntUserId still match.
        /// </summary>
        private void DoUsr() {
            Rename.Table("tblUSER").To("_tblUSER_old");
            DoCreateUsr();
            Execute.Sql(CopyRowsSql("TblUSER", "_tblUSER_old",
                "IntUserId", "TxtUserName", "TxtSutAlias", "TxtComment", "BlnLocked",
                "BlnAdmin", "IntUserGroupId", "TxtEmail", "GardenorAdmin", "TxtSutAliasShort",
                "TxtSutAliasLong"));
            Delete.Table("_tblUSER_old");
        }

        /// <summary>
        /// The same pattern for user groups, keeping their system-environment and system-detail
        /// references.
        /// </summary>
        private void DoUsrGrp() {
            Rename.Table("tblUSERGROUP").To("_tblUSERGROUP_old");
            DoCreateUsrGrp();
            Execute.Sql(CopyRowsSql("TblUSERGROUP", "_tblUSERGROUP_old",
                "IntUserGroupId", "TxtUserGroupName", "TxtComment", "BlnLocked", "IntSystemDetailId", "IntSystemEnvId"));
            Delete.Table("_tblUSERGROUP_old");
        }
    }
}
