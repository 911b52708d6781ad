/*
 * Rebuilds sixteen tables so that table and column names take a new mixed-case spelling, and keeps
 * the rows of fifteen of them. Up calls one private step per table. Each copying step renames the
 * old table to an _old name and calls a base-class method that creates the new table. It then
 * copies the rows with an INSERT ... SELECT that maps each old column to its new name, and drops
 * the _old table. DoSyncServerRelation alone drops its table and recreates it without copying.
 * FluentMigrator queues these expressions while Up runs and executes them afterwards in that
 * order.
 */
using FluentMigrator;
using TELLAREX.Migrations;

namespace TELLAREX.Migrations
{
    [GTMigration("lsu", "6.0.0.0", 2, TransactionBehavior.Default)]
    public class GTNewSchemaMigration : GTAbstractNewSchemaCreation
    {
        /// <summary>
        /// Each step reads only its own _old table and writes only its own new table, so no step
        /// needs rows that another step has already moved. Every copying step copies key values
        /// unchanged, so ids that matched across tables before the rebuild still match after it.
        /// For example, IntUserGroupId in TblUSER still matches the keys of TblUSERGROUP. A new
        /// table needs its own step called from here, following the same rename, create, copy and
        /// drop pattern.
        /// </summary>
        public override void Up()
        {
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
            // This runs after DoSyncServer, so the sync server table is already rebuilt by the
            // time the relation table is dropped and recreated.
            DoSyncServerRelation();
        }

