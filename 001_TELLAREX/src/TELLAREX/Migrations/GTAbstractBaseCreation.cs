/*
 * Defines the schema of a set of tables as protected helpers that derived migrations use to build
 * the database. Each DoCreate method queues one FluentMigrator Create.Table expression on the
 * inherited Create builder. Nothing reaches the database until the runner executes the migration
 * that called it. The helpers share no state besides that builder and declare no foreign keys or
 * indexes, so a derived migration may call the ones it needs in any order. Every table gets an
 * auto-incrementing 64-bit primary key, and every other column is nullable.
 */
using System;
using FluentMigrator;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Being abstract and exposing only protected methods, the class defines no table itself; a
    /// table exists only after a concrete subclass calls the matching helper from its migration
    /// code. Each helper should run once per database: calling it again, in the same or a later
    /// migration, queues a second CREATE TABLE for a name that already exists, which the database
    /// rejects when that migration executes.
    /// </summary>
    public abstract class GTAbstractBaseCreation : GTNoBackMigration
    {

        #region tblCOMPUTERGROUP

        /// <summary>
        /// The intCOMPUTERGROUPID key here is the value that tblCOMPUTER and
        /// tblPROJECTDETAILSCOMPUTER store in their own intCOMPUTERGROUPID columns. That link rests
        /// on the column name alone, because no constraint is declared. A computer row can
        /// therefore name a group ID that was never created or has since been deleted, and the
        /// database will not object.
        /// </summary>
        protected void DoCreateCmpGrp()
        {

            // Identity means the database assigns intCOMPUTERGROUPID, so inserts must leave it
            // out. The 50-character text columns are fixed length: on databases that pad such
            // types, a name such as "Lab" is read back with 47 trailing spaces, so compare values
            // only after trimming. blnLOCKED can hold 0, any other small integer or NULL, and
            // readers must decide what NULL means.
            Create.Table("tblCOMPUTERGROUP")
                .WithColumn("intCOMPUTERGROUPID").AsInt64().PrimaryKey().Identity()
                .WithColumn("txtCOMPUTERGROUPNAME").AsFixedLengthString(50).Nullable()
                .WithColumn("txtCOMMENT").AsFixedLengthString(50).Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable()
                .WithColumn("intSYSTEMDETAILID").AsInt64().Nullable()
                .WithColumn("intSYSTEMENVID").AsInt64().Nullable();
        }

        #endregion

        #region tblCOMPUTER 

        /// <summary>
        /// Each computer points at no more than one group through its single nullable
        /// intCOMPUTERGROUPID. A NULL there leaves the computer in no group. Moving a computer to
        /// another group means overwriting that one value, since no link table exists for computers
        /// and groups.
        /// </summary>
        protected void DoCreateComputer()
        {
            Create.Table("tblCOMPUTER")
                .WithColumn("intCOMPUTERID").AsInt64().PrimaryKey().Identity()
                .WithColumn("txtCOMPUTERNAME").AsFixedLengthString(50).Nullable()
                .WithColumn("txtCOMMENT").AsFixedLengthString(50).Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable()
                .WithColumn("intCOMPUTERGROUPID").AsInt64().Nullable();

        }

        #endregion

        #region tblPROJECTGROUPDETAILS 

        /// <summary>
        /// Link table between project groups and users: each row pairs one intPROJECTGROUPID with
        /// one intUSERID. A user can join several project groups by adding several rows. Nothing
        /// stops the same pair from being inserted twice, so counting or listing members may need
        /// to remove duplicates.
        /// </summary>
        protected void DoCreatePrgGrpDetails()
        {

            Create.Table("tblPROJECTGROUPDETAILS")
                .WithColumn("intPROJECTGROUPDETAILSID").AsInt64().PrimaryKey().Identity()
                .WithColumn("intPROJECTGROUPID").AsInt64().Nullable()
                .WithColumn("intUSERID").AsInt64().Nullable();
        }

        #endregion

        #region tblPROJECT 

        /// <summary>
        /// tblPROJECT holds one row per project with its launch and integration settings. Several
        /// of its setting names also appear in tblSYSTEMENV, but the types do not always match.
        /// SUT_SYNC_PROEKEYS is a 16-bit integer here but a one-character string there.
        /// SUT_WCCONTEXTTYPE is 255 characters here but one there. Code that copies a setting
        /// between the two tables must convert it and fit it to the narrower column.
        /// </summary>
        protected void DoCreatePrj()
        {
            // WithDefaultValue applies only when an insert leaves the column out; because each
            // column is also nullable, an explicit NULL is still stored. txtCREOAPPID and
            // txtPROEPATHID are two-character text columns with defaults "0" and "1", so on
            // padding databases they read back as "0 " and "1 ". Numeric flags such as blnHIDDEN
            // default to the integer 0.
            Create.Table("tblPROJECT")
                .WithColumn("intPROJECTID").AsInt64().PrimaryKey().Identity()
                .WithColumn("txtPROJECTNAME").AsFixedLengthString(50).Nullable()
                .WithColumn("txtAPPLPROJECTDIR").AsFixedLengthString(255).Nullable()
                .WithColumn("txtAPPLPROINAME").AsFixedLengthString(50).Nullable()
                .WithColumn("txtSUTDATA").AsFixedLengthString(50).Nullable()
                .WithColumn("txtCOMMENT").AsFixedLengthString(50).Nullable()
                .WithColumn("txtCREOAPPID").AsFixedLengthString(2).Nullable().WithDefaultValue("0")
                .WithColumn("txtPROEDIR").AsFixedLengthString(255).Nullable()
                .WithColumn("txtPROEKEY").AsFixedLengthString(255).Nullable()
                .WithColumn("txtPROEUSERDIR").AsFixedLengthString(255).Nullable()
                .WithColumn("txtLANGID").AsFixedLengthString(2).Nullable()
                .WithColumn("txtTOOLBOXCONFIGFILENAME").AsFixedLengthString(255).Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable()
                .WithColumn("blnTOOLBOX").AsInt16().Nullable()
                .WithColumn("txtPROEPATHID").AsFixedLengthString(2).Nullable().WithDefaultValue("1")
                .WithColumn("TBXCONFIG").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_SYNC_PROEKEYS").AsInt16().WithDefaultValue(0).Nullable()
                .WithColumn("blnHIDDEN").AsInt16().WithDefaultValue(0).Nullable()
                .WithColumn("blnUSEGROUPS").AsInt16().WithDefaultValue(0).Nullable()
                .WithColumn("TBXSEARCHMODE").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_WCSRVNAME").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCSRVURL").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCCONTEXT").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCCONTEXTTYPE").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCWS").AsFixedLengthString(255).Nullable()
                .WithColumn("PTC_WF_ROOT").AsFixedLengthString(255).Nullable()
                .WithColumn("PTC_WF_CACHE").AsFixedLengthString(255).Nullable()
                .WithColumn("CREO_AGENT_HOME").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_AUTOREG").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_AUTOREN").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_WCSETOnline").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_DTOOLS_USER_DIR").AsFixedLengthString(255).Nullable()
                .WithColumn("TBXADMIN").AsFixedLengthString(1).Nullable()
                .WithColumn("highestShipCode").AsFixedLengthString(50).Nullable()
                .WithColumn("lowestShipCode").AsFixedLengthString(50).Nullable()
                .WithColumn("txtProjectImage").AsFixedLengthString(255).Nullable();
        }

        #endregion

        #region tblPROJECTDETAILSCOMPUTER 
        /// <summary>
        /// Assigns a project to a user group and a computer group in one row; any of the three IDs
        /// may be NULL. The primary key column has the same name as in tblPROJECTDETAILSUSER, but
        /// the two tables keep separate identity sequences. The same ID value can therefore appear
        /// in both tables for unrelated rows, and the IDs cannot be used interchangeably.
        /// </summary>
        protected void DoCreatePrjDetailsCmp()
        {
            Create.Table("tblPROJECTDETAILSCOMPUTER")
                .WithColumn("intPROJECTDETAILSID").AsInt64().PrimaryKey().Identity()
                .WithColumn("intPROJECTID").AsInt64().Nullable()
                .WithColumn("intUSERGROUPID").AsInt64().Nullable()
                .WithColumn("intCOMPUTERGROUPID").AsInt64().Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable();
        }
        #endregion

        #region tblPROJECTDETAILSUSER 
        /// <summary>
        /// Assigns a project to a user group without a computer group, with its own blnLOCKED flag.
        /// It mirrors tblPROJECTDETAILSCOMPUTER minus the intCOMPUTERGROUPID column, so a query
        /// needing both kinds of assignment has to read both tables.
        /// </summary>
        protected void DoCreatePrjDetailUsr()
        {
            Create.Table("tblPROJECTDETAILSUSER")
                .WithColumn("intPROJECTDETAILSID").AsInt64().PrimaryKey().Identity()
                .WithColumn("intPROJECTID").AsInt64().Nullable()
                .WithColumn("intUSERGROUPID").AsInt64().Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable();
        }
        #endregion

        #region tblPROJECTENVADD 
        /// <summary>
        /// Key/value extension rows for a project: each row stores one txtPARAM name and its
        /// txtPARAMVALUE for the project in intPROJECTID. The schema does not make the name unique
        /// per project, so two rows can carry the same parameter and readers must pick one. Because
        /// the value column is fixed length at 3072, short values come back padded wherever the
        /// database pads fixed-length text.
        /// </summary>
        protected void DoCreatePrjEnvAdd()
        {
            Create.Table("tblPROJECTENVADD")
                .WithColumn("intPROJECTENVADDID").AsInt64().PrimaryKey().Identity()
                .WithColumn("intPROJECTID").AsInt64().Nullable()
                .WithColumn("txtPARAM").AsFixedLengthString(255).Nullable()
                .WithColumn("txtPARAMVALUE").AsFixedLengthString(3072).Nullable();
        }
        #endregion

        #region tblPROJECTGROUP 

        /// <summary>
        /// Project groups are only named containers here. Their members are the rows in
        /// tblPROJECTGROUPDETAILS with a matching intPROJECTGROUPID, and their access to projects
        /// is the rows in tblPROJECTRIGHTS. Deleting a group leaves those rows behind unless other
        /// code removes them.
        /// </summary>
        protected void DoCreatePrjGrp()
        {

            Create.Table("tblPROJECTGROUP")
                .WithColumn("intPROJECTGROUPID").AsInt64().PrimaryKey().Identity()
                .WithColumn("txtPROJECTGROUPNAME").AsFixedLengthString(50).Nullable()
                .WithColumn("txtCOMMENT").AsFixedLengthString(50).Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable();
        }
        #endregion

        #region tblPROJECTRIGHTS 
        /// <summary>
        /// Links a project to a project group with a 16-bit intSTATUS. This code gives that number
        /// no meaning, so the meaning of each value is set by whatever code reads and writes the
        /// rows. As elsewhere, no unique key covers the pair, so the same project and group can be
        /// linked more than once with different statuses.
        /// </summary>
        protected void DoCreatePrjRights()
        {
            Create.Table("tblPROJECTRIGHTS")
                .WithColumn("intPROJECTRIGHTSID").AsInt64().PrimaryKey().Identity()
                .WithColumn("intPROJECTID").AsInt64().Nullable()
                .WithColumn("intPROJECTGROUPID").AsInt64().Nullable()
                .WithColumn("intSTATUS").AsInt16().Nullable();
        }
        #endregion

        #region tblSYSTEMENV 
        /// <summary>
        /// tblSYSTEMENV is one wide settings row per environment. tblCOMPUTERGROUP and tblUSERGROUP
        /// refer to it through their intSYSTEMENVID columns, by name only. Many numeric settings
        /// are kept as short fixed-length text, so their width caps the values they can hold.
        /// </summary>
        protected void DoCreateSysEnv()
        {

            // SYNC_DESTINATION and SYNC_INTERVAL use the ANSI fixed-length type, unlike the other
            // text columns, so they cannot hold characters outside the database's code page.
            // Defaults are stored as text too. NUMBER_DISPLAY_PROJECTS defaults to "10" in three
            // characters, so it holds no more than 999. PDM_BACKUP_DELAY_TIME defaults to "15" in
            // two characters, so it stays at or below 99. MAX_HTTP_UPLOAD defaults to "8" and
            // PROWT_THREADS to "3" in one character, so each fits only a single digit.
            Create.Table("tblSYSTEMENV")
                .WithColumn("intSYSTEMENVID").AsInt64().PrimaryKey().Identity()
                .WithColumn("SYNC_ACTIVE").AsInt16().Nullable()
                .WithColumn("SYNC_DESTINATION").AsFixedLengthAnsiString(255).WithDefaultValue("").Nullable()
                .WithColumn("SYNC_INTERVAL").AsFixedLengthAnsiString(10).WithDefaultValue("").Nullable()
                .WithColumn("AUTOSTART").AsInt16().Nullable()
                .WithColumn("DISPLAY_CREO_SEL").AsInt16().Nullable()
                .WithColumn("ShowAutoProjects").AsInt16().Nullable()
                .WithColumn("TBXADMIN").AsFixedLengthString(1).Nullable()
                .WithColumn("REDIRECT_PROE").AsFixedLengthString(1).Nullable()
                .WithColumn("TBXSEARCHMODE").AsFixedLengthString(1).Nullable()
                .WithColumn("CREATE_ST_LINKS").AsFixedLengthString(1).Nullable()
                .WithColumn("SUTMC").AsFixedLengthString(255).Nullable()
                .WithColumn("PAA_INSIDE_ILINK").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_DTOOLS_USER_DIR").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCSRVNAME").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCSRVURL").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCCONTEXT").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCWS").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_AUTOREG").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_AUTOREN").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_WCSETOnline").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_SYNC_PROEKEYS").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_ONLY_PROJECTKEY").AsFixedLengthString(1).Nullable()
                .WithColumn("SUT_CONFIG_ADMIN").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_CONFIG_ADMINPWD").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_CHECK_WSSIZE").AsInt16().Nullable()
                .WithColumn("SUT_WARN_WSSIZE").AsInt64().Nullable()
                .WithColumn("SUT_STOP_WSSIZE").AsInt64().Nullable()
                .WithColumn("SUT_REG_WEBLINK").AsInt16().Nullable()
                .WithColumn("SUT_FORCE_REGISTER").AsInt16().Nullable()
                .WithColumn("SUT_WAITFOR_REGISTER").AsInt16().Nullable()
                .WithColumn("SUT_USE_CONFIGADMIN").AsInt16().Nullable()
                .WithColumn("SUT_USE_TBXADMIN").AsInt16().Nullable()
                .WithColumn("SUT_TBX_ADMIN").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_TBX_ADMINPWD").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_USE_EXCHANGE_FOLDER").AsInt16().Nullable()
                .WithColumn("SUT_CONFIG_EXCHANGE").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_START_SYSTEM_MONITOR_ON_DEBUG").AsInt16().Nullable()
                .WithColumn("DISPLAY_LANG_SEL").AsInt16().Nullable()
                .WithColumn("SUT_WPP_WCSRVNAME").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WPP_WCSRVURL").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WPP_AUTOREG").AsInt16().Nullable()
                .WithColumn("SUT_WPP_AUTOREN").AsInt16().Nullable()
                .WithColumn("SUT_WPP_SETOnline").AsFixedLengthString(1).Nullable()
                .WithColumn("PTC_WF_ROOT").AsFixedLengthString(255).Nullable()
                .WithColumn("WPP_CLIENT_SERVICE").AsFixedLengthString(255).Nullable()
                .WithColumn("WPP_CLIENT_RESTART").AsInt16().Nullable()
                .WithColumn("PTC_CACHE_LIMIT").AsInt64().Nullable()
                .WithColumn("PTC_STATUS_REFRESH_INTERVAL").AsInt16().Nullable()
                .WithColumn("PTC_NOTIFY_INTERVAL").AsInt16().Nullable()
                .WithColumn("PPS_THREADS").AsInt64().Nullable()
                .WithColumn("SYNC_ON_DISCONNECT").AsInt16().Nullable()
                .WithColumn("SUT_ADD_BUW_SP").AsInt16().Nullable()
                .WithColumn("BUW_SML_LIB_PATH").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_WCCONTEXTTYPE").AsFixedLengthString(1).Nullable()
                .WithColumn("PAA_DISABLE_SUPPORT").AsInt16().Nullable()
                .WithColumn("CREO_AGENT_HOME").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_DISABLE_CLIENT_CACHE").AsInt16().Nullable()
                .WithColumn("SUT_WAIT_FOR_CLIENT_CACHE").AsInt16().Nullable()
                .WithColumn("SUT_LOCAL_CACHE_ROOT").AsFixedLengthString(255).Nullable()
                .WithColumn("SUT_CLIENT_CACHE_THREADS").AsFixedLengthString(2).WithDefaultValue("5").Nullable()
                .WithColumn("NUMBER_DISPLAY_PROJECTS").AsFixedLengthString(3).WithDefaultValue("10").Nullable()
                .WithColumn("PROE_WITHOUT_PROI").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("SHOW_LICS").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("GET_LIC_EXTENSIONS").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("CAL_LIC_EXTENSIONS").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("GET_USED_BY").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DISPLAY_INVALID_PROJECTS").AsFixedLengthString(25).WithDefaultValue("").Nullable()
                .WithColumn("ENABLE_WF_KEYS").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("ALWAYS_SHOW_PAA").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("TIMEOUT_FLEXSERVER").AsFixedLengthString(1).WithDefaultValue("0").Nullable()
                .WithColumn("TBXCONFIG").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("BROWSER_URLS").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("SET_IE_SECURITY").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("IE_ZONE").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("STOOLS_CFG_LW").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("STOOLS_LW_MAPPING").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("PRESISTENT_STOOLS_LWS").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("STOOLS_USERNAME").AsFixedLengthString(100).WithDefaultValue("").Nullable()
                .WithColumn("STOOLS_PWD").AsFixedLengthString(100).WithDefaultValue("").Nullable()
                .WithColumn("USER_SERVER").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("USER_LW").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("USER_LW_MAPPING").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("PRESISTENT_USER_LWS").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("USER_USERNAME").AsFixedLengthString(100).WithDefaultValue("").Nullable()
                .WithColumn("USER_PWD").AsFixedLengthString(100).WithDefaultValue("").Nullable()
                .WithColumn("ENABLE_PROI").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("PROI_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PROI_STARTKEY").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PROI_USER_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PDM_LDB_PATH").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("IL_LANG").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_ALL_MENU_ENTRIES").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("COMPRESS_WS").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("ILINK_ON_PROESTART").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("ILINK_DATASERVER").AsFixedLengthString(100).WithDefaultValue("").Nullable()
                .WithColumn("DEL_ILINK_TEMPLATES").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("COPY_ILINK_TEMPLATES").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("PDM_BACKUP_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PDM_BACKUP_DELAY_TIME").AsFixedLengthString(2).WithDefaultValue("15").Nullable()
                .WithColumn("PTC_WF_CACHE").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("MAX_HTTP_UPLOAD").AsFixedLengthString(1).WithDefaultValue("8").Nullable()
                .WithColumn("OPTIMIZE_ACTIVEX").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("PROWT_THREADS").AsFixedLengthString(1).WithDefaultValue("3").Nullable()
                .WithColumn("ENABLE_PROE").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("PROE_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PROE_STD_KEY").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PROE_USER_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("SUTDATA").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("LANG").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("TRAIL_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PLOT_CONFIG_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("PLOT_FILE_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("CONFIG_IN_HOME").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_CONFIGPRO_IN_TEXT").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_CONFIGSUP_IN_TEXT").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_CONFIGWIN_IN_TEXT").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_CONFIGPRO_IN_HOME").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_CONFIGWIN_IN_HOME").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_CONFIGPRO_IN_START").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("DEL_CONFIGWIN_IN_START").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("COPY_CONFIGPRO").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("COPY_CONFIGSUP").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("COPY_CONFIGWIN").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("USER_CONFIG_DIR").AsFixedLengthString(255).WithDefaultValue("").Nullable()
                .WithColumn("USER_CONFIGPRO").AsFixedLengthString(50).WithDefaultValue("").Nullable()
                .WithColumn("USER_CONFIGWIN").AsFixedLengthString(50).WithDefaultValue("").Nullable()
                .WithColumn("START_PORTMAP").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("ENABLE_STOP_BATCHES").AsFixedLengthString(1).WithDefaultValue("").Nullable()
                .WithColumn("SUT_DUP_GROUP").AsInt16().Nullable();
        }

        #endregion

        #region tblSYSTEMENVADD 
        /// <summary>
        /// Same key/value layout as tblPROJECTENVADD but attached to an environment through
        /// intSYSTEMENVID. It lets extra settings be added as rows instead of new tblSYSTEMENV
        /// columns. The parameter name is not unique per environment, so duplicates are possible.
        /// </summary>
        protected void DoCreateSysEnvAdd()
        {

            // The value column is 3072 fixed-length characters while the name column is 255.
            // Because the same widths are used in tblPROJECTENVADD, code that moves a parameter
            // from one table to the other will not hit a length mismatch.
            Create.Table("tblSYSTEMENVADD")
                .WithColumn("intSYSTEMENVADDID").AsInt64().PrimaryKey().Identity()
                .WithColumn("intSYSTEMENVID").AsInt64().Nullable()
                .WithColumn("txtPARAM").AsFixedLengthString(255).Nullable()
                .WithColumn("txtPARAMVALUE").AsFixedLengthString(3072).Nullable();
        }
        #endregion

        #region tblUSER 
        /// <summary>
        /// Users reference a user group through intUSERGROUPID, which matches the key of
        /// tblUSERGROUP by name only. txtSUTALIAS is 50 characters, while txtSUTALIASSHORT and
        /// txtSUTALIASLONG are 255 each, so a value copied from either of the longer columns into
        /// txtSUTALIAS can be too long.
        /// </summary>
        protected void DoCreateUsr()
        {
            // intUSERGROUPID lets a user row point at no more than one user group. Project group
            // membership is kept separately in tblPROJECTGROUPDETAILS. gardenorADMIN and blnADMIN are
            // independent nullable columns, and either can be NULL.
            Create.Table("tblUSER")
                .WithColumn("intUSERID").AsInt64().PrimaryKey().Identity()
                .WithColumn("txtUSERNAME").AsFixedLengthString(50).Nullable()
                .WithColumn("txtSUTALIAS").AsFixedLengthString(50).Nullable()
                .WithColumn("txtCOMMENT").AsFixedLengthString(50).Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable()
                .WithColumn("gardenorADMIN").AsInt16().Nullable()
                .WithColumn("blnADMIN").AsInt16().Nullable()
                .WithColumn("intUSERGROUPID").AsInt64().Nullable()
                .WithColumn("txtEmail").AsFixedLengthString(255).Nullable()
                .WithColumn("txtSUTALIASSHORT").AsFixedLengthString(255).Nullable()
                .WithColumn("txtSUTALIASLONG").AsFixedLengthString(255).Nullable();
        }
        #endregion

        #region tblUSERGROUP 
        /// <summary>
        /// Has the same column layout as tblCOMPUTERGROUP apart from the key and name columns,
        /// including intSYSTEMDETAILID and intSYSTEMENVID. Code that resolves environment settings
        /// for a group can therefore treat user groups and computer groups alike.
        /// </summary>
        protected void DoCreateUsrGrp()
        {

            // Identity keys start from the database's seed for each table, so the same number can
            // be both a user group ID and a computer group ID. Code that tells the two apart must
            // go by the table, not by the value.
            Create.Table("tblUSERGROUP")
                .WithColumn("intUSERGROUPID").AsInt64().PrimaryKey().Identity()
                .WithColumn("txtUSERGROUPNAME").AsFixedLengthString(50).Nullable()
                .WithColumn("txtCOMMENT").AsFixedLengthString(50).Nullable()
                .WithColumn("blnLOCKED").AsInt16().Nullable()
                .WithColumn("intSYSTEMDETAILID").AsInt64().Nullable()
                .WithColumn("intSYSTEMENVID").AsInt64().Nullable();
        }
        #endregion
    }
}
