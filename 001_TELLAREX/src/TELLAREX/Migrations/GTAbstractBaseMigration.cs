/*
 * Rebuilds a fixed set of configuration tables in place while keeping their rows. Each step
 * renames a table to an _old copy and calls the matching DoCreate method, which the copy relies on
 * to have made the table again under its original name. It then copies rows back with INSERT ...
 * SELECT over explicit column lists and drops the copy. FluentMigrator only queues these
 * expressions and runs them in the order issued, so the order of calls inside each step is the
 * order the database sees, and Up drives the steps one table at a time. Derived classes must
 * supply the user-table step, and they may replace the project and system-environment steps or
 * skip the copy for tblPROJECTENVADD.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Abstract migration whose Up rebuilds tables and keeps their data; a concrete subclass must
    /// implement DoUsr and may override DoPrj and DoSysEnv, as GTAbstractDevelopBase does with
    /// empty bodies.
    /// </summary>
    public abstract class GTAbstractBaseMigration : GTAbstractBaseCreation
    {
        /// <summary>
        /// Read only by DoPrjEnvAdd, so it must be set before Up reaches that step: true renames,
        /// recreates and copies tblPROJECTENVADD, while false runs just DoCreatePrjEnvAdd and
        /// carries no rows over.
        /// </summary>
        protected bool RenameProjectEnvAdd =true;


        /// <summary>
        /// Step for the user table, called by Up after DoUsrGrp and before DoCmpGrp; each concrete
        /// migration decides how the user table is handled.
        /// </summary>
        protected abstract void DoUsr();
        /// <summary>
        /// Rebuilds tblPROJECT and keeps its rows; it is virtual so a derived migration can replace
        /// or skip it, and Up calls it after the project group and project rights steps.
        /// </summary>
        protected virtual void DoPrj()
        {
            // Moving the live table aside first frees the name tblPROJECT for DoCreatePrj and
            // keeps the old rows readable for the copy; the rename needs that no table named
            // _tblPROJECT_old already exists.
            this.Rename.Table("tblPROJECT").To("_tblPROJECT_old");

            // The INSERT below targets tblPROJECT by its original name, so it depends on this call
            // having recreated that table after the rename.
            DoCreatePrj();

            // The insert and select lists pair up by position, so a column added to one list must
            // be added to the other at the same place; intPROJECTID is copied explicitly so the
            // ids held in the intPROJECTID columns of tblPROJECTRIGHTS, tblPROJECTDETAILSUSER,
            // tblPROJECTDETAILSCOMPUTER and tblPROJECTENVADD still match, and old columns left out
            // of the list are lost when the copy is dropped.
            Execute.Sql(@"INSERT INTO tblPROJECT(intPROJECTID,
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
                            TBXADMIN)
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
                            TBXADMIN FROM  _tblPROJECT_old;");

            // Queued after the INSERT so the old rows stay available to it until the copy has run.
            Delete.Table("_tblPROJECT_old");

        }

        /// <summary>
        /// Same rename, recreate, copy and drop sequence as DoPrj, applied to tblSYSTEMENV; it is
        /// virtual and GTAbstractDevelopBase overrides it with an empty body.
        /// </summary>
        protected virtual void DoSysEnv()
        {
            // Frees the tblSYSTEMENV name for DoCreateSysEnv while the old rows stay in
            // _tblSYSTEMENV_old.
            this.Rename.Table("tblSYSTEMENV").To("_tblSYSTEMENV_old");
            // Must come between the rename and the INSERT, which writes into tblSYSTEMENV by name.
            DoCreateSysEnv();
            // This long column list must stay identical in order on both sides, since SQL matches
            // insert and select columns by position and a shifted entry would put values into the
            // wrong columns or fail on a type mismatch; intSYSTEMENVID is copied so the
            // intSYSTEMENVID values in tblSYSTEMENVADD, tblUSERGROUP and tblCOMPUTERGROUP still
            // match.
            Execute.Sql(@"INSERT INTO tblSYSTEMENV(intSYSTEMENVID,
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
                                SUT_DUP_GROUP)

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
                                SUT_DUP_GROUP FROM  _tblSYSTEMENV_old;");
            // Removes the old copy once its rows are in the new tblSYSTEMENV.
            Delete.Table("_tblSYSTEMENV_old");
        }

        /// <summary>
        /// Each step in this class queues its Delete after its copy, so its _old table is gone
        /// before the next step's rename and no step sees another step's copy; derived classes that
        /// extend Up, as GTAbstractSutBaseMigration and GTAbstractDevelopBase do, call base.Up
        /// first so these steps are queued before their own changes.
        /// </summary>
        public override void Up()
        {
            // tblCOMPUTER is rebuilt first and tblCOMPUTERGROUP last; both copies keep the group
            // ids, so the intCOMPUTERGROUPID values in tblCOMPUTER keep matching the group rows.
            DoComputer();
            DoPrjDetailsCmp();
            DoPrjDetailsUsr();
            // What this step does depends on RenameProjectEnvAdd; when it is false the step only
            // creates the table.
            DoPrjEnvAdd();
            DoPrgGrpDetails();
            DoPrjGrp();
            DoPrjRights();
            // When a derived class overrides these two steps with empty bodies, tblPROJECT and
            // tblSYSTEMENV are left untouched.
            DoPrj();
            DoSysEnvAdd();
            DoSysEnv();
            DoUsrGrp();
            // Abstract, so the concrete migration decides what happens to the user table here,
            // between the user group and computer group rebuilds.
            DoUsr();
            DoCmpGrp();
        }

        /// <summary>
        /// Rebuilds tblCOMPUTERGROUP and keeps every row; it runs last in Up, after tblCOMPUTER,
        /// tblUSERGROUP and tblSYSTEMENV have been rebuilt.
        /// </summary>
        private void DoCmpGrp()
        {
            this.Rename.Table("tblCOMPUTERGROUP").To("_tblCOMPUTERGROUP_old");
            DoCreateCmpGrp();
            // The group id is kept so the intCOMPUTERGROUPID values copied into tblCOMPUTER and
            // tblPROJECTDETAILSCOMPUTER still point at the same groups; intSYSTEMDETAILID and
            // intSYSTEMENVID are copied as stored.
            Execute.Sql(
                @"INSERT INTO tblCOMPUTERGROUP(intCOMPUTERGROUPID, txtCOMPUTERGROUPNAME, txtCOMMENT, blnLOCKED, intSYSTEMDETAILID, intSYSTEMENVID) 
                        SELECT intCOMPUTERGROUPID, txtCOMPUTERGROUPNAME, txtCOMMENT, blnLOCKED, intSYSTEMDETAILID, intSYSTEMENVID FROM _tblCOMPUTERGROUP_old; ");
            Delete.Table("_tblCOMPUTERGROUP_old");
        }

        /// <summary>
        /// First step of Up; rebuilds tblCOMPUTER with the same rename, recreate, copy and drop
        /// sequence.
        /// </summary>
        private void DoComputer()
        {
            this.Rename.Table("tblCOMPUTER").To("_tblCOMPUTER_old");
            DoCreateComputer();
            // Only these five columns carry over; any other column in the old table is discarded
            // when _tblCOMPUTER_old is deleted.
            Execute.Sql(@"INSERT INTO tblCOMPUTER(intCOMPUTERID,
                            txtCOMPUTERNAME,
                            txtCOMMENT,
                            blnLOCKED,
                            intCOMPUTERGROUPID)

                            SELECT

                            intCOMPUTERID,
                            txtCOMPUTERNAME,
                            txtCOMMENT,
                            blnLOCKED,
                            intCOMPUTERGROUPID FROM  _tblCOMPUTER_old;");
            Delete.Table("_tblCOMPUTER_old");
        }

        /// <summary>
        /// Rebuilds tblPROJECTGROUPDETAILS, whose rows pair an intPROJECTGROUPID with an intUSERID,
        /// before DoPrjGrp rebuilds the groups themselves.
        /// </summary>
        private void DoPrgGrpDetails()
        {
            this.Rename.Table("tblPROJECTGROUPDETAILS").To("_tblPROJECTGROUPDETAILS_old");
            DoCreatePrgGrpDetails();
            // All three columns are copied, including the row id, so existing ids are kept.
            Execute.Sql(@"INSERT INTO tblPROJECTGROUPDETAILS(intPROJECTGROUPDETAILSID,
                                intPROJECTGROUPID,
                                intUSERID)

                            SELECT

                               intPROJECTGROUPDETAILSID,
                                intPROJECTGROUPID,
                                intUSERID FROM  _tblPROJECTGROUPDETAILS_old;");
            Delete.Table("_tblPROJECTGROUPDETAILS_old");
        }

        /// <summary>
        /// Rebuilds tblPROJECTDETAILSCOMPUTER, whose rows hold a project id, a user group id, a
        /// computer group id and a lock flag; it runs second in Up.
        /// </summary>
        private void DoPrjDetailsCmp()
        {
            this.Rename.Table("tblPROJECTDETAILSCOMPUTER").To("_tblPROJECTDETAILSCOMPUTER_old");
            DoCreatePrjDetailsCmp();
            Execute.Sql(@"INSERT INTO tblPROJECTDETAILSCOMPUTER(intPROJECTDETAILSID,
                                intPROJECTID,
                                intUSERGROUPID,
                                intCOMPUTERGROUPID,
                                blnLOCKED)

                            SELECT

                                intPROJECTDETAILSID,
                                intPROJECTID,
                                intUSERGROUPID,
                                intCOMPUTERGROUPID,
                                blnLOCKED FROM  _tblPROJECTDETAILSCOMPUTER_old;");
            Delete.Table("_tblPROJECTDETAILSCOMPUTER_old");
        }

        /// <summary>
        /// Rebuilds tblPROJECTDETAILSUSER, which has the columns of tblPROJECTDETAILSCOMPUTER
        /// except the computer group id.
        /// </summary>
        private void DoPrjDetailsUsr()
        {
            this.Rename.Table("tblPROJECTDETAILSUSER").To("_tblPROJECTDETAILSUSER_old");
            DoCreatePrjDetailUsr();
            // Four columns are carried over by position; a column added to the new table and not
            // listed here gets whatever the new definition gives it in every existing row.
            Execute.Sql(@"INSERT INTO tblPROJECTDETAILSUSER(intPROJECTDETAILSID,
                                intPROJECTID,
                                intUSERGROUPID,
                                blnLOCKED)
                            SELECT
                                intPROJECTDETAILSID,
                                intPROJECTID,
                                intUSERGROUPID,
                                blnLOCKED FROM  _tblPROJECTDETAILSUSER_old;");
            Delete.Table("_tblPROJECTDETAILSUSER_old");
        }


        /// <summary>
        /// Rebuilds tblPROJECTENVADD, the txtPARAM and txtPARAMVALUE rows for each project, unless
        /// RenameProjectEnvAdd is false.
        /// </summary>
        private void DoPrjEnvAdd()
        {
            // When the flag is false the existing name is left alone, so DoCreatePrjEnvAdd runs
            // against whatever tblPROJECTENVADD is or is not present.
            if(RenameProjectEnvAdd)
                this.Rename.Table("tblPROJECTENVADD").To("_tblPROJECTENVADD_old");
            DoCreatePrjEnvAdd();
            // Exits before the copy when nothing was renamed, because the INSERT and the Delete
            // refer to _tblPROJECTENVADD_old, which this step then never made.
            if (!RenameProjectEnvAdd) return;
             Execute.Sql(@"INSERT INTO tblPROJECTENVADD(intPROJECTENVADDID,
                                intPROJECTID,
                                txtPARAM,
                                txtPARAMVALUE)

                            SELECT

                                intPROJECTENVADDID,
                                intPROJECTID,
                                txtPARAM,
                                txtPARAMVALUE FROM  _tblPROJECTENVADD_old;");
            // Reached only when the rename happened, so the old copy exists to delete.
            Delete.Table("_tblPROJECTENVADD_old");
        }

        /// <summary>
        /// Rebuilds tblPROJECTGROUP after tblPROJECTGROUPDETAILS and before tblPROJECTRIGHTS, which
        /// both hold intPROJECTGROUPID values.
        /// </summary>
        private void DoPrjGrp()
        {
            this.Rename.Table("tblPROJECTGROUP").To("_tblPROJECTGROUP_old");
            DoCreatePrjGrp();
            // intPROJECTGROUPID is inserted explicitly so the group ids match those kept in
            // tblPROJECTGROUPDETAILS and tblPROJECTRIGHTS.
            Execute.Sql(@"INSERT INTO tblPROJECTGROUP(intPROJECTGROUPID,
                                txtPROJECTGROUPNAME,
                                txtCOMMENT,
                                blnLOCKED)
                            SELECT
                                intPROJECTGROUPID,
                                txtPROJECTGROUPNAME,
                                txtCOMMENT,
                                blnLOCKED FROM  _tblPROJECTGROUP_old;");
            Delete.Table("_tblPROJECTGROUP_old");
        }

        /// <summary>
        /// Rebuilds tblPROJECTRIGHTS, whose rows link a project id and a project group id with an
        /// intSTATUS value; it runs just before DoPrj.
        /// </summary>
        private void DoPrjRights()
        {
            this.Rename.Table("tblPROJECTRIGHTS").To("_tblPROJECTRIGHTS_old");
            DoCreatePrjRights();
            Execute.Sql(@"INSERT INTO tblPROJECTRIGHTS(intPROJECTRIGHTSID,
                                intPROJECTID,
                                intPROJECTGROUPID,
                                intSTATUS)

                            SELECT

                                intPROJECTRIGHTSID,
                                intPROJECTID,
                                intPROJECTGROUPID,
                                intSTATUS FROM  _tblPROJECTRIGHTS_old;");
            Delete.Table("_tblPROJECTRIGHTS_old");
        }

        /// <summary>
        /// Rebuilds tblSYSTEMENVADD, the txtPARAM and txtPARAMVALUE rows for each system
        /// environment, immediately before DoSysEnv.
        /// </summary>
        private void DoSysEnvAdd()
        {
            this.Rename.Table("tblSYSTEMENVADD").To("_tblSYSTEMENVADD_old");
            DoCreateSysEnvAdd();
            // intSYSTEMENVID is copied unchanged so each parameter row keeps the environment id it
            // had.
            Execute.Sql(@"INSERT INTO tblSYSTEMENVADD(intSYSTEMENVADDID,
                                intSYSTEMENVID,
                                txtPARAM,
                                txtPARAMVALUE)

                            SELECT

                              intSYSTEMENVADDID,
                              intSYSTEMENVID,
                              txtPARAM,
                              txtPARAMVALUE FROM  _tblSYSTEMENVADD_old;");
            Delete.Table("_tblSYSTEMENVADD_old");
        }

        /// <summary>
        /// Rebuilds tblUSERGROUP before DoUsr; like tblCOMPUTERGROUP, it carries intSYSTEMDETAILID
        /// and intSYSTEMENVID.
        /// </summary>
        private void DoUsrGrp()
        {
            this.Rename.Table("tblUSERGROUP").To("_tblUSERGROUP_old");
            DoCreateUsrGrp();
            // intUSERGROUPID is copied so the user group ids held in tblPROJECTDETAILSUSER and
            // tblPROJECTDETAILSCOMPUTER keep matching.
            Execute.Sql(@"INSERT INTO tblUSERGROUP(intUSERGROUPID,
                                txtUSERGROUPNAME,
                                txtCOMMENT,
                                blnLOCKED,
                                intSYSTEMDETAILID,
                                intSYSTEMENVID)

                            SELECT

                                intUSERGROUPID,
                                txtUSERGROUPNAME,
                                txtCOMMENT,
                                blnLOCKED,
                                intSYSTEMDETAILID,
                                intSYSTEMENVID FROM  _tblUSERGROUP_old;");
            // Drops the old copy last, after its rows are in the recreated tblUSERGROUP.
            Delete.Table("_tblUSERGROUP_old");
        }
    }
}