        /// <summary>
        /// Rebuilds the computer group table. Besides its id, name, comment and lock flag, each row
        /// carries IntSystemDetailId and IntSystemEnvId, copied unchanged from intSYSTEMDETAILID
        /// and intSYSTEMENVID.
        /// </summary>
        private void DoCmpGrp()
        {
            // Renaming first frees the name. The new TblCOMPUTERGROUP differs from
            // tblCOMPUTERGROUP only in letter case, and a database that compares table names
            // without regard to case would treat the create as a clash with the existing table.
            // The other copying steps rename first for the same reason.
            Rename.Table("tblCOMPUTERGROUP").To("_tblCOMPUTERGROUP_old");
            // This call has to come between the rename and the INSERT, because the INSERT writes
            // into the table it creates. The target names listed in the INSERT are that table's
            // columns.
            DoCreateCmpGrp();

            // The two column lists pair by position, not by name, so the first selected column
            // fills the first target. Thus intCOMPUTERGROUPID goes to IntComputerGroupId, and
            // intSYSTEMENVID, sixth in its list, goes to IntSystemEnvId. Any old column not named
            // here is lost when the old table is dropped. An empty old table inserts nothing, and
            // the step still completes.
            Execute.Sql(@"INSERT INTO TblCOMPUTERGROUP(IntComputerGroupId, TxtComputerGroupName, TxtComment, BlnLocked, IntSystemDetailId, IntSystemEnvId) 
                        SELECT intCOMPUTERGROUPID, txtCOMPUTERGROUPNAME, txtCOMMENT, blnLOCKED, intSYSTEMDETAILID, intSYSTEMENVID FROM _tblCOMPUTERGROUP_old; ");

            // This is queued after the INSERT, so it runs only once the rows are copied. If the
            // INSERT throws, the runner never reaches this drop.
            Delete.Table("_tblCOMPUTERGROUP_old");
        }

        /// <summary>
        /// The same rename, create, copy and drop sequence, for the computer table. Its temporary
        /// name begins with two underscores, and the Delete must use exactly that name.
        /// </summary>
        private void DoComputer()
        {
            Rename.Table("tblCOMPUTER").To("__tblCOMPUTER_old");
            DoCreateComputer();

            // Both IntComputerId and IntComputerGroupId are copied as they are. DoCmpGrp keeps
            // group ids unchanged too, so each computer's IntComputerGroupId still matches the
            // same TblCOMPUTERGROUP key after both steps.
            Execute.Sql(@"INSERT INTO TblCOMPUTER(IntComputerId,
                            TxtComputerName,
                            TxtComment,
                            BlnLocked,
                            IntComputerGroupId)

                            SELECT

                            intCOMPUTERID,
                            txtCOMPUTERNAME,
                            txtCOMMENT,
                            blnLOCKED,
                            intCOMPUTERGROUPID FROM  __tblCOMPUTER_old;");
            // Removes the double-underscore copy once its rows are in TblCOMPUTER.
            Delete.Table("__tblCOMPUTER_old");
        }

        /// <summary>
        /// The column names are the same in the old and new tables here. The table is still rebuilt
        /// so that it takes the definition from DoGardenorLicServer and keeps its rows.
        /// </summary>
        private void DoLicServer()
        {
            Rename.Table("tblGARDENORLicServer").To("_tblGARDENORLicServer_old");
            DoGardenorLicServer();

            // Both lists name the same five columns in the same order, so each value lands in the
            // column of the same name.
            Execute.Sql(@"INSERT INTO TblGARDENORLicServer(Id, Comment, MainServers, SystemEnvId, Active) 
                        SELECT Id, Comment, MainServers, SystemEnvId, Active FROM _tblGARDENORLicServer_old; ");

            Delete.Table("_tblGARDENORLicServer_old");
        }

        /// <summary>
        /// Rebuilds the table whose rows pair a project group id with a user id; each row keeps its
        /// own IntProjectGroupDetailsId.
        /// </summary>
        private void DoPrgGrpDetails()
        {
            Rename.Table("tblPROJECTGROUPDETAILS").To("_tblPROJECTGROUPDETAILS_old");
            DoCreatePrgGrpDetails();

            // Three columns, paired by position. intPROJECTGROUPID feeds IntProjectGroupId, which
            // holds the same numbers that DoPrjGrp keeps as TblPROJECTGROUP keys.
            Execute.Sql(@"INSERT INTO TblPROJECTGROUPDETAILS(IntProjectGroupDetailsId,
                                IntProjectGroupId,
                                IntUserId)

                            SELECT

                               intPROJECTGROUPDETAILSID,
                                intPROJECTGROUPID,
                                intUSERID FROM  _tblPROJECTGROUPDETAILS_old;");
            Delete.Table("_tblPROJECTGROUPDETAILS_old");
        }

        /// <summary>
        /// Rebuilds the project table, the widest copy in this class after the system environment
        /// table.
        /// </summary>
        private void DoPrj()
        {
            Rename.Table("tblPROJECT").To("_tblPROJECT_old");
            DoCreatePrj();
            // Thirty-six columns are paired by position. The old names mix prefixed forms such as
            // txtPROJECTNAME with underscore forms such as SUT_SYNC_PROEKEYS, which is seventeenth
            // in both lists and lands in SutSyncProekeys. HighestShipCode, LowestShipCode and
            // TxtProjectImage already carry their new names. A column added to one list must go at
            // the same position in the other; otherwise later values shift into the wrong columns
            // or the statement fails on a count mismatch.
            Execute.Sql(@"INSERT INTO tblPROJECT(IntProjectId,
                            TxtProjectName,
                            TxtApplprojectdir,
                            TxtApplProiName,
                            TxtSutData,
                            TxtComment,
                            TxtCreoappid,
                            TxtProeDir,
                            TxtProeKey,
                            TxtProeUserDir,
                            TxtLangId,
                            TxtToolboxConfigFileName,
                            BlnLocked,
                            BlnToolbox,
                            TxtProePathId,
                            TbxConfig,
                            SutSyncProekeys,
                            BlnHidden,
                            BlnUseGroups,
                            TbxSearchMode,
                            SutWcSrvName,
                            SutWcSrvUrl,
                            SutWcContext,
                            SutWcContextType,
                            SutWcWs,
                            PtcWfRoot,
                            PtcWfCache,
                            CreoAgentHome,
                            SutAutoReg,
                            SutAutoRen,
                            SutWcSetOnline,
                            SutDtoolsUserDir,
                            TbxAdmin,
                            HighestShipCode,
                            LowestShipCode,
                            TxtProjectImage)
                            SELECT intPROJECTID,
                            txtPROJECTNAME,
                            txtAPPLPROJECTDIR,
                            txtAPPLPROINAME,
                            txtSUTDATA,
                            txtCOMMENT,
                            txtCREOAPPID,
                            txtPROEDIR,
                            txtPROEKEY,
                            txtPROEUSERDIR,
                            txtLANGID,
                            txtTOOLBOXCONFIGFILENAME,
                            blnLOCKED,
                            blnTOOLBOX,
                            txtPROEPATHID,
                            TBXCONFIG,
                            SUT_SYNC_PROEKEYS,
                            blnHIDDEN,
                            blnUSEGROUPS,
                            TBXSEARCHMODE,
                            SUT_WCSRVNAME,
                            SUT_WCSRVURL,
                            SUT_WCCONTEXT,
                            SUT_WCCONTEXTTYPE,
                            SUT_WCWS,
                            PTC_WF_ROOT,
                            PTC_WF_CACHE,
                            CREO_AGENT_HOME,
                            SUT_AUTOREG,
                            SUT_AUTOREN,
                            SUT_WCSETOnline,
                            SUT_DTOOLS_USER_DIR,
                            TBXADMIN,
                            HighestShipCode,
                            LowestShipCode,
                            TxtProjectImage FROM  _tblPROJECT_old;");
            Delete.Table("_tblPROJECT_old");
        }

        /// <summary>
        /// Rebuilds the table whose rows tie a project to a user group and a computer group, each
        /// row with a lock flag.
        /// </summary>
        private void DoPrjDetailsCmp()
        {
            Rename.Table("tblPROJECTDETAILSCOMPUTER").To("_tblPROJECTDETAILSCOMPUTER_old");
            DoCreatePrjDetailsCmp();
            // Five columns in matching order. The three reference ids are copied as plain numbers,
            // so they keep the same values as the keys that DoPrj, DoUsrGrp and DoCmpGrp copy
            // unchanged.
            Execute.Sql(@"INSERT INTO TblPROJECTDETAILSCOMPUTER(IntProjectDetailsId,
                                IntProjectId,
                                IntUserGroupId,
                                IntComputerGroupId,
                                BlnLocked)

                            SELECT

                                intPROJECTDETAILSID,
                                intPROJECTID,
                                intUSERGROUPID,
                                intCOMPUTERGROUPID,
                                blnLOCKED FROM  _tblPROJECTDETAILSCOMPUTER_old;");
            Delete.Table("_tblPROJECTDETAILSCOMPUTER_old");
        }

        /// <summary>
        /// Like DoPrjDetailsCmp but without a computer group column: each row keeps its id, project
        /// id, user group id and lock flag.
        /// </summary>
        private void DoPrjDetailsUsr()
        {
            Rename.Table("tblPROJECTDETAILSUSER").To("_tblPROJECTDETAILSUSER_old");
            DoCreatePrjDetailUsr();
            Execute.Sql(@"INSERT INTO TblPROJECTDETAILSUSER(IntProjectDetailsId,
                                IntProjectId,
                                IntUserGroupId,
                                BlnLocked)
                            SELECT
                                intPROJECTDETAILSID,
                                intPROJECTID,
                                intUSERGROUPID,
                                blnLOCKED FROM  _tblPROJECTDETAILSUSER_old;");
            Delete.Table("_tblPROJECTDETAILSUSER_old");
        }

        /// <summary>
        /// Rebuilds the table of rows that hold a project id with a parameter name and value,
        /// keeping each row's own id; DoSysEnvAdd does the same keyed by environment id.
        /// </summary>
        private void DoPrjEnvAdd()
        {
            Rename.Table("tblPROJECTENVADD").To("_tblPROJECTENVADD_old");
            DoCreatePrjEnvAdd();
            Execute.Sql(@"INSERT INTO TblPROJECTENVADD(IntProjectEnvAddId,
                                IntProjectId,
                                TxtParam,
                                TxtParamValue)

                            SELECT

                                intPROJECTENVADDID,
                                intPROJECTID,
                                txtPARAM,
                                txtPARAMVALUE FROM  _tblPROJECTENVADD_old;");
            Delete.Table("_tblPROJECTENVADD_old");
        }

        /// <summary>
        /// Rebuilds the project group table. Its IntProjectGroupId values are the same numbers
        /// found in the IntProjectGroupId columns that DoPrgGrpDetails and DoPrjRights copy, since
        /// all three steps leave ids unchanged.
        /// </summary>
        private void DoPrjGrp()
        {
            Rename.Table("tblPROJECTGROUP").To("_tblPROJECTGROUP_old");
            DoCreatePrjGrp();
            Execute.Sql(@"INSERT INTO TblPROJECTGROUP(IntProjectGroupId,
                                TxtProjectGroupName,
                                TxtComment,
                                BlnLocked)
                            SELECT
                                intPROJECTGROUPID,
                                txtPROJECTGROUPNAME,
                                txtCOMMENT,
                                blnLOCKED FROM  _tblPROJECTGROUP_old;");
            Delete.Table("_tblPROJECTGROUP_old");
        }

        /// <summary>
        /// Rebuilds the table that stores an IntStatus number for each pairing of a project and a
        /// project group. The status values are copied exactly as they are.
        /// </summary>
        private void DoPrjRights()
        {
            Rename.Table("tblPROJECTRIGHTS").To("_tblPROJECTRIGHTS_old");
            DoCreatePrjRights();
            Execute.Sql(@"INSERT INTO TblPROJECTRIGHTS(IntProjectRightsId,
                                IntProjectId,
                                IntProjectGroupId,
                                IntStatus)

                            SELECT

                                intPROJECTRIGHTSID,
                                intPROJECTID,
                                intPROJECTGROUPID,
                                intSTATUS FROM  _tblPROJECTRIGHTS_old;");
            Delete.Table("_tblPROJECTRIGHTS_old");
        }

        /// <summary>
        /// Rebuilds the sync server table through DoBelneVanServer. Here the old names are
        /// lower-case or camel-case: intID becomes IntId and checkSumValidate becomes
        /// CheckSumValidate.
        /// </summary>
        private void DoSyncServer()
        {
            Rename.Table("tblSYNCSERVER").To("_tblSYNCSERVER_old");
            DoBelneVanServer();

            // Six columns paired by position, with the Active flag last in both lists.
            Execute.Sql(@"INSERT INTO TblSYNCSERVER(IntId, TxtComment, TxtPath, TxtServername, CheckSumValidate,Active) 
                        SELECT intID, txtCOMMENT, txtPath, txtServername, checkSumValidate, active FROM _tblSYNCSERVER_old; ");

            Delete.Table("_tblSYNCSERVER_old");
        }

        /// <summary>
        /// Unlike the other steps, nothing is renamed or copied. The old relation table is dropped
        /// with its rows, and DoBelneVanServerEnvRel creates the new table in its place, so the old
        /// server-to-environment rows are not carried over.
        /// </summary>
        private void DoSyncServerRelation()
        {
            Delete.Table("tblSYNCSERVERENVRELATION");
            DoBelneVanServerEnvRel();
        }

        /// <summary>
        /// Rebuilds the system environment table, the widest in this migration.
        /// GTAddCreateDesktopLink adds its desktop link columns to this TblSYSTEMENV and sets
        /// CreateDesktopLink only where IntSystemEnvId is 1, so that update matches only if such a
        /// row is copied here.
        /// </summary>
        private void DoSysEnv()
        {
            Rename.Table("tblSYSTEMENV").To("_tblSYSTEMENV_old");
            DoCreateSysEnv();

            // 129 columns are paired by position. Most old names are upper case with underscores
            // and map to the Pascal-case target at the same place, such as REDIRECT_PROE, third,
            // into RedirectProe. Some pairs change more than case: PRESISTENT_STOOLS_LWS, 72nd,
            // goes to PersistentStoolsLws, and USER_USERNAME, 79th, goes to UserName. With this
            // many entries, one missing or extra name shifts every value after it, so an edit must
            // change both lists at the same position.
            Execute.Sql(@"INSERT INTO TblSYSTEMENV(IntSystemEnvId,
                                TbxAdmin,
                                RedirectProe,
                                TbxSearchMode,
                                CreateStLinks,
                                SutMc,
                                PaaInsideILink,
                                SutDtoolsUserDir,
                                SutWcSrvName,
                                SutWcSrvUrl,
                                SutWcContext,
                                SutWcWs,
                                SutAutoReg,
                                SutAutoRen,
                                SutWcSetOnline,
                                SutSyncProeKeys,
                                SutOnlyProjectKey,
                                SutConfigAdmin,
                                SutConfigAdminPwd,
                                SutCheckWssize,
                                SutWarnWssize,
                                SutStopWssize,
                                SutRegWeblink,
                                SutForceRegister,
                                SutWaitforRegister,
                                SutUseConfigadmin,
                                SutUseTbxadmin,
                                SutTbxAdmin,
                                SutTbxAdminPwd,
                                SutUseExchangeFolder,
                                SutConfigExchange,
                                SutStartSystemMonitorOnDebug,
                                DisplayLangSel,
                                SutWppWcSrvName,
                                SutWppWcSrvUrl,
                                SutWppAutoreg,
                                SutWppAutoren,
                                SutWppSetOnline,
                                PtcWfRoot,
                                WppClientService,
                                WppClientRestart,
                                PtcCacheLimit,
                                PtcStatusRefreshInterval,
                                PtcNotifyInterval,
                                PpsThreads,
                                SyncOnDisconnect,
                                SutAddBuwSp,
                                BuwSmlLibPath,
                                SutWcContextType,
                                PaaDisableSupport,
                                CreoAgentHome,
                                SutDisableClientCache,
                                SutWaitForClientCache,
                                SutLocalCacheRoot,
                                SutClientCacheThreads,
                                NumberDisplayProjects,
                                ProeWithoutProi,
                                ShowLics,
                                GetLicExtensions,
                                CalLicExtensions,
                                GetUsedBy,
                                DisplayInvalidProjects,
                                EnableWfKeys,
                                AlwaysShowPaa,
                                TimeoutFlexServer,
                                TbxConfig,
                                BrowserUrls,
                                SetIeSecurity,
                                IeZone,
                                StoolsCfgLw,
                                StoolsLwMapping,
                                PersistentStoolsLws,
                                StoolsUserName,
                                StoolsPwd,
                                UserServer,
                                UserLw,
                                UserLwMapping,
                                PersistentUserLws,
                                UserName,
                                UserPwd,
                                EnableProi,
                                ProiDir,
                                ProiStartKey,
                                ProiUserDir,
                                PdmLdbPath,
                                IlLang,
                                DelAllMenuEntries,
                                CompressWs,
                                IlinkOnProestart,
                                IlinkDataserver,
                                DelIlinkTemplates,
                                CopyIlinkTemplates,
                                PdmBackupDir,
                                PdmBackupDelayTime,
                                PtcWfCache,
                                MaxHttpUpload,
                                OptimizeActivex,
                                ProwtThreads,
                                EnableProe,
                                ProeDir,
                                ProeStdKey,
                                ProeUserDir,
                                SutData,
                                Lang,
                                TrailDir,
                                PlotConfigDir,
                                PlotFileDir,
                                ConfigInHome,
                                DelConfigProInText,
                                DelConfigSupInText,
                                DelConfigWinInText,
                                DelConfigProInHome,
                                DelConfigWinInHome,
                                DelConfigProInStart,
                                DelConfigWinInStart,
                                CopyConfigPro,
                                CopyConfigSup,
                                CopyConfigWin,
                                UserConfigDir,
                                UserConfigPro,
                                UserConfigWin,
                                StartPortMap,
                                EnableStopBatches,
                                SutDupGroup,
                                SyncDestination,
                                SyncActive,
                                Autostart,
                                SyncInterval,
                                DisplayCreoSel)

                            SELECT

                                intSYSTEMENVID,
                                TBXADMIN,
                                REDIRECT_PROE,
                                TBXSEARCHMODE,
                                CREATE_ST_LINKS,
                                SUTMC,
                                PAA_INSIDE_ILINK,
                                SUT_DTOOLS_USER_DIR,
                                SUT_WCSRVNAME,
                                SUT_WCSRVURL,
                                SUT_WCCONTEXT,
                                SUT_WCWS,
                                SUT_AUTOREG,
                                SUT_AUTOREN,
                                SUT_WCSETOnline,
                                SUT_SYNC_PROEKEYS,
                                SUT_ONLY_PROJECTKEY,
                                SUT_CONFIG_ADMIN,
                                SUT_CONFIG_ADMINPWD,
                                SUT_CHECK_WSSIZE,
                                SUT_WARN_WSSIZE,
                                SUT_STOP_WSSIZE,
                                SUT_REG_WEBLINK,
                                SUT_FORCE_REGISTER,
                                SUT_WAITFOR_REGISTER,
                                SUT_USE_CONFIGADMIN,
                                SUT_USE_TBXADMIN,
                                SUT_TBX_ADMIN,
                                SUT_TBX_ADMINPWD,
                                SUT_USE_EXCHANGE_FOLDER,
                                SUT_CONFIG_EXCHANGE,
                                SUT_START_SYSTEM_MONITOR_ON_DEBUG,
                                DISPLAY_LANG_SEL,
                                SUT_WPP_WCSRVNAME,
                                SUT_WPP_WCSRVURL,
                                SUT_WPP_AUTOREG,
                                SUT_WPP_AUTOREN,
                                SUT_WPP_SETOnline,
                                PTC_WF_ROOT,
                                WPP_CLIENT_SERVICE,
                                WPP_CLIENT_RESTART,
                                PTC_CACHE_LIMIT,
                                PTC_STATUS_REFRESH_INTERVAL,
                                PTC_NOTIFY_INTERVAL,
                                PPS_THREADS,
                                SYNC_ON_DISCONNECT,
                                SUT_ADD_BUW_SP,
                                BUW_SML_LIB_PATH,
                                SUT_WCCONTEXTTYPE,
                                PAA_DISABLE_SUPPORT,
                                CREO_AGENT_HOME,
                                SUT_DISABLE_CLIENT_CACHE,
                                SUT_WAIT_FOR_CLIENT_CACHE,
                                SUT_LOCAL_CACHE_ROOT,
                                SUT_CLIENT_CACHE_THREADS,
                                NUMBER_DISPLAY_PROJECTS,
                                PROE_WITHOUT_PROI,
                                SHOW_LICS,
                                GET_LIC_EXTENSIONS,
                                CAL_LIC_EXTENSIONS,
                                GET_USED_BY,
                                DISPLAY_INVALID_PROJECTS,
                                ENABLE_WF_KEYS,
                                ALWAYS_SHOW_PAA,
                                TIMEOUT_FLEXSERVER,
                                TBXCONFIG,
                                BROWSER_URLS,
                                SET_IE_SECURITY,
                                IE_ZONE,
                                STOOLS_CFG_LW,
                                STOOLS_LW_MAPPING,
                                PRESISTENT_STOOLS_LWS,
                                STOOLS_USERNAME,
                                STOOLS_PWD,
                                USER_SERVER,
                                USER_LW,
                                USER_LW_MAPPING,
                                PRESISTENT_USER_LWS,
                                USER_USERNAME,
                                USER_PWD,
                                ENABLE_PROI,
                                PROI_DIR,
                                PROI_STARTKEY,
                                PROI_USER_DIR,
                                PDM_LDB_PATH,
                                IL_LANG,
                                DEL_ALL_MENU_ENTRIES,
                                COMPRESS_WS,
                                ILINK_ON_PROESTART,
                                ILINK_DATASERVER,
                                DEL_ILINK_TEMPLATES,
                                COPY_ILINK_TEMPLATES,
                                PDM_BACKUP_DIR,
                                PDM_BACKUP_DELAY_TIME,
                                PTC_WF_CACHE,
                                MAX_HTTP_UPLOAD,
                                OPTIMIZE_ACTIVEX,
                                PROWT_THREADS,
                                ENABLE_PROE,
                                PROE_DIR,
                                PROE_STD_KEY,
                                PROE_USER_DIR,
                                SUTDATA,
                                LANG,
                                TRAIL_DIR,
                                PLOT_CONFIG_DIR,
                                PLOT_FILE_DIR,
                                CONFIG_IN_HOME,
                                DEL_CONFIGPRO_IN_TEXT,
                                DEL_CONFIGSUP_IN_TEXT,
                                DEL_CONFIGWIN_IN_TEXT,
                                DEL_CONFIGPRO_IN_HOME,
                                DEL_CONFIGWIN_IN_HOME,
                                DEL_CONFIGPRO_IN_START,
                                DEL_CONFIGWIN_IN_START,
                                COPY_CONFIGPRO,
                                COPY_CONFIGSUP,
                                COPY_CONFIGWIN,
                                USER_CONFIG_DIR,
                                USER_CONFIGPRO,
                                USER_CONFIGWIN,
                                START_PORTMAP,
                                ENABLE_STOP_BATCHES,
                                SUT_DUP_GROUP,
                                SYNC_DESTINATION,
                                SYNC_ACTIVE,
                                AUTOSTART,
                                SYNC_INTERVAL,
                                DISPLAY_CREO_SEL FROM  _tblSYSTEMENV_old;");
            // Drops the old settings table, together with any of its columns not named in the list
            // above.
            Delete.Table("_tblSYSTEMENV_old");
        }

        /// <summary>
        /// Rebuilds the table of parameter name and value rows tied to an IntSystemEnvId, keeping
        /// each row's own id.
        /// </summary>
        private void DoSysEnvAdd()
        {
            Rename.Table("tblSYSTEMENVADD").To("_tblSYSTEMENVADD_old");
            DoCreateSysEnvAdd();
            Execute.Sql(@"INSERT INTO TblSYSTEMENVADD(IntSystemEnvAddId,
                                IntSystemEnvId,
                                TxtParam,
                                TxtParamValue)

                            SELECT

                              intSYSTEMENVADDID,
                              intSYSTEMENVID,
                              txtPARAM,
                              txtPARAMVALUE FROM  _tblSYSTEMENVADD_old;");
            Delete.Table("_tblSYSTEMENVADD_old");
        }

        /// <summary>
        /// Rebuilds the user table from eleven old columns. Each user keeps IntUserId and
        /// IntUserGroupId, so the group numbers still match the TblUSERGROUP keys that DoUsrGrp
        /// copies unchanged.
        /// </summary>
        private void DoUsr()
        {
            Rename.Table("tblUSER").To("_tblUSER_old");
            DoCreateUsr();
            // BlnAdmin and GardenorAdmin come from two separate old columns and stay separate. The
            // three alias columns are also copied one to one.
            Execute.Sql(@"INSERT INTO TblUSER(
                                IntUserId,
                                TxtUserName,
                                TxtSutAlias,
                                TxtComment,
                                BlnLocked,
                                BlnAdmin,
                                IntUserGroupId,
                                TxtEmail,
                                GardenorAdmin,
                                TxtSutAliasShort,
                                TxtSutAliasLong)

                            SELECT

                                intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                intUSERGROUPID,
                                txtEmail,
                                gardenorADMIN,
                                txtSUTALIASSHORT,
                                txtSUTALIASLONG FROM  _tblUSER_old;");

            Delete.Table("_tblUSER_old");
        }

        /// <summary>
        /// Rebuilds the user group table with the same six columns as the computer group table in
        /// DoCmpGrp: id, name, comment, lock flag and the two reference ids.
        /// </summary>
        private void DoUsrGrp()
        {
            Rename.Table("tblUSERGROUP").To("_tblUSERGROUP_old");
            DoCreateUsrGrp();
            // Group ids are copied unchanged, so the IntUserGroupId numbers carried by TblUSER,
            // TblPROJECTDETAILSUSER and TblPROJECTDETAILSCOMPUTER still match keys in this table.
            Execute.Sql(@"INSERT INTO TblUSERGROUP(IntUserGroupId,
                                TxtUserGroupName,
                                TxtComment,
                                BlnLocked,
                                IntSystemDetailId,
                                IntSystemEnvId)

                            SELECT

                                intUSERGROUPID,
                                txtUSERGROUPNAME,
                                txtCOMMENT,
                                blnLOCKED,
                                intSYSTEMDETAILID,
                                intSYSTEMENVID FROM  _tblUSERGROUP_old;");
            Delete.Table("_tblUSERGROUP_old");
        }
    }
}
