/*
 * Rebuilds the project and system-environment tables with a fixed column layout, and drops three
 * other tables outright. Up drops the three tables, then runs the same steps for each rebuilt
 * table: rename the live table to a temporary "_..._old" name, create a fresh table under the live
 * name, copy every row across with one INSERT ... SELECT, and drop the temporary table. The
 * FluentMigrator calls in these methods queue expressions that run in the order they were added,
 * so the rename must come before the create and the copy before the drop. Rows keep their key
 * values, and any old column not named in a copy is lost.
 */
using System;
using FluentMigrator;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Migration that only moves the schema forward: the class derives from GTNoBackMigration and
    /// overrides only Up. The attribute's three arguments are passed as they stand and are not read
    /// anywhere in this class.
    /// </summary>
    [GTMigration("lsu", "9.0.0.0", 48)]
    public class GTRoleChanges : GTNoBackMigration
    {
        /// <summary>
        /// Queues all work in a fixed order: three plain drops, then the project rebuild, then the
        /// system-environment rebuild. Nothing here checks whether a table exists first, so any
        /// missing table makes the queued expression fail when the runner executes it.
        /// </summary>
        public override void Up()
        {
            // The drops in this method discard the tables together with their rows. Nothing copies
            // their contents anywhere first, so after this migration the data in these three
            // tables cannot be recovered from the database.
            Delete.Table("tblPROJECTDETAILSUSER");
            // Drops this table and its rows in the same way as the table above, with no copy made
            // first.
            Delete.Table("SyncServerUsage");
            // Third plain drop. It is queued before both rebuilds, so it runs before either of the
            // live tables is renamed.
            Delete.Table("tblSYNCSERVERENVRELATION");

            // The project rebuild runs first. DoPrj and DoSysEnv each touch only their own table
            // and its temporary copy, and neither reads the other's table, so their relative order
            // here is not needed for the copies to succeed.
            DoPrj();
            // The system-environment rebuild follows the same rename, create, copy and drop
            // sequence as the project rebuild.
            DoSysEnv();
        }

        /// <summary>
        /// Declares the new project table under the live name. It is safe to call only after DoPrj
        /// has renamed the old table away; otherwise the create would clash with the existing
        /// table. The defaults declared here, such as "0" for TxtCreoappid, 100 for SortPos and 2
        /// for SyncBeforeProjectStart, apply only to rows inserted later without those columns. The
        /// copy in DoPrj names every column, so each migrated row keeps its old value. For example,
        /// an old row with SortPos 5 arrives with 5, not 100, and a NULL stays NULL in the nullable
        /// columns. Fixed-length widths such as 2 for TxtLangId limit what each copied value may
        /// hold.
        /// </summary>
        void DoCreatePrj()
        {
            //Create Table
            Create.Table("tblPROJECT")
                    .WithColumn("IntProjectId").AsInt64().Identity().PrimaryKey()
                    .WithColumn("TxtProjectName").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtApplprojectdir").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtApplProiName").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtSutData").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtComment").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtCreoappid").AsFixedLengthString(2).Nullable().WithDefaultValue("0")
                    .WithColumn("TxtProeDir").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtProeKey").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtProeUserDir").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtLangId").AsFixedLengthString(2).Nullable()
                    .WithColumn("BlnLocked").AsInt16().Nullable()
                    .WithColumn("TxtProePathId").AsFixedLengthString(2).Nullable().WithDefaultValue("1")
                    .WithColumn("SutSyncProekeys").AsInt16().Nullable().WithDefaultValue(0)
                    .WithColumn("BlnHidden").AsInt16().Nullable().WithDefaultValue(0)
                    .WithColumn("BlnUseGroups").AsInt16().Nullable().WithDefaultValue(0)
                    .WithColumn("TbxSearchMode").AsFixedLengthString(1).Nullable()
                    .WithColumn("SutWcSrvName").AsFixedLengthString(500).Nullable()
                    .WithColumn("SutWcSrvUrl").AsFixedLengthString(500).Nullable()
                    .WithColumn("SutWcContext").AsFixedLengthString(500).Nullable()
                    .WithColumn("SutWcContextType").AsFixedLengthString(500).Nullable()
                    .WithColumn("SutWcWs").AsFixedLengthString(500).Nullable()
                    .WithColumn("PtcWfRoot").AsFixedLengthString(500).Nullable()
                    .WithColumn("PtcWfCache").AsFixedLengthString(500).Nullable()
                    .WithColumn("CreoAgentHome").AsFixedLengthString(500).Nullable()
                    .WithColumn("SutAutoReg").AsFixedLengthString(1).Nullable()
                    .WithColumn("SutAutoRen").AsFixedLengthString(1).Nullable()
                    .WithColumn("SutWcSetOnline").AsFixedLengthString(1).Nullable()
                    .WithColumn("TbxAdmin").AsFixedLengthString(1).Nullable()
                    .WithColumn("HighestShipCode").AsFixedLengthString(500).Nullable()
                    .WithColumn("LowestShipCode").AsFixedLengthString(500).Nullable()
                    .WithColumn("TxtProjectImage").AsFixedLengthString(500).Nullable()
                    .WithColumn("PTCDefaultLicServer").AsInt64().Nullable()
                    .WithColumn("SortPos").AsInt32().WithDefaultValue(100)
                    .WithColumn("DefaultLicBorrowDuration").AsInt16().Nullable()
                    .WithColumn("MaxLicBorrowDuration").AsInt16().Nullable()
                    .WithColumn("SyncBeforeProjectStart").AsInt16().WithDefaultValue(2)
                    .WithColumn("UseExternStart").AsInt16().Nullable()
                    .WithColumn("ExternStartCmd").AsString(5000).Nullable()
                    .WithColumn("ExternStartCmdArgs").AsString(5000).Nullable()
                    .WithColumn("FilterCreoLang").AsInt16().Nullable()
                ;
        }

        /// <summary>
        /// Declares the new system-environment table and is meant to run only from DoSysEnv, after
        /// the old table has been renamed. Many fixed-length text columns default to the empty
        /// string, and a few have other defaults: "8" for MaxHttpUpload, "3" for ProwtThreads and
        /// "0" for TimeoutFlexServer. These defaults fill only later inserts that leave a column
        /// out. The copy in DoSysEnv names every column, so migrated rows keep what they had.
        /// Widths here differ from the project table; SutWcContextType, for example, is one
        /// character here but 500 there, so each old value must fit its new width.
        /// </summary>
        void DoCreateSysEnv()
        {
            // The new table is created and later filled under the spelling "TblSYSTEMENV", while
            // the rename in DoSysEnv uses "tblSYSTEMENV". The INSERT in DoSysEnv uses the same
            // "TblSYSTEMENV" spelling as this create, so the copy targets the table built here.
            Create.Table("TblSYSTEMENV")
                    .WithColumn("IntSystemEnvId").AsInt64().Identity().PrimaryKey()
                    .WithColumn("TbxAdmin").AsFixedLengthString(1).Nullable()
                    .WithColumn("TbxSearchMode").AsFixedLengthString(1).Nullable()
                    .WithColumn("SutMc").AsFixedLengthString(255).Nullable()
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
                    .WithColumn("SutStopWssize").AsInt64().Nullable()
                    .WithColumn("SutForceRegister").AsInt16().Nullable()
                    .WithColumn("SutConfigExchange").AsFixedLengthString(255).Nullable()
                    .WithColumn("DisplayLangSel").AsInt16().Nullable()
                    .WithColumn("SutWppWcSrvName").AsFixedLengthString(255).Nullable()
                    .WithColumn("SutWppWcSrvUrl").AsFixedLengthString(255).Nullable()
                    .WithColumn("SutWppAutoreg").AsInt16().Nullable()
                    .WithColumn("SutWppAutoren").AsInt16().Nullable()
                    .WithColumn("SutWppSetOnline").AsFixedLengthString(1).Nullable()
                    .WithColumn("PtcWfRoot").AsFixedLengthString(255).Nullable()
                    .WithColumn("WppClientService").AsFixedLengthString(255).Nullable()
                    .WithColumn("WppClientRestart").AsInt16().Nullable()
                    .WithColumn("SyncOnDisconnect").AsInt16().Nullable()
                    .WithColumn("SutWcContextType").AsFixedLengthString(1).Nullable()
                    .WithColumn("PaaDisableSupport").AsInt16().Nullable()
                    .WithColumn("CreoAgentHome").AsFixedLengthString(255).Nullable()
                    .WithColumn("ShowLics").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("GetLicExtensions").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("CalLicExtensions").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("GetUsedBy").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DisplayInvalidProjects").AsFixedLengthString(25).Nullable().WithDefaultValue("")
                    .WithColumn("EnableWfKeys").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("AlwaysShowPaa").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("TimeoutFlexServer").AsFixedLengthString(1).Nullable().WithDefaultValue("0")
                    .WithColumn("TbxConfig").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("BrowserUrls").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("StoolsCfgLw").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("StoolsLwMapping").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("PersistentStoolsLws").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("UserServer").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("UserLw").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("UserLwMapping").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("PersistentUserLws").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("UserName").AsFixedLengthString(100).Nullable().WithDefaultValue("")
                    .WithColumn("CompressWs").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("PtcWfCache").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("MaxHttpUpload").AsFixedLengthString(1).Nullable().WithDefaultValue("8")
                    .WithColumn("OptimizeActivex").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("ProwtThreads").AsFixedLengthString(1).Nullable().WithDefaultValue("3")
                    .WithColumn("ProeDir").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("ProeStdKey").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("ProeUserDir").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("SutData").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("Lang").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("TrailDir").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("PlotConfigDir").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("PlotFileDir").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("ConfigInHome").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DelConfigProInText").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DelConfigSupInText").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DelConfigWinInText").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DelConfigProInHome").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DelConfigWinInHome").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DelConfigProInStart").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("DelConfigWinInStart").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("CopyConfigPro").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("CopyConfigSup").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("CopyConfigWin").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("UserConfigDir").AsFixedLengthString(255).Nullable().WithDefaultValue("")
                    .WithColumn("UserConfigPro").AsFixedLengthString(50).Nullable().WithDefaultValue("")
                    .WithColumn("UserConfigWin").AsFixedLengthString(50).Nullable().WithDefaultValue("")
                    .WithColumn("EnableStopBatches").AsFixedLengthString(1).Nullable().WithDefaultValue("")
                    .WithColumn("SutDupGroup").AsInt16().Nullable()
                    .WithColumn("SyncDestination").AsFixedLengthAnsiString(255).Nullable().WithDefaultValue("")
                    .WithColumn("SyncActive").AsInt16().Nullable()
                    .WithColumn("Autostart").AsInt16().Nullable()
                    .WithColumn("SyncInterval").AsFixedLengthAnsiString(10).Nullable().WithDefaultValue("")
                    .WithColumn("DisplayCreoSel").AsInt16().Nullable()
                    .WithColumn("ShowAutoProjects").AsInt16().Nullable()
                    .WithColumn("SyncHour").AsFixedLengthString(2).Nullable()
                    .WithColumn("SyncMinute").AsFixedLengthString(2).Nullable()
                    .WithColumn("SyncDays").AsFixedLengthString(255).Nullable()
                    .WithColumn("SyncTimeZone").AsFixedLengthString(255).Nullable()
                    .WithColumn("SyncCron").AsFixedLengthString(255).Nullable()
                    .WithColumn("SyncCronType").AsFixedLengthString(2).Nullable()
                    .WithColumn("ConfigFileLocation").AsInt16().Nullable()
                    .WithColumn("UiFileLocation").AsInt16().Nullable()
                    .WithColumn("StoolsLwPath").AsFixedLengthString(5000).Nullable()
                    .WithColumn("PTCDefaultLicServer").AsInt64().Nullable()
                    .WithColumn("CopyConfVal").AsInt16().Nullable()
                    .WithColumn("DeleteConfVal").AsInt16().Nullable()
                    .WithColumn("SendResult").AsInt16().Nullable()
                    .WithColumn("SendErrorResult").AsInt16().Nullable()
                    .WithColumn("LogNoProjectPermissions").AsInt16().Nullable()
                    .WithColumn("DeleteFromClient").AsInt16().Nullable()
                    .WithColumn("CreateDesktopLink").AsInt16().Nullable()
                    .WithColumn("DesktopLinkArguments").AsFixedLengthString(5000).Nullable()
                    .WithColumn("DesktopLinkExecutionPath").AsFixedLengthString(5000).Nullable()
                    .WithColumn("DesktopLinkDisplayName").AsFixedLengthString(5000).Nullable()
                    .WithColumn("DefaultLicBorrowDuration").AsInt16().Nullable()
                    .WithColumn("MaxLicBorrowDuration").AsInt16().Nullable()
                    .WithColumn("SyncBeforeProjectStart").AsInt16().WithDefaultValue(2)
                    .WithColumn("DisableSatServer").AsInt32().Nullable()
                    .WithColumn("HelpUrl").AsFixedLengthString(5000).Nullable()
                    .WithColumn("FilterCreoLang").AsInt16().Nullable()
                    .WithColumn("LicenseAutoCheckin").AsInt32().Nullable()
                ;
        }

        /// <summary>
        /// Rebuilds tblPROJECT in four queued steps: rename, create, copy, drop. The order matters.
        /// Creating first would clash with the existing name. Dropping "_tblPROJECT_old" before the
        /// INSERT would leave nothing to copy. A failed copy leaves the rows in the renamed table
        /// because the drop comes after it.
        /// </summary>
        void DoPrj()
        {
            // Moves the live table out of the way so that DoCreatePrj can reuse the name. Until
            // the copy below runs, the rows exist only under "_tblPROJECT_old".
            Rename.Table("tblPROJECT").To("_tblPROJECT_old");
            // Creates the empty replacement table under the original name with the layout declared
            // in DoCreatePrj.
            DoCreatePrj();

            // Copies all rows from the old table to the new one. Both column lists name every
            // column of the new table, and INSERT pairs them by position, so the two lists must
            // stay in the same order and change together. IntProjectId is copied explicitly, so a
            // row with id 7 in the old table still has id 7, even though the new column is an
            // identity. The old table must have every column named in SELECT, or the statement
            // fails. Old columns left out of the list are dropped with the old table. The embedded
            // line breaks are only whitespace to SQL.
            Execute.Sql("INSERT INTO tblPROJECT(IntProjectId,\r\n" +
                        "                                                        TxtProjectName,\r\n" +
                        "                                                        TxtApplprojectdir,\r\n" +
                        "                                                        TxtApplProiName,\r\n" +
                        "                                                        TxtSutData,\r\n" +
                        "                                                        TxtComment,\r\n" +
                        "                                                        TxtCreoappid,\r\n" +
                        "                                                        TxtProeDir,\r\n" +
                        "                                                        TxtProeKey,\r\n" +
                        "                                                        TxtProeUserDir,\r\n" +
                        "                                                        TxtLangId,\r\n" +
                        "                                                        BlnLocked,\r\n" +
                        "                                                        TxtProePathId,\r\n" +
                        "                                                        SutSyncProekeys,\r\n" +
                        "                                                        BlnHidden,\r\n" +
                        "                                                        BlnUseGroups,\r\n" +
                        "                                                        TbxSearchMode,\r\n" +
                        "                                                        SutWcSrvName,\r\n" +
                        "                                                        SutWcSrvUrl,\r\n" +
                        "                                                        SutWcContext,\r\n" +
                        "                                                        SutWcContextType,\r\n" +
                        "                                                        SutWcWs,\r\n" +
                        "                                                        PtcWfRoot,\r\n" +
                        "                                                        PtcWfCache,\r\n" +
                        "                                                        CreoAgentHome,\r\n" +
                        "                                                        SutAutoReg,\r\n" +
                        "                                                        SutAutoRen,\r\n" +
                        "                                                        SutWcSetOnline,\r\n" +
                        "                                                        TbxAdmin,\r\n" +
                        "                                                        HighestShipCode,\r\n" +
                        "                                                        LowestShipCode,\r\n" +
                        "                                                        TxtProjectImage,\r\n" +
                        "                                                        SortPos,\r\n" +
                        "                                                        DefaultLicBorrowDuration,\r\n" +
                        "                                                        MaxLicBorrowDuration,\r\n" +
                        "                                                        SyncBeforeProjectStart,\r\n" +
                        "                                                        UseExternStart,\r\n" +
                        "                                                        ExternStartCmd,\r\n" +
                        "                                                        ExternStartCmdArgs,\r\n" +
                        "                                                        FilterCreoLang,\r\n" +
                        "                                                        PTCDefaultLicServer)\r\n" +
                        $"                        SELECT IntProjectId,\r\n" +
                        "                                                        TxtProjectName,\r\n" +
                        "                                                        TxtApplprojectdir,\r\n" +
                        "                                                        TxtApplProiName,\r\n" +
                        "                                                        TxtSutData,\r\n" +
                        "                                                        TxtComment,\r\n" +
                        "                                                        TxtCreoappid,\r\n" +
                        "                                                        TxtProeDir,\r\n" +
                        "                                                        TxtProeKey,\r\n" +
                        "                                                        TxtProeUserDir,\r\n" +
                        "                                                        TxtLangId,\r\n" +
                        "                                                        BlnLocked,\r\n" +
                        "                                                        TxtProePathId,\r\n" +
                        "                                                        SutSyncProekeys,\r\n" +
                        "                                                        BlnHidden,\r\n" +
                        "                                                        BlnUseGroups,\r\n" +
                        "                                                        TbxSearchMode,\r\n" +
                        "                                                        SutWcSrvName,\r\n" +
                        "                                                        SutWcSrvUrl,\r\n" +
                        "                                                        SutWcContext,\r\n" +
                        "                                                        SutWcContextType,\r\n" +
                        "                                                        SutWcWs,\r\n" +
                        "                                                        PtcWfRoot,\r\n" +
                        "                                                        PtcWfCache,\r\n" +
                        "                                                        CreoAgentHome,\r\n" +
                        "                                                        SutAutoReg,\r\n" +
                        "                                                        SutAutoRen,\r\n" +
                        "                                                        SutWcSetOnline,\r\n" +
                        "                                                        TbxAdmin,\r\n" +
                        "                                                        HighestShipCode,\r\n" +
                        "                                                        LowestShipCode,\r\n" +
                        "                                                        TxtProjectImage,\r\n" +
                        "                                                        SortPos,\r\n" +
                        "                                                        DefaultLicBorrowDuration,\r\n" +
                        "                                                        MaxLicBorrowDuration,\r\n" +
                        "                                                        SyncBeforeProjectStart,\r\n" +
                        "                                                        UseExternStart,\r\n" +
                        "                                                        ExternStartCmd,\r\n" +
                        "                                                        ExternStartCmdArgs,\r\n" +
                        "                                                        FilterCreoLang,\r\n" +
                        "                                                        PTCDefaultLicServer\r\n" +
                        "                            FROM  _tblPROJECT_old;");

            // Drops the temporary table only after the copy statement has been queued ahead of it.
            // Any column of the old table that the copy did not name is gone from here on.
            Delete.Table("_tblPROJECT_old");
        }

        /// <summary>
        /// Rebuilds the system-environment table with the same rename, create, copy and drop
        /// sequence as DoPrj. This leaves the table with exactly the columns declared in
        /// DoCreateSysEnv and keeps every existing row, along with its IntSystemEnvId.
        /// </summary>
        void DoSysEnv()
        {
            // Frees the live name for the new table. From here until the copy runs, the settings
            // rows are held only in "_tblSYSTEMENV_old".
            Rename.Table("tblSYSTEMENV").To("_tblSYSTEMENV_old");
            // Creates the empty replacement table with the layout declared in DoCreateSysEnv.
            DoCreateSysEnv();

            // Copies each row column by column. The INSERT list and the SELECT list are in the
            // same order and cover every column that DoCreateSysEnv declares. PTCDefaultLicServer
            // is named last here but sits mid-table in the create, which is harmless because the
            // pairing runs between the two lists, not by table order. IntSystemEnvId is copied
            // explicitly, so existing key values are kept. Every name in the SELECT must exist in
            // the old table, or the statement fails and the drop below is never reached.
            Execute.Sql("INSERT INTO TblSYSTEMENV(IntSystemEnvId,\r\n"+
                                        "TbxAdmin,\r\n"+
                                        "TbxSearchMode,\r\n"+
                                        "SutMc,\r\n"+
                                        "SutDtoolsUserDir,\r\n"+
                                        "SutWcSrvName,\r\n"+
                                        "SutWcSrvUrl,\r\n"+
                                        "SutWcContext,\r\n"+
                                        "SutWcWs,\r\n"+
                                        "SutAutoReg,\r\n"+
                                        "SutAutoRen,\r\n"+
                                        "SutWcSetOnline,\r\n"+
                                        "SutSyncProeKeys,\r\n"+
                                        "SutOnlyProjectKey,\r\n"+
                                        "SutStopWssize,\r\n"+
                                        "SutForceRegister,\r\n"+
                                        "SutConfigExchange,\r\n"+
                                        "DisplayLangSel,\r\n"+
                                        "SutWppWcSrvName,\r\n"+
                                        "SutWppWcSrvUrl,\r\n"+
                                        "SutWppAutoreg,\r\n"+
                                        "SutWppAutoren,\r\n"+
                                        "SutWppSetOnline,\r\n"+
                                        "PtcWfRoot,\r\n"+
                                        "WppClientService,\r\n"+
                                        "WppClientRestart,\r\n"+
                                        "SyncOnDisconnect,\r\n"+
                                        "SutWcContextType,\r\n"+
                                        "PaaDisableSupport,\r\n"+
                                        "CreoAgentHome,\r\n"+
                                        "ShowLics,\r\n"+
                                        "GetLicExtensions,\r\n"+
                                        "CalLicExtensions,\r\n"+
                                        "GetUsedBy,\r\n"+
                                        "DisplayInvalidProjects,\r\n"+
                                        "EnableWfKeys,\r\n"+
                                        "AlwaysShowPaa,\r\n"+
                                        "TimeoutFlexServer,\r\n"+
                                        "TbxConfig,\r\n"+
                                        "BrowserUrls,\r\n"+
                                        "StoolsCfgLw,\r\n"+
                                        "StoolsLwMapping,\r\n"+
                                        "PersistentStoolsLws,\r\n"+
                                        "UserServer,\r\n"+
                                        "UserLw,\r\n"+
                                        "UserLwMapping,\r\n"+
                                        "PersistentUserLws,\r\n"+
                                        "UserName,\r\n"+
                                        "CompressWs,\r\n"+
                                        "PtcWfCache,\r\n"+
                                        "MaxHttpUpload,\r\n"+
                                        "OptimizeActivex,\r\n"+
                                        "ProwtThreads,\r\n"+
                                        "ProeDir,\r\n"+
                                        "ProeStdKey,\r\n"+
                                        "ProeUserDir,\r\n"+
                                        "SutData,\r\n"+
                                        "Lang,\r\n"+
                                        "TrailDir,\r\n"+
                                        "PlotConfigDir,\r\n"+
                                        "PlotFileDir,\r\n"+
                                        "ConfigInHome,\r\n"+
                                        "DelConfigProInText,\r\n"+
                                        "DelConfigSupInText,\r\n"+
                                        "DelConfigWinInText,\r\n"+
                                        "DelConfigProInHome,\r\n"+
                                        "DelConfigWinInHome,\r\n"+
                                        "DelConfigProInStart,\r\n"+
                                        "DelConfigWinInStart,\r\n"+
                                        "CopyConfigPro,\r\n"+
                                        "CopyConfigSup,\r\n"+
                                        "CopyConfigWin,\r\n"+
                                        "UserConfigDir,\r\n"+
                                        "UserConfigPro,\r\n"+
                                        "UserConfigWin,\r\n"+
                                        "EnableStopBatches,\r\n"+
                                        "SutDupGroup,\r\n"+
                                        "SyncDestination,\r\n"+
                                        "SyncActive,\r\n"+
                                        "Autostart,\r\n"+
                                        "SyncInterval,\r\n"+
                                        "DisplayCreoSel,\r\n"+
                                        "ShowAutoProjects,\r\n"+
                                        "SyncHour,\r\n"+
                                        "SyncMinute,\r\n"+
                                        "SyncDays,\r\n"+
                                        "SyncTimeZone,\r\n"+
                                        "SyncCron,\r\n"+
                                        "SyncCronType,\r\n"+
                                        "ConfigFileLocation,\r\n"+
                                        "UiFileLocation,\r\n"+
                                        "StoolsLwPath,\r\n"+
                                        "CopyConfVal,\r\n"+
                                        "DeleteConfVal,\r\n"+
                                        "SendResult,\r\n"+
                                        "SendErrorResult,\r\n"+
                                        "LogNoProjectPermissions,\r\n"+
                                        "DeleteFromClient,\r\n"+
                                        "CreateDesktopLink,\r\n"+
                                        "DesktopLinkArguments,\r\n"+
                                        "DesktopLinkExecutionPath,\r\n"+
                                        "DesktopLinkDisplayName,\r\n"+
                                        "DefaultLicBorrowDuration,\r\n"+
                                        "MaxLicBorrowDuration,\r\n"+
                                        "SyncBeforeProjectStart,\r\n"+
                                        "DisableSatServer,\r\n"+
                                        "HelpUrl,\r\n"+
                                        "FilterCreoLang,\r\n"+
                                        "LicenseAutoCheckin,\r\n"+
                                        "PTCDefaultLicServer)\r\n"+
                                    "SELECT\r\n"+
                                        "IntSystemEnvId,\r\n"+
                                        "TbxAdmin,\r\n"+
                                        "TbxSearchMode,\r\n"+
                                        "SutMc,\r\n"+
                                        "SutDtoolsUserDir,\r\n" +
                                        "SutWcSrvName,\r\n"+
                                        "SutWcSrvUrl,\r\n"+
                                        "SutWcContext,\r\n"+
                                        "SutWcWs,\r\n"+
                                        "SutAutoReg,\r\n"+
                                        "SutAutoRen,\r\n"+
                                        "SutWcSetOnline,\r\n"+
                                        "SutSyncProeKeys,\r\n"+
                                        "SutOnlyProjectKey,\r\n"+
                                        "SutStopWssize,\r\n"+
                                        "SutForceRegister,\r\n"+
                                        "SutConfigExchange,\r\n"+
                                        "DisplayLangSel,\r\n"+
                                        "SutWppWcSrvName,\r\n"+
                                        "SutWppWcSrvUrl,\r\n"+
                                        "SutWppAutoreg,\r\n"+
                                        "SutWppAutoren,\r\n"+
                                        "SutWppSetOnline,\r\n"+
                                        "PtcWfRoot,\r\n"+
                                        "WppClientService,\r\n"+
                                        "WppClientRestart,\r\n"+
                                        "SyncOnDisconnect,\r\n"+
                                        "SutWcContextType,\r\n"+
                                        "PaaDisableSupport,\r\n"+
                                        "CreoAgentHome,\r\n"+
                                        "ShowLics,\r\n"+
                                        "GetLicExtensions,\r\n"+
                                        "CalLicExtensions,\r\n"+
                                        "GetUsedBy,\r\n"+
                                        "DisplayInvalidProjects,\r\n"+
                                        "EnableWfKeys,\r\n"+
                                        "AlwaysShowPaa,\r\n"+
                                        "TimeoutFlexServer,\r\n"+
                                        "TbxConfig,\r\n"+
                                        "BrowserUrls,\r\n"+
                                        "StoolsCfgLw,\r\n"+
                                        "StoolsLwMapping,\r\n"+
                                        "PersistentStoolsLws,\r\n"+
                                        "UserServer,\r\n"+
                                        "UserLw,\r\n"+
                                        "UserLwMapping,\r\n"+
                                        "PersistentUserLws,\r\n"+
                                        "UserName,\r\n"+
                                        "CompressWs,\r\n"+
                                        "PtcWfCache,\r\n"+
                                        "MaxHttpUpload,\r\n"+
                                        "OptimizeActivex,\r\n"+
                                        "ProwtThreads,\r\n"+
                                        "ProeDir,\r\n"+
                                        "ProeStdKey,\r\n"+
                                        "ProeUserDir,\r\n"+
                                        "SutData,\r\n"+
                                        "Lang,\r\n"+
                                        "TrailDir,\r\n"+
                                        "PlotConfigDir,\r\n"+
                                        "PlotFileDir,\r\n"+
                                        "ConfigInHome,\r\n"+
                                        "DelConfigProInText,\r\n"+
                                        "DelConfigSupInText,\r\n"+
                                        "DelConfigWinInText,\r\n"+
                                        "DelConfigProInHome,\r\n"+
                                        "DelConfigWinInHome,\r\n"+
                                        "DelConfigProInStart,\r\n"+
                                        "DelConfigWinInStart,\r\n"+
                                        "CopyConfigPro,\r\n"+
                                        "CopyConfigSup,\r\n"+
                                        "CopyConfigWin,\r\n"+
                                        "UserConfigDir,\r\n"+
                                        "UserConfigPro,\r\n"+
                                        "UserConfigWin,\r\n"+
                                        "EnableStopBatches,\r\n"+
                                        "SutDupGroup,\r\n"+
                                        "SyncDestination,\r\n"+
                                        "SyncActive,\r\n"+
                                        "Autostart,\r\n"+
                                        "SyncInterval,\r\n"+
                                        "DisplayCreoSel,\r\n"+
                                        "ShowAutoProjects,\r\n"+
                                        "SyncHour,\r\n"+
                                        "SyncMinute,\r\n"+
                                        "SyncDays,\r\n"+
                                        "SyncTimeZone,\r\n"+
                                        "SyncCron,\r\n"+
                                        "SyncCronType,\r\n"+
                                        "ConfigFileLocation,\r\n"+
                                        "UiFileLocation,\r\n"+
                                        "StoolsLwPath,\r\n"+
                                        "CopyConfVal,\r\n"+
                                        "DeleteConfVal,\r\n"+
                                        "SendResult,\r\n"+
                                        "SendErrorResult,\r\n"+
                                        "LogNoProjectPermissions,\r\n"+
                                        "DeleteFromClient,\r\n"+
                                        "CreateDesktopLink,\r\n"+
                                        "DesktopLinkArguments,\r\n"+
                                        "DesktopLinkExecutionPath,\r\n"+
                                        "DesktopLinkDisplayName,\r\n"+
                                        "DefaultLicBorrowDuration,\r\n"+
                                        "MaxLicBorrowDuration,\r\n"+
                                        "SyncBeforeProjectStart,\r\n"+
                                        "DisableSatServer,\r\n"+
                                        "HelpUrl,\r\n"+
                                        "FilterCreoLang,\r\n"+
                                        "LicenseAutoCheckin,\r\n"+
                                        "PTCDefaultLicServer\r\n"+
                    "FROM  _tblSYSTEMENV_old;");

            // Removes the temporary table once its rows have been copied. Old columns that the
            // copy did not list are discarded with it.
            Delete.Table("_tblSYSTEMENV_old");
        }
    }
}
